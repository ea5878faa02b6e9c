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
            try
            {
                //退出，清除登陆用户缓存
                lock (GlobalValues.LoginedUserConfig)
                {
                    //记录登录数据
                    GlobalValues.LoginedUserConfig = getIniFileContent(GlobalValues.LoginedUserFile, false);
                    // Iterates a copy, because matching entries are removed from LoginedUserList
                    // inside the loop.
                    foreach (LoginInfo info in GlobalValues.LoginedUserList.ToList())
                    {
                        if (info.userId == userId && info.userType == userType)
                        {
                            //删除指定的数据
                            if (GlobalValues.LoginedUserConfig.ContainsKey(info.userType))
                            {
                                Dictionary<string, string> dic = GlobalValues.LoginedUserConfig[info.userType];
                                if (dic.ContainsKey(info.userId))
                                {
                                    GlobalValues.LoginedUserConfig[info.userType].Remove(info.userId);
                                }
                            }

                            GlobalValues.LoginedUserList.Remove(info);
                        }
                    }

                    saveFileContent_UTF8(GlobalValues.LoginedUserFile, changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                }

                // hasLogin is cleared before the caches are emptied. An exception part way leaves
                // the remaining lists uncleared.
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
                logException(ex);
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
            try
            {
                // Rescales a price string by powers of ten so its magnitude matches the product's
                // current reference price, then formats it with stock.dotLength. Text that is not
                // a decimal comes back unchanged, and any exception returns the original text.
                if (stock == null || value == null || value.Trim() == "")
                {
                    return "";
                }

                decimal textDecimal;
                if (!decimal.TryParse(value, out textDecimal))
                {
                    return value;
                }

                textDecimal = Math.Abs(textDecimal);

                // 格式化比较值
                string contrastValue = GetContrastValue(stock);
                if (contrastValue == null)
                {
                    return getFormatMoney(value.ToString(), stock.dotLength);

                }

                decimal contrastValueDecimal = Convert.ToDecimal(contrastValue);
                if (contrastValueDecimal == decimal.Zero)
                {
                    return getFormatMoney(value.ToString(), stock.dotLength);
                }

                decimal cutValue;
                // 比较值与数值的大小关系(大于比较值，要放大；小于等于比较值，则缩小)
                if (textDecimal <= contrastValueDecimal)
                {
                    cutValue = 10;
                }
                else
                {
                    cutValue = 0.1m;
                }

                // 比较价格大于0为正数,否则为负数
                int symbol =  contrastValueDecimal > decimal.Zero ? 1 : -1;
                
                // 统一使用比较值计算
                contrastValueDecimal = Math.Abs(contrastValueDecimal);

                // 计算与比较价格最接近(绝对值)的数值
                decimal minOffset = Math.Abs(contrastValueDecimal - textDecimal);
                // This always ends: each shift moves by a factor of ten in one direction, so the
                // distance shrinks and then grows. A zero value stays zero, stops on the first
                // pass and formats as 0.
                while (true)
                {
                    textDecimal = textDecimal * cutValue;

                    decimal currentAuxiliaryValue = Math.Abs(contrastValueDecimal - textDecimal);
                    if (currentAuxiliaryValue >= minOffset)
                    {
                        // Returns once another shift would move the value farther from the
                        // reference, so the previous step's value is undone by dividing by
                        // cutValue. For value "1234" and reference 12.3, cutValue is 0.1: 123.4
                        // (off by 111.1), then 12.34 (off by 0.04), then 1.234 (off by 11.066).
                        // The last is worse, so 1.234 / 0.1 = 12.34 is formatted.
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
            // Reference priority: current price, then buy price, then sell price, then previous
            // close. The first one that parses wins, and null means none is usable.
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
        /// 获取交易时间
        /// </summary>
        /// <param name="tradePeriods"></param>
        /// <param name="tradingDaySign">如果跨日，用于判断交易时间有效=>0T(夜盘),0F(白盘)</param>
        /// <param name="holidays"></param>
        /// <param name="commodity"></param>
        /// <returns></returns>
        public static System.DateTime GetTradingTime(DateTime barTime, DateTime[][] tradePeriods, string tradingDaySign, Dictionary<DateTime, DateTime[]> holidays, string commodity = "")
        {
            DateTime tradDay = barTime.Date;
            DateTime barTimeNoDay = new DateTime(1, 1, 1, barTime.Hour, barTime.Minute, 0);

            int tradingDayNum = int.Parse(tradingDaySign[0]+"");

            DateTime[] tradePeriod = tradePeriods[tradingDayNum];
            DateTime tPStart = new DateTime(1, 1, 1, tradePeriod[0].Hour, tradePeriod[0].Minute, 0);
            // The end is placed on day 2 when the period's end date differs from its start date,
            // so a session crossing midnight compares as one continuous range.
            DateTime tPEnd = new DateTime(1, 1, tradePeriod[1].Date == tradePeriod[0].Date ? 1 : 2, tradePeriod[1].Hour, tradePeriod[1].Minute, 0);

            // When the first start and the last end share a date, no session crosses midnight, and
            // the bar's own date is returned.
            bool isNot24 = tradePeriods[0][0].Date == tradePeriods[tradePeriods.Length - 1][1].Date;

            bool isSpanDate = tPStart.Date < tPEnd.Date;

            // A bar earlier than the first session's start belongs to the after-midnight part of a
            // night session, so its time is moved to day 2 before comparing. Example: session
            // 21:00 to 02:30 and bar 01:00 gives day 2 01:00, which lies inside the range.
            bool isNightTradeDay = barTime.TimeOfDay < tradePeriods[0][0].TimeOfDay;

            DateTime barTimeNoDay2 = barTimeNoDay.AddDays(isNightTradeDay ? 1 : 0);

            if (!isNot24)
            {
                if (barTimeNoDay2 >= tPStart && barTimeNoDay2 <= tPEnd)
                {
                    if (isSpanDate)
                    {
                        // A second character of 'F' or 'f' marks the spanning period as a day
                        // session. Without it the period counts as a night session.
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
                    tradDay = GetAvailableDate(barTime, holidays, false);//夜盘要减少一天
                }
            }

            return new DateTime(tradDay.Year, tradDay.Month, tradDay.Day, barTimeNoDay.Hour, barTimeNoDay.Minute, 0);
        }

        /// <summary>
        /// Always moves at least one day from originalTime, never returning it. Saturdays and
        /// Sundays are skipped, and so is any date whose holiday range [start, end] contains
        /// newTime. newTime keeps originalTime's time of day, so that time decides partial-day
        /// closures. Ends because the dictionary is finite, and returns the date only.
        /// </summary>
        public static DateTime GetAvailableDate(DateTime originalTime, Dictionary<DateTime, DateTime[]> holidays, bool isAdd)
        {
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
            try
            {
                // Returns "" for a null object, a missing property, a null value or any exception,
                // so these cases cannot be told apart.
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
        /// 判断是否在交易时间
        /// </summary>
        /// <param name="info">MarketInfo</param>
        /// <param name="tradePeriods">TradePeriod</param>
        /// <returns></returns>
        public static bool isInTradeTime(MarketInfo info, DateTime[][] tradePeriods)
        {
            bool flagReturn = false;
            try
            {
                if (tradePeriods == null || info == null)
                {
                    return false;
                }

                DateTime currentTime = PaseDateTime(info.time);
                // An unparsable time gives false. An empty tradePeriods with a parsable time gives
                // true, since no check can fail.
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

                                if (currentTime.CompareTo(currentTimePeriod[1]) > 0 && currentTime.CompareTo(nextTimePeriod[0]) < 0)
                                {
                                    return false;//处于两段交易时间之间
                                }
                            }
                        }
                    }
                    flagReturn = true;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }

            return flagReturn;
        }






        #region 获取本地IP : GetLocalNetIp()
        #endregion

        #region 获取MAC地址 : GetLocalMacAdress()
        #endregion
    }
}
