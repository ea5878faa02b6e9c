/*
 * Helpers for the order screen. One looks up the default order quantity and falls back to "1" on
 * error. One inserts thousands separators into a numeric string. Two sum quantities for a given
 * instrument and direction over the shared lists GlobalValues.ChiCangDataList and
 * GlobalValues.GuaDanDataList, matching entries on code, exchange code and direction string
 * together. Every method catches exceptions, logs them through logException and returns a fallback
 * value instead of throwing.
 */
using BaseLib.Bean;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using CommonClassLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 获取下单默认数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <returns></returns>
        public static string getQuickDefaultOrderNumber(StockInfo stock, BuySellDirection buySale)
        {
            try
            {
                return BaseLib.Bean.DefaultOrderQualityInfo.GetDefaultOrderQuality(stock, buySale);
            }
            catch (Exception ex)
            {
                logException(ex);
                // Any failure of the lookup yields the string "1", so callers still get a quantity
                // to show.
                return "1";
            }
        }
        /// <summary>
        /// 数字转换格式
        /// </summary>
        /// <param name="text">数字金额</param>
        /// <returns></returns>
        public static string getTextFomatting(string text)
        {
            try
            {
                // Text that fails IsDecimal skips all formatting and is returned unchanged at the
                // end.
                if (IsDecimal(text))
                {

                    string level4String = "";

                    int tempLocation;
                    // Existing commas are stripped first, so input that is already formatted is
                    // rebuilt instead of getting doubled separators.
                    string noFomatText = text.Replace(",", "");
                    string strPlus = "";
                    // The sign is tested on the original text and removed from the digits so no
                    // comma can follow it, e.g. "-1234" becomes "-1,234".
                    if (text.StartsWith("-"))
                    {
                        strPlus = "-";
                        noFomatText = noFomatText.Substring(1);
                    }
                    int last4Location = noFomatText.IndexOf(".");
                    string last4 = "";
                    if (last4Location >= 0)
                    {
                        // When the point is before index 4 the integer part has at most three
                        // digits, so the comma-free text is returned as is, e.g. "123.45".
                        if (last4Location < 4) return strPlus + noFomatText;
                        // The fraction, point included, is set aside and appended untouched at the
                        // end.
                        last4 = noFomatText.Substring(last4Location);
                        noFomatText = noFomatText.Substring(0, last4Location);
                    }




                    if (noFomatText.Length >= 4)
                    {
                        int modAdd = 0;

                        // tempLocation is the length of the leading digit group, and commas then
                        // go every three digits after it. modAdd shifts each later position by the
                        // commas already inserted. Trace for "1234567": tempLocation is 1, i=0
                        // inserts at 1 giving "1,234567", i=1 inserts at 3+1+1=5 giving
                        // "1,234,567".
                        tempLocation = noFomatText.Length % 3;
                        for (int i = 0; i < noFomatText.Length / 3; i++)
                        {
                            // When the length is a multiple of three, position 0 comes up and is
                            // skipped so no leading comma appears, and modAdd is not raised for
                            // it, e.g. "123456" gets one comma at index 3.
                            if ((i * 3 + tempLocation + modAdd) != 0 && (i * 3 + tempLocation + modAdd) < noFomatText.Length)
                            {
                                level4String = noFomatText.Insert(i * 3 + tempLocation + modAdd, ",");
                                noFomatText = level4String;
                                modAdd++;
                            }
                        }
                    }
                    else
                    {
                        // Three digits or fewer need no separator.
                        level4String = noFomatText;
                    }
                    return strPlus + level4String + last4;
                }
                return text;
            }
            catch (Exception ex)
            {
                logException(ex);
                // On an exception an empty string is returned, not the input text.
                return "";
            }
        }

        /// <summary>
        /// Sums totalHoldBuyNumber of the matching holdings for the buy direction, or
        /// totalHoldSaleNumber for the sell direction; any other direction string returns 0.
        /// </summary>
        public static int getHoldVolFuture(StockInfo stockInfo, string buySale)
        {
            int fTotalNumber = 0;
            try
            {
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                    {
                        ChiCangInfo holdInfo = GlobalValues.ChiCangDataList[i];
                        if (holdInfo.code == stockInfo.code
                            && holdInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && holdInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(holdInfo.totalHoldBuyNumber);
                        }
                    }
                }
                else if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                    {
                        ChiCangInfo holdInfo = GlobalValues.ChiCangDataList[i];
                        if (holdInfo.code == stockInfo.code
                            && holdInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && holdInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(holdInfo.totalHoldSaleNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the sum collected up to the failing entry is returned.
                logException(ex);
            }
            return fTotalNumber;
        }
        /// <summary>
        /// Uses the same matching as getHoldVolFuture but over GuaDanDataList, summing restNumber
        /// for both directions. The two branches differ only in the direction they accept, so any
        /// other direction string returns 0.
        /// </summary>
        public static int getPaddingVolFuture(StockInfo stockInfo, string buySale)
        {
            int fTotalNumber = 0;
            try
            {
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                    {
                        BaseLib.Bean.GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataList[i];
                        if (guaDanInfo.code == stockInfo.code
                            && guaDanInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && guaDanInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(guaDanInfo.restNumber);
                        }
                    }
                }
                else if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                    {
                        BaseLib.Bean.GuaDanInfo GuaDanInfo = GlobalValues.GuaDanDataList[i];
                        if (GuaDanInfo.code == stockInfo.code
                            && GuaDanInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && GuaDanInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(GuaDanInfo.restNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return fTotalNumber;
        }

        #region 品种权限验证



        #endregion





        #region 品种权限验证


        #endregion

    }
}
