/*
 * Helpers for a trading client's GlobalFunctions, all working on shared static state in
 * GlobalValues and its config dictionaries. Logging out removes the user's entry from the saved
 * login file and clears the cached trade lists. Stock registration picks a server endpoint from
 * config. A price string is rescaled by powers of ten toward a reference price from the product. A
 * bar time is mapped to its trading day, moving across midnight sessions, weekends and holiday
 * windows. The rest read properties by reflection, size grid columns to their text, test a market
 * time against trading periods and warn before a close order goes past the lots still free after
 * pending profit/loss and close orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseLib.bean;
using System.Reflection;


namespace BaseLib
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Management;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using CommonClassLib;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Windows.Forms.VisualStyles;
    using BaseLib.Bean;

    public partial class GlobalFunctions
    {
        #region login

        /// <summary>
        /// 退出登录
        /// </summary>
        public static void doLoginFailClearDate(string userType, string userId, string pwd)
        {
            // Everything runs in one try, so an exception while rewriting the login file skips all
            // the cache clearing below; it is only logged.
            try
            {
                //退出，清除登陆用户缓存
                lock (GlobalValues.LoginedUserConfig)
                {
                    //记录登录数据
                    GlobalValues.LoginedUserConfig = getIniFileContent(GlobalValues.LoginedUserFile, false);
                    // The loop runs over a ToList() copy because matching entries are removed from
                    // LoginedUserList inside it; removing from the list being enumerated would
                    // throw.
                    foreach (LoginInfo info in GlobalValues.LoginedUserList.ToList())
                    {
                        // Both userId and userType must match, and every matching entry is
                        // removed, including duplicates.
                        if (info.userId == userId && info.userType == userType)
                        {
                            //删除指定的数据
                            if (GlobalValues.LoginedUserConfig.ContainsKey(info.userType))
                            {
                                // The userId key is removed from its userType section only if both
                                // the section and the key exist, so a missing record does not
                                // throw.
                                Dictionary<string, string> dic = GlobalValues.LoginedUserConfig[info.userType];
                                if (dic.ContainsKey(info.userId))
                                {
                                    GlobalValues.LoginedUserConfig[info.userType].Remove(info.userId);
                                }
                            }

                            GlobalValues.LoginedUserList.Remove(info);
                        }
                    }

                    // The whole config is written back as UTF-8 even when nothing matched.
                    saveFileContent_UTF8(GlobalValues.LoginedUserFile, changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                }

                // The session flag is cleared only after the file step succeeds, and outside the
                // lock.
                GlobalValues.hasLogin = false;

                GlobalValues.ExchangeList.Clear();//交易所数据列表
                GlobalValues.StartegyDetailList.Clear();//商品数据列表
                GlobalValues.plateListFutures.Clear();
                GlobalValues.plateDataDicFutures.Clear();
                GlobalValues.plateDataDicStockAM.Clear();
                GlobalValues.plateDataDicStockHK.Clear();
                GlobalValues.plateDataDicStockKRX.Clear();
                GlobalValues.plateDataDicStockSGXQ.Clear();
                GlobalValues.CurrencyList.Clear();//币种列表
                GlobalValues.CurrencyListStockHK.Clear();
                GlobalValues.ZiJinDataList.Clear();//资金列表
                GlobalValues.ZiJinDataListStockHK.Clear();
                GlobalValues.ZiJinDataListStockCN.Clear();
                GlobalValues.ZiJinDataListStockAM.Clear();
                // Clearing the cached lists here keeps data from the old account from showing
                // after a later login.
                GlobalValues.ChiCangDetailDataList.Clear();//持仓列表

                GlobalValues.holdDetailList.Clear();

                TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                GlobalValues.ChiCangDetailDataListStockCN.Clear();
                TradeDataManager.StockNASD.ChiCangDataList.Clear();

                GlobalValues.yingsunsetDataList.Clear();//盈损设置参数列表
                GlobalValues.conditionDataList.Clear();//条件单数据列表
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller gets no failure signal.
                logException(ex);
            }
        }

        /// <summary>
        /// 股票登录:调注册接口
        /// </summary>
        public static bool StockCNRegister()
        {
            // The endpoint comes from two switches. A serverType Type of "0" selects the
            // ServerTest section with a final Register argument of true, in both live and
            // simulation mode. Any other value uses "server" for live or "serverMoNi" for
            // simulation, with false.
            try
            {
                bool returnValue = true;
                string IP = "";
                string port = "";
                // The local IP, MAC and disk ID are read once and sent to Register along with the
                // chosen endpoint.
                string localIP = GetLocalNetIp();
                string localMac = GetLocalMacAdress();
                string localDiskId = GetLocalHardDiskID();

                if (!GlobalValues.IsMoNiFlag)
                {
                    // This is an exact string comparison, so a missing or different Type value
                    // falls to the else branch.
                    if (getIniValueFromDic("serverType", "Type", GlobalValues.FrontServerStockCNConfig) == "0")
                    {
                        //测试服务器
                        IP = getIniValueFromDic("ServerTest", "IP", GlobalValues.FrontServerStockCNConfig);
                        port = getIniValueFromDic("ServerTest", "PORT", GlobalValues.FrontServerStockCNConfig);
                        returnValue = StockCNLib.StockCNWrapper.Register(localIP, localMac, localDiskId, IP, PaseInt(port), true);
                    }
                    else
                    {
                        IP = getIniValueFromDic("server", "IP", GlobalValues.FrontServerStockCNConfig);
                        port = getIniValueFromDic("server", "PORT", GlobalValues.FrontServerStockCNConfig);
                        returnValue = StockCNLib.StockCNWrapper.Register(localIP, localMac, localDiskId, IP, PaseInt(port), false);
                    }
                }
                else
                {
                    if (getIniValueFromDic("serverType", "Type", GlobalValues.FrontServerStockCNConfig) == "0")
                    {
                        IP = getIniValueFromDic("ServerTest", "IP", GlobalValues.FrontServerStockCNConfig);
                        port = getIniValueFromDic("ServerTest", "PORT", GlobalValues.FrontServerStockCNConfig);
                        returnValue = StockCNLib.StockCNWrapper.Register(localIP, localMac, localDiskId, IP, PaseInt(port), true);
                    }
                    else
                    {
                        IP = getIniValueFromDic("serverMoNi", "IP", GlobalValues.FrontServerStockCNConfig);
                        port = getIniValueFromDic("serverMoNi", "PORT", GlobalValues.FrontServerStockCNConfig);
                        returnValue = StockCNLib.StockCNWrapper.Register(localIP, localMac, localDiskId, IP, PaseInt(port), false);
                    }
                }

                // The result is whatever Register reported.
                return returnValue;
            }
            catch (Exception ex)
            {
                logException(ex);
                // An exception counts as a failed registration.
                return false;
            }
        }
        #endregion

        #region 整理价格小数点后有效数字

        /// <summary>
        /// 整理价格小数点后有效数字
        /// </summary>
        /// <param name="stock">产品实体</param>
        /// <param name="value">需要整理的价格字符串</param>
        /// <returns>返回整理后的价格字符串</returns>
        public static string GetTextFomatting(StockInfo stock, string value)
        {
            // The value is rescaled by repeated factors of ten until its magnitude is closest to
            // the product's reference price, then formatted with stock.dotLength decimals.
            try
            {
                // A null product or a null or blank value gives an empty string.
                if (stock == null || value == null || value.Trim() == "")
                {
                    return "";
                }

                decimal textDecimal;
                if (!decimal.TryParse(value, out textDecimal))
                {
                    // Text that is not a decimal is returned unchanged.
                    return value;
                }

                // The sign is set aside and the loop works on the absolute value.
                bool isNegative = textDecimal < decimal.Zero;
                textDecimal = Math.Abs(textDecimal);

                // 格式化比较值
                string contrastValue = GetContrastValue(stock);
                if (contrastValue == null)
                {
                    // With no usable reference price the value is formatted without rescaling.
                    return getFormatMoney(value.ToString(), stock.dotLength);

                }

                decimal contrastValueDecimal = Convert.ToDecimal(contrastValue);
                if (contrastValueDecimal == decimal.Zero)
                {
                    // A zero reference also skips rescaling.
                    return getFormatMoney(value.ToString(), stock.dotLength);
                }

                decimal cutValue;
                // 比较值与数值的大小关系(大于比较值，要放大；小于等于比较值，则缩小)
                if (textDecimal <= contrastValueDecimal)
                {
                    // A value at or below the reference grows by ×10 each step; a larger value
                    // shrinks by ×0.1 each step.
                    cutValue = 10;
                }
                else
                {
                    cutValue = 0.1m;
                }

                // 比较价格大于0且数值不为负时为正数,否则为负数
                int symbol =  contrastValueDecimal > decimal.Zero && !isNegative ? 1 : -1;
                
                // 统一使用比较值计算
                contrastValueDecimal = Math.Abs(contrastValueDecimal);

                // 计算与比较价格最接近(绝对值)的数值
                decimal minOffset = Math.Abs(contrastValueDecimal - textDecimal);
                // Each step scales once and compares the distance to the reference. The first step
                // whose distance does not shrink is undone by dividing by cutValue. Example: value
                // 0.1234, reference 12.5, start distance 12.3766. Steps go 1.234 (11.266), 12.34
                // (0.16), 123.4 (110.9), so 123.4 / 10 = 12.34 is returned. A zero value stops on
                // the first step.
                while (true)
                {
                    textDecimal = textDecimal * cutValue;

                    decimal currentAuxiliaryValue = Math.Abs(contrastValueDecimal - textDecimal);
                    if (currentAuxiliaryValue >= minOffset)
                    {
                        // The result is negative when the input or the reference price was
                        // negative.
                        return getFormatMoney((textDecimal * symbol / cutValue).ToString(), stock.dotLength);
                    }
                    else
                    {
                        minOffset = currentAuxiliaryValue;
                    }

                }
            }
            catch (Exception exception)
            {
                logException(exception);
                // On an exception the original text is returned.
                return value;
            }
        }

        /// <summary>
        /// 获取比较值
        /// </summary>
        /// <param name="stock">产品实体</param>
        /// <returns>返回比较值</returns>
        private static string GetContrastValue(StockInfo stock)
        {
            // The first field that parses as a decimal wins, in the order current price, buy
            // price, sell price, previous close. Buy and sell prices are parsed after
            // getMarketHideData, but the raw field is returned. Null means none parsed.
            try
            {
                decimal result = 0;

                if (stock == null)
                {
                    return null;
                }
                else if (decimal.TryParse(stock.currPrice, out result))
                {
                    return stock.currPrice;
                }
                else if (decimal.TryParse(GlobalFunctions.getMarketHideData(stock.buyPrice), out result))
                {
                    return stock.buyPrice;
                }
                else if (decimal.TryParse(GlobalFunctions.getMarketHideData(stock.salePrice), out result))
                {
                    return stock.salePrice;
                }
                else if (decimal.TryParse(stock.oldClose, out result))
                {
                    return stock.oldClose;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exception)
            {
                logException(exception);
                return null;
            }
        }

        #endregion




        /// <summary>
        /// 获取本地IP
        /// </summary>
        /// <returns></returns>
        public static string GetAddressIP()
        {
            try
            {
                string AddressIP = string.Empty;
                // Every address the host name resolves to is checked. Because AddressIP is
                // overwritten on each IPv4 (InterNetwork) match, the last one in list order is
                // returned.
                foreach (IPAddress _IPAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                    {
                        AddressIP = _IPAddress.ToString();
                    }
                }
                // The result is an empty string when no IPv4 address exists or resolution throws.
                return AddressIP;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 获取交易时间
        /// </summary>
        /// <param name="tradePeriods"></param>
        /// <param name="tradingDaySign">如果跨日，用于判断交易时间有效=>0T(夜盘),0F(白盘)</param>
        /// <param name="holidays"></param>
        /// <param name="commodity"></param>
        /// <returns></returns>
        public static System.DateTime GetTradingTime(DateTime barTime, DateTime[][] tradePeriods, string tradingDaySign, Dictionary<DateTime, DateTime[]> holidays, string commodity = "")
        {
            // The bar's hour and minute are kept and only the calendar date is moved to the
            // trading day. tradePeriods holds [start,end] pairs; the first character of
            // tradingDaySign is the index of the pair to use, and an optional second character
            // 'F'/'f' marks the day-session case.
            DateTime tradDay = barTime.Date;
            // The bar's time is moved onto 0001-01-01 so later comparisons look only at time of
            // day; seconds are dropped.
            DateTime barTimeNoDay = new DateTime(1, 1, 1, barTime.Hour, barTime.Minute, 0);

            // int.Parse throws on a non-digit first character, and an index beyond tradePeriods
            // throws too; this method has no try.
            int tradingDayNum = int.Parse(tradingDaySign[0]+"");

            DateTime[] tradePeriod = tradePeriods[tradingDayNum];
            DateTime tPStart = new DateTime(1, 1, 1, tradePeriod[0].Hour, tradePeriod[0].Minute, 0);
            // A period whose end date differs from its start date gets its end on day 2. For
            // example, 21:00–02:30 becomes 01-01 21:00 to 01-02 02:30.
            DateTime tPEnd = new DateTime(1, 1, tradePeriod[1].Date == tradePeriod[0].Date ? 1 : 2, tradePeriod[1].Hour, tradePeriod[1].Minute, 0);

            // When the first start and the last end share a date, the schedule stays within one
            // calendar day and the bar's own date is returned unchanged.
            bool isNot24 = tradePeriods[0][0].Date == tradePeriods[tradePeriods.Length - 1][1].Date;

            bool isSpanDate = tPStart.Date < tPEnd.Date;

            // A bar earlier in the day than the first period's start counts as after midnight and
            // is moved to day 2 on the next line, matching the day-2 period end.
            bool isNightTradeDay = barTime.TimeOfDay < tradePeriods[0][0].TimeOfDay;

            DateTime barTimeNoDay2 = barTimeNoDay.AddDays(isNightTradeDay ? 1 : 0);

            if (!isNot24)
            {
                // Inside a midnight-spanning period, a post-midnight bar without 'F' moves back
                // one trading day, and a pre-midnight bar with 'F' moves forward. Example: first
                // period 21:00–02:30, bar Tuesday 01:15 without 'F'. It becomes day 2 01:15, falls
                // inside the period and returns Monday 01:15.
                if (barTimeNoDay2 >= tPStart && barTimeNoDay2 <= tPEnd)
                {
                    if (isSpanDate)
                    {
                        bool isDayFlagF = isSpanDate && tradingDaySign.Length > 1 && (tradingDaySign[1] == 'F' || tradingDaySign[1] == 'f');

                        if (!isDayFlagF && isNightTradeDay)
                        {
                            tradDay = GetAvailableDate(barTime, holidays, false);//夜盘要减少一天

                        }
                        if (isDayFlagF && !isNightTradeDay)
                        {
                            tradDay = GetAvailableDate(barTime, holidays, true);//白盘要加一天

                        }
                    }
                }
                else if (barTimeNoDay2 < tPStart)//跨天后的白盘
                {
                    if (barTimeNoDay2.Date < tPStart.Date)
                    {
                        tradDay = GetAvailableDate(barTime, holidays, true);//白盘要加一天
                    }

                }
                else if (barTimeNoDay2 > tPEnd && barTimeNoDay2.Date > tPStart.Date)
                {
                    // A post-midnight bar after the selected period's end also belongs to the
                    // previous trading day.
                    tradDay = GetAvailableDate(barTime, holidays, false);//夜盘要减少一天
                }
            }

            // Seconds are zeroed in the returned time.
            return new DateTime(tradDay.Year, tradDay.Month, tradDay.Day, barTimeNoDay.Hour, barTimeNoDay.Minute, 0);
        }

        public static DateTime GetAvailableDate(DateTime originalTime, Dictionary<DateTime, DateTime[]> holidays, bool isAdd)
        {
            // The date always moves at least one day. The original time of day is kept, so a
            // holiday is skipped only when that timestamp falls inside the holiday's [start,end]
            // window; weekends are always skipped. The double negation means: keep stepping while
            // the day is a weekend or inside a holiday window. Example: Friday with isAdd true
            // skips Saturday and Sunday and returns Monday unless Monday's window covers it.
            DateTime newTime = originalTime;

            do
            {
                newTime = newTime.AddDays(isAdd ? 1 : -1);
            } while (!(!(newTime.DayOfWeek == DayOfWeek.Saturday || newTime.DayOfWeek == DayOfWeek.Sunday || //过滤周六周日
                (holidays.ContainsKey(newTime.Date) && //过滤休市日
                (newTime >= holidays[newTime.Date][0] && newTime <= holidays[newTime.Date][1])))));

            return newTime.Date;
        }


        /// <summary>
        /// 获取对象值
        /// </summary>
        /// <param name="tObj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetObjValue<T>(T tObj, string propertyName)
        {
            // GetProperty looks up a public property by exact, case-sensitive name on the runtime
            // type, not on T. A null object, an unknown name and a null value all give "".
            try
            {
                if (tObj == null)
                {
                    return "";
                }
                PropertyInfo pi = tObj.GetType().GetProperty(propertyName);
                if (pi == null)
                {
                    return "";
                }
                else
                {
                    object objValue = pi.GetValue(tObj, null);
                    return objValue == null ? "" : objValue.ToString();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// Unlike GetObjValue, this returns the raw value. A null object or unknown property gives
        /// the string "", while a null property value or an exception gives null, so callers must
        /// handle both.
        /// </summary>
        public static object GetPropertyValue<T>(T tObj, string propertyName)
        {
            try
            {
                if (tObj == null)
                {
                    return "";
                }
                PropertyInfo pi = tObj.GetType().GetProperty(propertyName);
                if (pi == null)
                {
                    return "";
                }
                else
                {
                    return pi.GetValue(tObj, null);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return null;
        }


        /// <summary>
        /// 根据内容修改列宽
        /// </summary>
        /// <param name="view"></param>
        /// <param name="greaterNowWidth">指示是否在列宽小于当前列宽时才更改</param>
        public static void ChangeGridViewColumnWidth(DataGridView view, bool greaterNowWidth = false)
        {
            try
            {
                if (view == null)
                {
                    return;
                }

                // One Graphics from the grid measures every column and is disposed afterward. Each
                // column call catches its own errors, so one failing column does not stop the
                // rest.
                Graphics graphicsObject = view.CreateGraphics();
                Font gridFont = view.Font;

                for (int i = 0; i < view.Columns.Count; i++)
                {
                    RstDataGridViewColumnWidth(view, graphicsObject, i, greaterNowWidth);
                }
                graphicsObject.Dispose();

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 重新计算DataGridView指定列的宽度
        /// </summary>
        /// <param name="view"></param>
        /// <param name="g"></param>
        /// <param name="columnIdx"></param>
        /// <param name="greaterNowWidth">指示是否在列宽小于当前列宽时才更改</param>
        public static void RstDataGridViewColumnWidth(DataGridView view, Graphics g, int columnIdx, bool greaterNowWidth = false)
        {
            try
            {
                // Columns with no DataPropertyName, such as unbound button columns, keep their
                // width.
                if (view.Columns[columnIdx].DataPropertyName.IsNull())
                {
                    return;
                }

                float maxCellWidth = 0;

                // Every row's formatted text is measured with the grid's font, not any per-cell
                // style font, and the widest is kept.
                for (int i = 0; i < view.Rows.Count; i++)
                {
                    if (view.Rows[i].Cells[columnIdx].FormattedValue != null)
                    {
                        float tmpCellWidth = GetStringWidth(g, view.Font, view.Rows[i].Cells[columnIdx].FormattedValue.ToString());
                        if (tmpCellWidth > maxCellWidth)
                        {
                            maxCellWidth = tmpCellWidth;
                        }
                    }

                }

                float headTextWidth = GetStringWidth(g, view.Font, view.Columns[columnIdx].HeaderText);

                // The width is the ceiling of the larger of the widest cell and the header, plus
                // 15 pixels. Example: cell 72.3, header 58.0 gives 73 + 15 = 88.
                int Width = (int)Math.Ceiling(Math.Max(maxCellWidth, headTextWidth)) + 15;

                // With greaterNowWidth set the column only widens: a smaller computed width keeps
                // the current one.
                if (greaterNowWidth && Width< view.Columns[columnIdx].Width)
                {                    
                    Width = view.Columns[columnIdx].Width;
                }

                view.Columns[columnIdx].Width = Width;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 判断是否在交易时间
        /// </summary>
        /// <param name="info">MarketInfo</param>
        /// <param name="tradePeriods">TradePeriod</param>
        /// <returns></returns>
        public static bool isInTradeTime(MarketInfo info, DateTime[][] tradePeriods)
        {
            // Full DateTime values are compared, so the parsed market time and the period bounds
            // must share a date basis, and periods must be in ascending order. Only pairs of
            // length 2 are tested; the time is rejected when it is before the first start, after
            // the last end or in a gap between neighbours, and accepted otherwise.
            bool flagReturn = false;
            try
            {
                if (tradePeriods == null || info == null)
                {
                    return false;
                }

                DateTime currentTime = PaseDateTime(info.time);
                // A MinValue result is treated as an unparseable time and gives false.
                if (currentTime != DateTime.MinValue)
                {
                    for (int i = 0; i < tradePeriods.Length; i++)
                    {
                        DateTime[] currentTimePeriod = tradePeriods[i];

                        if (currentTimePeriod.Length == 2)
                        {
                            if (i == 0)
                            {
                                if (currentTime.CompareTo(currentTimePeriod[0]) < 0)
                                {
                                    return false;//早于第一段交易时间
                                }
                            }

                            if (i == tradePeriods.Length - 1)
                            {
                                if (currentTime.CompareTo(currentTimePeriod[1]) > 0)
                                {
                                    return false;//晚于最后一段交易时间
                                }
                            }

                            if (i < tradePeriods.Length - 1)
                            {
                                DateTime[] nextTimePeriod = tradePeriods[i + 1];

                                // The comparison is strict, so a time equal to a period boundary
                                // counts as trading time.
                                if (currentTime.CompareTo(currentTimePeriod[1]) > 0 && currentTime.CompareTo(nextTimePeriod[0]) < 0)
                                {
                                    return false;//处于两段交易时间之间
                                }
                            }
                        }
                    }
                    // Reached when no check rejected the time; a list with no valid pairs also
                    // yields true.
                    flagReturn = true;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }

            return flagReturn;
        }

        /// <summary>
        /// 未平提示
        /// </summary>
        /// <param name="direct"></param>
        /// <param name="orderNumString"></param>
        /// <returns></returns>
        public static bool YingSunSetMsg(string code, string direct, string orderNumString)
        {
            // Returns true to let a close order proceed, or asks the user when the order exceeds
            // the lots still free. Free lots are the position minus working opposite-side orders
            // and minus lots reserved by pending profit/loss settings.
            try
            {
                //"盈损"开关
                if (GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) == "0")
                {
                    return true;
                }

                // Direction "1" closes a sell position, so the sell-side holding is looked up; any
                // other value looks up the buy side.
                ChiCangInfo hold = GlobalValues.ChiCangDataList.Where(x => x.code == code && x.buySale == (direct == "1" ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY)).FirstOrDefault();
                if (hold == null)
                {
                    //无持仓
                    return true;
                }

                // Only settings not yet triggered or partly filled, on the same contract and side
                // as the holding, reserve lots.
                var ysList = from x in GlobalValues.yingsunsetDataList
                             where (x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN)
                             && x.contractNo == hold.code
                             && x.buySale == hold.buySale
                             select x;


                // Groups are keyed by traceFlag and by whether a stop-loss and a stop-profit price
                // above zero are set; each group's count is ordered minus filled.
                var tmp2 = from g in from x in ysList
                                     group x by new
                                     {
                                         x.traceFlag,
                                         lflag = PaseDecimal(x.stopLossPrice) > decimal.Zero ? 1 : 0,
                                         pflag = PaseDecimal(x.stopProfitPrice) > decimal.Zero ? 1 : 0
                                     }
                           select new
                           {
                               g.Key.traceFlag,g.Key.lflag,g.Key.pflag,
                               orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                           };

                // For traceFlag "0" the stop-loss and stop-profit totals are taken separately and
                // the larger kept, since both can cover the same lots; the traceFlag "1" total is
                // then compared. Example: loss 3, profit 5, trace 2 gives max(3,5)=5, then
                // max(5,2)=5.
                int cnt = Math.Max(tmp2.Where(x => x.traceFlag == "0" && x.lflag == 1).Sum(x => x.orderCnt), tmp2.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt));
                cnt = Math.Max(cnt, tmp2.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt));


                if (cnt <= 0)
                {
                    //无盈损单
                    return true;
                }

                // Queued, partly filled and waiting-to-send orders on the opposite side of the
                // same code already close lots; their unfilled remainder is counted.
                int cntWeiping = GlobalValues.GuaDanDataList.Where(x => (x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) && x.code == hold.code && x.buySale != hold.buySale).Sum(x => PaseInt(x.tradeNumber) - PaseInt(x.okNumber));

                // Example: holding 10, working closes 2, reserved 5 leaves 3. A new order for 3
                // passes, and one for 4 opens the prompt.
                int orderNum = Math.Max(PaseInt(hold.totalHoldBuyNumber), PaseInt(hold.totalHoldSaleNumber)) - cntWeiping - cnt;
                int newOrderNum = PaseInt(orderNumString);

                if (orderNum >= newOrderNum)
                {
                    //能够平仓的手数>=新订单手数
                    return true;
                }

                string title = getTxtByKey("Msg_Title_200000", null);
                string content = getTxtByKey("Msg_Content_100479", null);
                string checkBoxText = getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag", null);

                DialogResultEx msg = MessageBoxEx.Show(title, content, checkBoxText, false, false, 80);

                // Choosing OK with the box checked stores "0" for the switch, so later calls
                // return at the first check.
                if (msg.DialogResult == DialogResult.OK && msg.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("common", "Prompt_ClearHold_YS", "0", GlobalValues.SelfParamSetConfig, true);
                }
                // Only OK lets the order proceed.
                return msg.DialogResult == DialogResult.OK;
            }
            catch (Exception ex)
            {
                logException(ex);
                // An exception blocks the order.
                return false;
            }
        }

        /// <summary>
        /// Same rule as the string overload, but Buy selects the sell-side holding and any other
        /// enum value the buy side; changes to the reservation logic must be made in both
        /// overloads.
        /// </summary>
        public static bool YingSunSetMsg(string code, BuySellDirection direct, string orderNumString)
        {
            try
            {
                //"盈损"开关
                if (GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) == "0")
                {
                    return true;
                }

                ChiCangInfo hold = GlobalValues.ChiCangDataList.Where(x => x.code == code && x.buySale == (direct == BuySellDirection.Buy ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY)).FirstOrDefault();
                if (hold == null)
                {
                    //无持仓
                    return true;
                }

                var ysList = from x in GlobalValues.yingsunsetDataList
                             where (x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN)
                             && x.contractNo == hold.code
                             && x.buySale == hold.buySale
                             select x;


                var tmp2 = from g in from x in ysList
                                     group x by new
                                     {
                                         x.traceFlag,
                                         lflag = PaseDecimal(x.stopLossPrice) > decimal.Zero ? 1 : 0,
                                         pflag = PaseDecimal(x.stopProfitPrice) > decimal.Zero ? 1 : 0
                                     }
                           select new
                           {
                               g.Key.traceFlag,
                               g.Key.lflag,
                               g.Key.pflag,
                               orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                           };

                // A setting with both prices set counts in both the loss and profit sums, which is
                // why the larger is kept, not the total.
                int cnt = Math.Max(tmp2.Where(x => x.traceFlag == "0" && x.lflag == 1).Sum(x => x.orderCnt), tmp2.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt));
                cnt = Math.Max(cnt, tmp2.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt));


                if (cnt <= 0)
                {
                    //无盈损单
                    return true;
                }

                int cntWeiping = GlobalValues.GuaDanDataList.Where(x => (x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) && x.code == hold.code && x.buySale != hold.buySale).Sum(x => PaseInt(x.tradeNumber) - PaseInt(x.okNumber));

                int orderNum = Math.Max(PaseInt(hold.totalHoldBuyNumber), PaseInt(hold.totalHoldSaleNumber)) - cntWeiping - cnt;
                int newOrderNum = PaseInt(orderNumString);

                if (orderNum >= newOrderNum)
                {
                    //能够平仓的手数>=新订单手数
                    return true;
                }

                string title = getTxtByKey("Msg_Title_200000", null);
                string content = getTxtByKey("Msg_Content_100479", null);
                string checkBoxText = getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag", null);

                // The user's answer decides the result; the don't-ask-again box is handled below
                // exactly as in the string overload.
                DialogResultEx msg = MessageBoxEx.Show(title, content, checkBoxText, false, false, 80);

                if (msg.DialogResult == DialogResult.OK && msg.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("common", "Prompt_ClearHold_YS", "0", GlobalValues.SelfParamSetConfig, true);
                }
                return msg.DialogResult == DialogResult.OK;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }




        #region 获取本地IP : GetLocalNetIp()
        #endregion

        #region 获取MAC地址 : GetLocalMacAdress()
        #endregion
    }
}
