/*
 * Static helpers on the shared GlobalFunctions class for domestic futures accounts and for
 * deciding which markets, layouts, login options and search options the client offers. The money
 * helpers look up a contract's quote and definition through getStockInfoFutures and
 * getContractInfoFutures, then turn a position into a market value or a floating profit; the
 * account formulas take such values as plain parameters. The market helpers read
 * GlobalValues.TradeType and the CanUse… flags. initTradeType raises those flags from the trade
 * type, and the combobox, tree and transfer checks read them afterwards, so they see a market as
 * available only once something has raised its flag. Most methods catch their own errors and
 * either log them or return a neutral value such as 0, false or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using System.IO;
using System.Linq;
using System.ComponentModel;
using BaseLib.Bean;

namespace BaseLib
{
    /// <summary>
    /// 全局公共函数
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Managed mirror of the Win32 LASTINPUTINFO record passed to GetLastInputInfo. The
        /// sequential layout keeps the two 32-bit fields in the order the native function expects.
        /// Win32 requires cbSize to hold the size of this struct before the call, otherwise the
        /// call fails.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        internal struct LASTINPUTINFO
        {
            /// <summary>
            /// Byte size of the struct, marshalled as an unsigned 32-bit value. The caller sets it,
            /// for example with Marshal.SizeOf, before each call.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
            public int cbSize;
            /// <summary>
            /// Written by the call with the system tick count, in milliseconds, of the last
            /// keyboard or mouse input. Subtracting it from the current tick count gives the idle
            /// time.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
            public int dwTime;
        }

        //声明获取系统空闲时间的函数
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);





        /// <summary>
        /// Returns true when the local clock falls inside the evening maintenance window, and by
        /// default also shows a localized message box. The window is judged on the client's clock,
        /// not the server's. Pass noticeFlag false for a silent check.
        /// </summary>
        public static bool isTradeServerClosedFuturesInner(bool noticeFlag=true)
        {
            try
            {
                // The times are compared as text. This works because HH:mm:ss is zero-padded
                // 24-hour time, so string order matches time order.
                string currentTime = System.DateTime.Now.ToString("HH:mm:ss");
                // 16:00:00 starts with "16:00" and is longer, so it compares greater and counts as
                // closed. 20:00:00 also compares greater than "20:00", so it is already open.
                // Trace: 15:59:59 is open, 16:00:00 closed, 19:59:59 closed, 20:00:00 open.
                if (currentTime.CompareTo("16:00") > 0 && currentTime.CompareTo("20:00") < 0)//收盘时间
                {
                    //16:00:00-20:00:00为交易维护时间，这段时间不能发送交易指令。
                    if (noticeFlag)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100653"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // A failing check is logged and reported as not closed.
                GlobalFunctions.logException(ex);
                return false;
            }
        }


        /// <summary>
        /// 获取持仓市值
        /// </summary>
        /// <returns></returns>
        public static decimal getOptionValueFutures(string contractNo, int holdDirect, int holdNum)
        {
            try
            {
                // Both lookups are needed. The quote supplies the prices and the product type, and
                // the contract supplies the unit value. If either lookup yields null, the result
                // is 0.
                StockInfo stockInfo = getStockInfoFutures(contractNo);
                UseContract contractInfo = getContractInfoFutures(contractNo);

                if (stockInfo != null && contractInfo != null)
                {
                    // Multiplier that turns one price point on one lot into money. It is taken
                    // from the contract definition, not from the quote.
                    decimal realUnitValue = getRealUnitValue(contractInfo);
                    getMoneyDotLength(stockInfo, 0);

                  

                    decimal lastPrice = 0;
                    // Price fallback: the last price is used unless it fails to parse or is zero,
                    // in which case the previous trade price is used instead. If that also fails
                    // to parse, the value is 0. A previous trade price that parses as 0 leaves
                    // lastPrice at 0, so the result is 0 as well.
                    if (!decimal.TryParse(stockInfo.lastPrice, out lastPrice) || lastPrice == 0)
                    {//最新价
                        if (!decimal.TryParse(stockInfo.oldTradePrice, out lastPrice))//昨成交价
                        {
                            return 0;
                        }
                    }

                    // Only options get a market value, that is product type "O" or the option
                    // constant; any other product returns 0. Trace: a real price of 12.5, unit
                    // value 10 and 3 lots gives 375. This is reported as 375 for holdDirect 1 and
                    // as -375 for any other direction.
                    if (stockInfo.productType == "O" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        decimal ret = getRealPrice(stockInfo, lastPrice) * realUnitValue * holdNum;
                        return holdDirect == 1 ? ret : -ret;
                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Errors are logged, and the contract then counts as having a value of 0.
                GlobalFunctions.logException(ex);
                return 0;
            }
        }


        /// <summary>
        /// 获取浮动盈亏
        /// </summary>
        /// <param name="holdDirect"></param>
        /// <param name="openPriceAdv"></param>
        /// <param name="holdNum"></param>
        /// <returns></returns>
        public static decimal getFloatProfitFutures(string contractNo, int holdDirect, decimal openPriceAdv, int holdNum)
        {
            try
            {
                // Uses the same quote and contract lookups as getOptionValueFutures. If either is
                // null, the profit is 0.
                StockInfo stockInfo = getStockInfoFutures(contractNo);
                UseContract contractInfo = getContractInfoFutures(contractNo);

                if (stockInfo != null && contractInfo != null)
                {
                    decimal realUnitValue = getRealUnitValue(contractInfo);
                    getMoneyDotLength(stockInfo, 0);
                   

                    // Same price fallback as the market value: the last price, or the previous
                    // trade price when the last price is missing, unparsable or zero.
                    decimal lastPrice = 0;
                    if (!decimal.TryParse(stockInfo.lastPrice, out lastPrice) || lastPrice == 0)
                    {//最新价
                        if (!decimal.TryParse(stockInfo.oldTradePrice, out lastPrice))//昨成交价
                        {
                            return 0;
                        }
                    }

                    decimal openPrice = 0;

                    // Direction 1 is a long position and profits when the price rises; every other
                    // direction value is handled as short. Both prices pass through getRealPrice,
                    // so they are on the same scale before the subtraction.
                    if (holdDirect == 1)
                    {
                        openPrice = getRealPrice(stockInfo, lastPrice) - getRealPrice(stockInfo, openPriceAdv);//多仓浮动盈亏
                    }
                    else
                    {
                        openPrice = getRealPrice(stockInfo, openPriceAdv) - getRealPrice(stockInfo, lastPrice);//空仓浮动盈亏
                    }


                    // Options always yield 0 here, whatever their prices; getOptionValueFutures is
                    // the method that prices them.
                    if (stockInfo.productType == "O" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    { //期权浮动盈亏不计算
                        
                        return 0;
                    }

                    // This branch is reached only when the previous trade price parsed as 0,
                    // because a zero last price has already switched to that fallback above.
                    if (lastPrice == 0) //现价为0时默认浮动盈亏为0
                    {
                        return 0;
                    }

                    // Trace: long position, real last price 105, real open price 100, 2 lots, unit
                    // value 10 gives (105-100)*2*10 = 100. The same numbers on a short position
                    // give -100.
                    return openPrice * holdNum * realUnitValue;//真实的浮动盈亏
                }
                return 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 国内期货 今日可用计算
        /// </summary>
        /// <param name="todaySettle"></param>
        /// <param name="floatProfit"></param>
        /// <param name="unsettleProfit"></param>
        /// <param name="unexpiredProfit"></param>
        /// <param name="credit"></param>
        /// <param name="optionValue"></param>
        /// <param name="promiseMoney"></param>
        /// <param name="freezenMoney"></param>
        /// <returns></returns>
        public static decimal getTodayCanUseFutures(decimal todaySettle, decimal floatProfit, decimal unsettleProfit, decimal unexpiredProfit, decimal credit, decimal optionValue, decimal promiseMoney, decimal freezenMoney)
        {
            //今日可用=今日总资产-保证金-冻结资金
            decimal enCanUse = getTodayTotalFutures(todaySettle, floatProfit, unsettleProfit, unexpiredProfit, credit, optionValue) - promiseMoney - freezenMoney;
            // Usable funds are the total from getTodayTotalFutures minus margin and frozen funds.
            // That total adds a negative optionValue but ignores a positive one. Trace:
            // todaySettle 1000, floatProfit 50, credit 200, other profits 0 and optionValue 300
            // give a total of 1250; with margin 300 and frozen 50, usable is 900. With optionValue
            // -300 the total is 650 and usable is 300. The result can go negative, and neither
            // method catches errors.
            return enCanUse;
        }

        /// <summary>
        /// 计算总资产：今日资金余额（昨日结存+入金-出金+货款-货款借款-信用占用-手续费+权利金+平仓盈亏）+浮动盈亏+未结算平仓盈亏+未到期平仓盈亏+信用额度+期权权益合计-期权处理买入金额
        /// </summary>
        /// <param name="todaySettle"></param>
        /// <param name="floatProfit"></param>
        /// <param name="unsettleProfit"></param>
        /// <param name="unexpiredProfit"></param>
        /// <param name="credit"></param>
        /// <param name="optionValue"></param>
        /// <returns></returns>
        public static decimal getTodayTotalFutures(decimal todaySettle, decimal floatProfit, decimal unsettleProfit, decimal unexpiredProfit, decimal credit, decimal optionValue)
        {
            //总资金可用=今失可用+浮动盈亏+未结算盈亏+延期盈亏+授信金额+未到期平盘+期权处理买入金额
            return todaySettle + floatProfit + unsettleProfit + unexpiredProfit + credit + (optionValue > 0 ? 0 : optionValue);
        }

        /// <summary>
        /// Estimates the current time on the domestic trading server. When InnerTradeFlag is set,
        /// or when InnerTradeDateTime still holds MinValue, local time is returned. Otherwise the
        /// recorded InnerTradeDateTime is moved forward by the local time that has passed since
        /// InnerTradeBeginDateTime.
        /// </summary>
        public static DateTime getInnerServerTradeDateTime()
        {
            DateTime ret = DateTime.Now;
            try
            {
                if (GlobalValues.InnerTradeFlag)
                {
                    ret = DateTime.Now;
                }
                else
                {
                    if (GlobalValues.InnerTradeDateTime == DateTime.MinValue)
                    {
                        ret = DateTime.Now;
                    }
                    else
                    {
                        // Trace: with InnerTradeDateTime at 09:00:00 and InnerTradeBeginDateTime
                        // 90 local seconds ago, the result is 09:01:30. Any change to the local
                        // clock after the begin time carries over one to one.
                        TimeSpan ts = DateTime.Now.Subtract(GlobalValues.InnerTradeBeginDateTime);
                        ret = GlobalValues.InnerTradeDateTime.AddSeconds(ts.TotalSeconds);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure falls back to local time, for example AddSeconds going beyond
                // DateTime's range.
                ret = DateTime.Now;
            }
            return ret;

        }

        /// <summary>
        /// Maps an exchange code to the three-character prefix used in domestic contract codes.
        /// Matching is exact and case-sensitive, so "shfe", null or any unlisted code returns an
        /// empty string.
        /// </summary>
        public static string getInnerContractPreCode(string exchangeNo)
        {
            try
            {
                string ret = "";
                if (exchangeNo == "SHFE") {
                    ret = "SQ-";
                }
                else if (exchangeNo == "DCE") {
                    ret = "DS-";
                }
                else if (exchangeNo == "CZCE") {
                    ret = "ZS-";
                }
                else if (exchangeNo == "CFFEX") {
                    ret = "ZJ-";
                }
                else if (exchangeNo == "INE")
                {
                    // INE gets a prefix here, but the two methods below do not recognize "NY-". As
                    // a result, getInnerContractExchange returns an empty string for such a code
                    // and isInnerContractPreCode returns false.
                    ret = "NY-";
                }
                return ret;
            }
            catch (Exception ex) {
                return "";
            }
        }

        /// <summary>
        /// Reverses getInnerContractPreCode for the SHFE, DCE, CZCE and CFFEX prefixes. The prefix
        /// must be at the very start and in upper case; for example "SQ-ab" gives SHFE and "xSQ-ab"
        /// gives an empty string.
        /// </summary>
        public static string getInnerContractExchange(string code)
        {
            try
            {
                // Null is checked first because calling StartsWith on null would throw.
                if (code == null) return "";

                if (code.StartsWith("SQ-")) {
                    return "SHFE";
                }
                else if (code.StartsWith("DS-")) {
                    return "DCE";
                }
                else if (code.StartsWith("ZS-")) {
                    return "CZCE";
                }
                else if (code.StartsWith("ZJ-")) {
                    return "CFFEX";
                }
                return "";
            }
            catch (Exception ex) {
                return "";
            }
        }

        /// <summary>
        /// True only for codes that start with one of the same four prefixes
        /// getInnerContractExchange recognizes. It therefore agrees with that method returning a
        /// non-empty exchange.
        /// </summary>
        public static bool isInnerContractPreCode(string code)
        {
            try
            {
                if (code == null) return false;

                if (code.StartsWith("SQ-") || code.StartsWith("DS-") || code.StartsWith("ZS-") || code.StartsWith("ZJ-")) {
                    return true;
                }
                return false;
            }
            catch (Exception ex) {
                return false;
            }
        }

        /// <summary>
        /// Sends GlobalValues.currSelectedStockInfo to every form in NeedMarketFormList as a
        /// Common_Send_StockInfo message. needSynMarketInfo is cleared while the loop runs and set
        /// back to true on both the normal path and the exception path, so it never stays false
        /// after this call. If one form throws, the forms after it in the loop do not receive the
        /// update.
        /// </summary>
        public static void doSelectedStockInfoChanged()
        {
            try
            {
                    GlobalValues.needSynMarketInfo = false;

                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_Send_StockInfo;
                    // Every form receives this same InfoData instance rather than one built for
                    // it.
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        form.SendInfoToFrom(infoData);
                    }
                    GlobalValues.needSynMarketInfo = true;
            }
            catch (Exception ex)
            {
                logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        /// <summary>
        /// Points the combobox at the per-language name property of its items, chosen from
        /// GlobalValues.currentLanguage. For any language other than the three listed,
        /// DisplayMember becomes empty, and WinForms then shows each item's ToString().
        /// </summary>
        public static void setFrontServerListDisplayMember(ZDComboBoxBack combox)
        {
            try
            {
                string currentLanName = "";
                if (GlobalValues.currentLanguage == "zh-CN") //中文--简体
                {
                    currentLanName = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW") //中文--繁体
                {
                    currentLanName = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US") //english--english
                {
                    currentLanName = "Name_en_US";
                }
                combox.DisplayMember = currentLanName;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 按交易类型（SystemSet.ini [TradeFlag] TradeType）打开可用的市场，与 getLayoutConfigFile
        /// 按类型选的画面一致：0、7 期货，1 港股+A股通，2 A股，3 美股，5 港股+期货，6 港股+美股。
        /// 其他类型不改动。
        /// </summary>
        public static void initTradeType()
        {
            string type = GlobalValues.TradeType;
            // The flags are only ever set to true here, never cleared, so calling this again after
            // TradeType changes can add markets but never removes one. CanUseSpotFlag and
            // CanUseStockKRXFlag are not touched. Everything that reads the CanUse flags below
            // sees only markets that were raised before the call.
            if (type == "0" || type == "7" || type == "5")
            {
                GlobalValues.CanUseFuturesOutFlag = true;
                GlobalValues.CanUseFuturesInnerFlag = true;
            }
            if (type == "1" || type == "3" || type == "5" || type == "6")
                GlobalValues.CanUseStockHKAMFlag = true;
            if (type == "1" || type == "2")
                GlobalValues.CanUseStockCNFlag = true;
        }

        /// <summary>
        /// 本机是否有可用的网络连接
        /// </summary>
        public static bool IsConnectInternet()
        {
            try
            {
                // GetIsNetworkAvailable reports only whether some network interface is up. It does
                // not tell whether any remote host can actually be reached.
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Exact match on "0". Type 7, which initTradeType also treats as futures only, returns
        /// false here.
        /// </summary>
        public static bool isOnlyFutures()
        {
            try
            {
                if (GlobalValues.TradeType == "0")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// True only for trade type "1", which initTradeType maps to HK/US stocks together with
        /// A-shares.
        /// </summary>
        public static bool isOnlyStockHKAM()
        {
            try
            {
                if (GlobalValues.TradeType == "1")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// True only for trade type "2".
        /// </summary>
        public static bool isOnlyStockCN()
        {
            try
            {
                if (GlobalValues.TradeType == "2")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }


        /// <summary>
        /// Chooses the dock layout file to load. First the new or old trading layout is picked from
        /// the common_order_useNewTrade_flag setting. A trade-type specific file then replaces that
        /// choice for types 0, 1, 2, 3, 5, 6, 7 and 8, while type 4 and any other value keep the
        /// first choice. On any error the method returns an empty string, which callers have to
        /// handle as no layout.
        /// </summary>
        public static string getLayoutConfigFile()
        {
            try
            {
                //国内期货--港股--A股
                string defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanel.config";
                if (!File.Exists(defaultLayoutFile))
                {
                    defaultLayoutFile = getCurrentDirectory() + "\\DockPanel.config";
                }

                defaultLayoutFile = getCurrentDirectory() + "\\DockPanel.config";

                // Any setting other than "1" selects the old layout. Only "1" sets
                // useNewTradeFlag, and nothing here resets it to false, so the flag is a side
                // effect that persists across calls.
                if (getIniValueFromDic("common", "common_order_useNewTrade_flag", GlobalValues.SelfParamSetConfig) != "1")
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelOld.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelOld.config";
                    }
                    defaultLayoutFile = getCurrentDirectory() + "\\DockPanelOld.config";
                }
                else
                {
                    GlobalValues.useNewTradeFlag = true;
                }
               


                // For types 2, 3, 5 and 6, a copy in the self config directory is returned when it
                // exists, and the copy in the current directory otherwise. For types 0, 1, 7 and
                // 8, and for the general layouts above, the returned path points into the current
                // directory.
                if (GlobalValues.TradeType == "0") //仅显示国内期货
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelFutures.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelFutures.config";
                    }

                   
                    defaultLayoutFile = getCurrentDirectory() + "\\DockPanelFutures.config";

                }
                else if (GlobalValues.TradeType == "1")//仅显示 港股+A股通
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelStockHK.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelStockHK.config";
                    }


                    defaultLayoutFile = getCurrentDirectory() + "\\DockPanelStockHK.config";
                }
                else if (GlobalValues.TradeType == "2")//仅显示 A股
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelStockCN.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelStockCN.config";
                    }
                }
                else if (GlobalValues.TradeType == "3")
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelStockAM.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelStockAM.config";
                    }
                }
                else if (GlobalValues.TradeType == "5")
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelStockHKAndFutures.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelStockHKAndFutures.config";
                    }
                }
                else if (GlobalValues.TradeType == "6")
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelStockHKAndStockAM.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelStockHKAndStockAM.config";
                    }
                }
                else if(GlobalValues.TradeType == "7")
                {
                    // Type 7 has no self-directory lookup; its path is built directly from the
                    // current directory.
                    defaultLayoutFile = getCurrentDirectory() + "\\DockPanelFuturesSeven.config";
                }
                else if (GlobalValues.TradeType == "8")
                {
                    defaultLayoutFile = getSelfConfigDirectory() + "\\DockPanelTypeEight.config";
                    if (!File.Exists(defaultLayoutFile))
                    {
                        defaultLayoutFile = getCurrentDirectory() + "\\DockPanelTypeEight.config";
                    }
                    defaultLayoutFile = getCurrentDirectory() + "\\DockPanelTypeEight.config";
                }
                return defaultLayoutFile;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns false when exactly one of foreign futures and HK/US stocks is available, and
        /// true when both are or neither is. Trace: futures only gives false, stocks only gives
        /// false, both give true, neither gives true.
        /// </summary>
        public static bool canUseZijinDiaoBo()
        {
            try
            {
                if ((GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag) || (!GlobalValues.CanUseFuturesOutFlag && GlobalValues.CanUseStockHKAMFlag)) {
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 重新设置登录类型
        /// </summary>
        /// <param name="comboxLoginType"></param>
        public static void rebindLoginTypeCombox(ZDComboBox comboxLoginType)
        {
            try
            {
                // Works from whatever list is already bound. A DataSource that is not a list of
                // ComboboxInfo, or an empty one, leaves the combobox unchanged.
                System.Collections.Generic.IList<BaseLib.Bean.ComboboxInfo> InData = comboxLoginType.DataSource as System.Collections.Generic.IList<BaseLib.Bean.ComboboxInfo>;
                if (InData == null || InData.Count == 0) return;
                // The filtered list replaces the DataSource, so a later call filters this reduced
                // list and cannot bring back entries removed earlier.
                System.ComponentModel.BindingList<BaseLib.Bean.ComboboxInfo> tempDataSource = new System.ComponentModel.BindingList<BaseLib.Bean.ComboboxInfo>();
                // Items are added group by group: value "0" entries first when foreign futures are
                // available, then value "1" entries when HK/US stocks are. Each group keeps its
                // original order. With neither flag set, the combobox is bound to an empty list.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "0").ToList();
                    if (portInnerList != null && portInnerList.Count > 0) {
                        foreach (var item in portInnerList) {
                            tempDataSource.Add(item);
                        }
                    }
                }
                if(GlobalValues.CanUseStockHKAMFlag)
                {
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "1").ToList();
                    if (portInnerList != null && portInnerList.Count > 0) {
                        foreach (var item in portInnerList) {
                            tempDataSource.Add(item);
                        }
                    }
                }
                comboxLoginType.DataSource = tempDataSource;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重新设置查询类型
        /// </summary>
        /// <param name="comboxSearchType"></param>
        public static void rebindSearchTypeCombox(ZDComboBoxBack comboxSearchType)
        {
            try
            {
                // Same guard and same narrowing as the login combobox: the bound list is the
                // input, and the filtered result replaces it.
                System.Collections.Generic.IList<BaseLib.Bean.ComboboxInfo> InData = comboxSearchType.DataSource as System.Collections.Generic.IList<BaseLib.Bean.ComboboxInfo>;
                if (InData == null || InData.Count == 0) return;
                System.ComponentModel.BindingList<BaseLib.Bean.ComboboxInfo> tempDataSource = new System.ComponentModel.BindingList<BaseLib.Bean.ComboboxInfo>();
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    // The HK/US group takes values 1, 2, 7 and 8, plus any value listed in
                    // TradeType.Stock.
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "1" || x.value == "2" || x.value == "7" || x.value == "8" || TradeType.Stock.Contains(x.value)).ToList();
                    if (portInnerList != null && portInnerList.Count > 0) {
                        foreach (var item in portInnerList) {
                            tempDataSource.Add(item);
                        }
                    }
                    // The ASX entry is added only while the stock trade configuration reports ASX
                    // as open, and only its first match is taken.
                    if(TradeConfigDataManager.StockInstance[TradeType.StockASX].IsOpen)
                    {
                        ComboboxInfo portInnerFilter = InData.FirstOrDefault(x => x.value == ((int)TradeType.StockASX).ToString());
                        if (portInnerFilter != null)
                        {
                            tempDataSource.Add(portInnerFilter);
                        }
                    }   
                }
                // The groups follow a fixed order regardless of their order in the bound list:
                // HK/US, ASX, A-shares (4), spot (6), foreign futures (3), domestic futures (5).
                if (GlobalValues.CanUseStockCNFlag)
                {
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "4").ToList();
                    if (portInnerList != null && portInnerList.Count > 0) {
                        foreach (var item in portInnerList) {
                            tempDataSource.Add(item);
                        }
                    }
                }

                if (GlobalValues.CanUseSpotFlag) {
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "6").ToList();
                    if (portInnerList != null && portInnerList.Count > 0)
                    {
                        foreach (var item in portInnerList)
                        {
                            tempDataSource.Add(item);
                        }
                    }
                }
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "3").ToList();
                    if (portInnerList != null && portInnerList.Count > 0) {
                        foreach (var item in portInnerList) {
                            tempDataSource.Add(item);
                        }
                    }
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    List<ComboboxInfo> portInnerList = InData.Where(x => x.value == "5").ToList();
                    if (portInnerList != null && portInnerList.Count > 0) {
                        foreach (var item in portInnerList) {
                            tempDataSource.Add(item);
                        }
                    }

                }
                comboxSearchType.Text = "";
                comboxSearchType.DataSource = tempDataSource;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 合约显示类型：0:外盘,1:港股,2:A股,3:AM,10:国内期货
        /// </summary>
        /// <param name="type">0表示加载全部,1表示仅加载港股</param>
        public static void readContractDataToTree(TreeView treeView, int type = 0)
        {
            try
            {
                // Category ids 0 to 10 are tried in order, and each node's title comes from the
                // Common_cmbtradeType_<id> text. Only 0 (foreign futures), 1 (HK), 2 (A-shares), 3
                // (US) and 10 (domestic futures) can be added, and they appear in that order.
                // Nodes are appended to whatever the tree already holds, so a caller that wants a
                // fresh tree has to clear it first. An exception part way through leaves the
                // categories already added in place.
                for (int i = 0; i < 11; i++)
                {
                    TreeNode nodeCommodity = new TreeNode();
                    nodeCommodity.Text = getTxtByKey("Common_cmbtradeType_" + i);
                    nodeCommodity.Name = i.ToString();

                    // type 1 limits the tree to the HK category, which is why every other category
                    // checks type != 1. The foreign futures node is added even when no exchange
                    // qualifies, and then shows as an empty category.
                    if (nodeCommodity.Name == "0" && GlobalValues.CanUseFuturesOutFlag && type != 1)
                    {//外盘
                        for (int j = 0; j < GlobalValues.ExchangeList.Count; j++)
                        {
                            TreeNode nodeExchange = new TreeNode();
                            var item = GlobalValues.ExchangeList[j];
                            // Exchanges accepted by isInnerFuturesContract belong to category 10,
                            // so each exchange in ExchangeList lands under only one of the two
                            // futures categories.
                            if (!isInnerFuturesContract(item.code))//国外的
                            {
                                nodeExchange.Text = item.name + "[" + item.code + "]";
                                nodeExchange.Name = item.code;
                                nodeCommodity.Nodes.Add(nodeExchange);
                                // The exchange named KUAQI_NAME acts as a grouping node. It
                                // collects every commodity of type "S" from all exchanges, and
                                // each commodity's contracts are matched on that commodity's own
                                // exchange, not on this node's code.
                                if (item.name == GlobalConstants.KUAQI_NAME)
                                {
                                    List<UseContract> ListKuaqi = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");//跨期是特殊合约
                                    for (int m = 0; m < ListKuaqi.Count; m++)
                                    {
                                        TreeNode nodeCommondity = new TreeNode();
                                        nodeCommondity.Text = ListKuaqi[m].CommodityFName;
                                        nodeCommondity.Name = ListKuaqi[m].FCommodityNo;
                                        nodeExchange.Nodes.Add(nodeCommondity);
                                        List<UseContract> ListContract = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == ListKuaqi[m].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                                        for (int n = 0; n < ListContract.Count; n++)
                                        {
                                            TreeNode nodeHeyue = new TreeNode();
                                            nodeHeyue.Text = ListContract[n].code;
                                            // The contract code is held only in Text. Name holds a
                                            // fixed marker saying which market the leaf belongs
                                            // to.
                                            nodeHeyue.Name = "FuturesHeYue";
                                            nodeCommondity.Nodes.Add(nodeHeyue);
                                        }
                                    }
                                }
                                else
                                {
                                    // Ordinary exchanges take their own commodities except type
                                    // "S", which appear only under the grouping node. The whole
                                    // contract list is scanned for each commodity, so building the
                                    // tree costs roughly commodities times contracts.
                                    List<UseContract> ListCommodity = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == item.code && p.FCommodityType != "S");
                                    for (int m = 0; m < ListCommodity.Count; m++)
                                    {
                                        TreeNode nodeCommondity = new TreeNode();
                                        nodeCommondity.Text = ListCommodity[m].CommodityFName;
                                        nodeCommondity.Name = ListCommodity[m].FCommodityNo;
                                        nodeExchange.Nodes.Add(nodeCommondity);
                                        List<UseContract> ListContract = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == item.code && p.FCommodityNo == nodeCommondity.Name);
                                        for (int n = 0; n < ListContract.Count; n++)
                                        {
                                            TreeNode nodeHeyue = new TreeNode();
                                            nodeHeyue.Text = ListContract[n].code;
                                            nodeHeyue.Name = "FuturesHeYue";
                                            nodeCommondity.Nodes.Add(nodeHeyue);
                                        }
                                    }
                                }


                            }
                        }
                        treeView.Nodes.Add(nodeCommodity);
                    }

                    if (nodeCommodity.Name == "1" || nodeCommodity.Name == "3")
                    {
                        if (GlobalValues.CanUseStockHKAMFlag)
                        {
                            if (nodeCommodity.Name == "1")
                            {
                                for (int j = 0; j < GlobalValues.ExchangeStockList.Count; j++)
                                {
                                    TreeNode nodeExchange = new TreeNode();
                                    var item = GlobalValues.ExchangeStockList[j];
                                    if (isStockHKContract(item.code))
                                    {
                                        // KRX is shown only when CanUseStockKRXFlag is set; every
                                        // other HK-side exchange is shown whenever HK/US stocks
                                        // are available.
                                        if (GlobalValues.CanUseStockKRXFlag || item.code != "KRX")
                                        {
                                            nodeExchange.Text = item.name + "[" + item.code + "]";
                                            nodeExchange.Name = item.code;
                                            nodeCommodity.Nodes.Add(nodeExchange);
                                            // The HK contract list is scanned once per exchange
                                            // and filtered by exchange code. Each leaf shows
                                            // FCommodityNo and carries the StockHKHeYue marker.
                                            for (int m = 0; m < GlobalValues.ContractListStockHK.Count; m++)
                                            {
                                                TreeNode nodeHeyue = new TreeNode();
                                                var contract = GlobalValues.ContractListStockHK[m];
                                                if (isStockHKContract(contract.FExchangeNo) && nodeExchange.Name == contract.FExchangeNo)
                                                {
                                                    nodeHeyue.Text = contract.FCommodityNo;
                                                    nodeHeyue.Name = "StockHKHeYue";
                                                    nodeExchange.Nodes.Add(nodeHeyue);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The HK category is expanded fully only when HK/US stocks are
                                // available without foreign futures.
                                if (!GlobalValues.CanUseFuturesOutFlag && GlobalValues.CanUseStockHKAMFlag)
                                {
                                    nodeCommodity.ExpandAll();
                                }
                                // HK is the only category still added when type is 1.
                                treeView.Nodes.Add(nodeCommodity);
                            }
                            else if (nodeCommodity.Name == "3" && type != 1) //AM
                            {
                                // The US category has no exchange level. Matching commodities are
                                // attached directly under the category node, in the order of
                                // ExchangeStockList and then CommondityListStockAM.
                                for (int j = 0; j < GlobalValues.ExchangeStockList.Count; j++)
                                {
                                    TreeNode nodeExchange = new TreeNode();
                                    if (isStockAMContract(GlobalValues.ExchangeStockList[j].code))
                                    {
                                        for (int m = 0; m < GlobalValues.CommondityListStockAM.Count; m++)
                                        {
                                            TreeNode nodeHeyue = new TreeNode();
                                            var item = GlobalValues.CommondityListStockAM[m];
                                            if (isStockAMContract(item.FExchangeNo) && item.FExchangeNo == GlobalValues.ExchangeStockList[j].code)
                                            {
                                                nodeHeyue.Text = item.FCommodityNo;
                                                nodeHeyue.Name = "StockAMHeYue";
                                                nodeCommodity.Nodes.Add(nodeHeyue);
                                            }
                                        }
                                    }
                                }
                                treeView.Nodes.Add(nodeCommodity);
                            }
                        }
                    }
                    
                    // A-shares need CanUseStockCNFlag. Exchanges are chosen with
                    // isInnerStockContract, and their stocks come from CommondityListStock.
                    if (nodeCommodity.Name == "2" && GlobalValues.CanUseStockCNFlag && type != 1)
                    { //A股
                        for (int j = 0; j < GlobalValues.ExchangeStockList.Count; j++)
                        {
                            TreeNode nodeExchange = new TreeNode();
                            var item = GlobalValues.ExchangeStockList[j];
                            if (isInnerStockContract(item.code))
                            {
                                nodeExchange.Text = item.name + "[" + item.code + "]";
                                nodeExchange.Name = item.code;
                                nodeCommodity.Nodes.Add(nodeExchange);
                                for (int m = 0; m < GlobalValues.CommondityListStock.Count; m++)
                                {
                                    TreeNode nodeHeyue = new TreeNode();
                                    var contract = GlobalValues.CommondityListStock[m];
                                    if (isInnerStockContract(contract.FExchangeNo) && nodeExchange.Name == contract.FExchangeNo)
                                    {
                                        nodeHeyue.Text = contract.FCommodityNo;
                                        nodeHeyue.Name = "StockCNHeYue";
                                        nodeExchange.Nodes.Add(nodeHeyue);
                                    }
                                }
                            }
                        }
                        treeView.Nodes.Add(nodeCommodity);
                    }

                    // Domestic futures use the separate Inner commodity and contract lists, and
                    // mark their leaves FuturesCNHeYue instead of FuturesHeYue.
                    if (nodeCommodity.Name == "10" && GlobalValues.CanUseFuturesInnerFlag && type != 1)
                    {
                        for (int j = 0; j < GlobalValues.ExchangeList.Count; j++)
                        {
                            TreeNode nodeExchange = new TreeNode();
                            var item = GlobalValues.ExchangeList[j];
                            if (isInnerFuturesContract(item.code))
                            {
                                nodeExchange.Text = item.name + "[" + item.code + "]";
                                nodeExchange.Name = item.code;
                                nodeCommodity.Nodes.Add(nodeExchange);
                                List<UseContract> ListCommodity = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == item.code);
                                for (int m = 0; m < ListCommodity.Count; m++)
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = ListCommodity[m].CommodityFName;
                                    nodeCommondity.Name = ListCommodity[m].FCommodityNo;
                                    nodeExchange.Nodes.Add(nodeCommondity);
                                    List<UseContract> ListContract = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == item.code && p.FCommodityNo == nodeCommondity.Name);
                                    for (int n = 0; n < ListContract.Count; n++)
                                    {
                                        TreeNode nodeHeyue = new TreeNode();
                                        nodeHeyue.Text = ListContract[n].code;
                                        nodeHeyue.Name = "FuturesCNHeYue";
                                        nodeCommondity.Nodes.Add(nodeHeyue);
                                    }
                                }
                            }
                        }
                        treeView.Nodes.Add(nodeCommodity);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Translates the server's order state code into the order's display status. responseInfo
        /// is filled only for codes that report success or cancellation. Codes 1, 7, 8, 9 and A
        /// change the status alone and keep the previous responseInfo, and an unknown code leaves
        /// info untouched.
        /// </summary>
        public static void setOrderStatusByOrderStateCode(ref WeiTuoInfo info, OrderResponseInfo orderResponseInfo)
        {
            try
            {
                // Each branch reads the code again through nvl, and the chain stops at the first
                // match. Codes compare as exact strings, so surrounding spaces prevent a match.
                if (nvl(orderResponseInfo.orderState) == "1")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                }
                else if (nvl(orderResponseInfo.orderState) == "2")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                }
                else if (nvl(orderResponseInfo.orderState) == "3")
                {
                    info.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                }
                else if (nvl(orderResponseInfo.orderState) == "4")
                {
                    info.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                }
                else if (nvl(orderResponseInfo.orderState) == "5")
                {
                    // Codes 5 and 6 are the two cancellation outcomes. Both also copy the cancel
                    // time and the cancelling user from the response.
                    info.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = orderResponseInfo.cancelTime;
                    info.chedanUser = orderResponseInfo.cancelUserId;
                }
                else if (nvl(orderResponseInfo.orderState) == "6")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = orderResponseInfo.cancelTime;
                    info.chedanUser = orderResponseInfo.cancelUserId;
                }
                else if (nvl(orderResponseInfo.orderState) == "7")
                {
                    info.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                }
                else if (nvl(orderResponseInfo.orderState) == "8")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                }
                else if (nvl(orderResponseInfo.orderState) == "9")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                }
                else if (nvl(orderResponseInfo.orderState).ToUpper() == "A")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


    }


}
