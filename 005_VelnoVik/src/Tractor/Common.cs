/*
 * Converts the codes carried by orders and strategies into numbers and localized display text, and
 * holds shared colors and tip texts. The parsing helpers rely on decimal.Parse and int.Parse,
 * which throw on text that is not a number. The text helpers compare exact codes and, for any code
 * they do not know, return the unknown-value text followed by the raw code.
 */
using System;
using System.Drawing;

using BaseLib;

namespace VelnoVik.Tractor
{
    public static class Common
    {
        /// <summary>
        /// Trailing zeros are trimmed only when a decimal point is present, so "0.010" parses as
        /// 0.01 while "10" stays 10 instead of losing its zero.
        /// </summary>
        public static decimal GetTick(string minPriceChange, int dotLength)
        {
            if (minPriceChange.Contains("."))
                return decimal.Parse(minPriceChange.TrimEnd('0'));
            return decimal.Parse(minPriceChange);
        }

        /// <summary>
        /// A null, empty or blank lot size yields 1; any other text must be a whole number or
        /// int.Parse throws.
        /// </summary>
        public static int GetUnit(string lotSize)
        {
            if (string.IsNullOrWhiteSpace(lotSize))
                return 1;
            return int.Parse(lotSize);
        }

        public static decimal GetPrice(string priceStr)
        {
            return decimal.Parse(priceStr);
        }

        /// <summary>
        /// Matching is by substring, checking 1 and 4 before 2 and 3, so "14" and "43" both give
        /// the first tab's text; these are the same pairs that Box_UpdateStrategyType shows
        /// together.
        /// </summary>
        public static string GetTypeStr(string strategyTypeStr)
        {
            if (strategyTypeStr.Contains("1") || strategyTypeStr.Contains("4"))
                return GlobalFunctions.getTxtByKey("tabControlEx1_tabPage1");
            else if (strategyTypeStr.Contains("2") || strategyTypeStr.Contains("3"))
                return GlobalFunctions.getTxtByKey("tabControlEx1_tabPage2");
            else
                return GlobalFunctions.getTxtByKey("Tractor_Desc_UnKown") + strategyTypeStr.ToString();
        }

        public static string GetStrategyName(int strategyType)
        {
            switch (strategyType)
            {
                case 1:
                    return GlobalFunctions.getTxtByKey("Block_GroupSummary_labStrategyInfo1");
                case 2:
                    return GlobalFunctions.getTxtByKey("Block_GroupSummary_labStrategyInfo2");
                case 3:
                    return GlobalFunctions.getTxtByKey("Block_GroupSummary_labStrategyInfo3");
                case 4:
                    return GlobalFunctions.getTxtByKey("Block_GroupSummary_labStrategyInfo4");
                default:
                    // For example, 7 returns the unknown text with "7" appended.
                    return GlobalFunctions.getTxtByKey("Tractor_Desc_UnKown") + strategyType.ToString();
            }
        }

        /// <summary>
        /// Codes 5 and 6 share one status text, and comparison is exact, so " 2" counts as unknown.
        /// </summary>
        public static string GetOrderStatusStr(string status)
        {
            if (status == "1")
                return GlobalConstants.TRADE_STATUS_YIQINGQIU;
            else if (status == "2")
                return GlobalFunctions.getTxtByKey("Common_TRADE_STATUS_YIGUADAN");
            else if (status == "3")
                return GlobalConstants.TRADE_STATUS_BUFEN;
            else if (status == "4")
                return GlobalConstants.TRADE_STATUS_WANQUAN;
            else if (status == "5")
                return GlobalConstants.TRADE_STATUS_YICHEDAN;
            else if (status == "6")
                return GlobalConstants.TRADE_STATUS_YICHEDAN;
            else if (status == "7")
                return GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
            else
                return GlobalFunctions.getTxtByKey("Tractor_Desc_UnKown") + status;
        }

        public static string GetBuySaleStr(string buyOrSale)
        {
            // Besides buy and sale, codes 3 and 4 map to the cancel and modify texts.
            if (buyOrSale == "1")
                return GlobalConstants.TRADE_BUYSALE_BUY;
            else if (buyOrSale == "2")
                return GlobalConstants.TRADE_BUYSALE_SALE;
            else if (buyOrSale == "3")
                return GlobalFunctions.getTxtByKey("Common_Order_Cancel");
            else if (buyOrSale == "4")
                return GlobalFunctions.getTxtByKey("Common_Order_Modify");
            else
                return GlobalFunctions.getTxtByKey("Tractor_Desc_UnKown") + buyOrSale;
        }

        public static string GetPriceTypeStr(string priceType)
        {
            if (priceType == "1")
                return GlobalFunctions.getTxtByKey("FormLineOrder_pricetype_counter");   //"限价";
            else if (priceType == "2")
                return GlobalFunctions.getTxtByKey("FormLineOrder_pricetype_market");     // "市价";
            else
                return GlobalFunctions.getTxtByKey("Tractor_Desc_UnKown") + priceType;
        }

        public static Color LabelYellow = Color.FromArgb(255, 234, 1);
        public static Color LableBlue = Color.FromArgb(12, 172, 255);
        /// <summary>
        /// These colors are read from GlobalValues once, when the class is first used, so later
        /// changes to the global buy and sale colors do not reach these fields.
        /// </summary>
        public static Color ColorRed = GlobalValues.buyForeColor;
        public static Color ColorGreen = GlobalValues.saleForeColor;
        public static Color ColorGray = Color.FromArgb(154, 155, 155);
        /// <summary>
        /// Holds four tip texts at indexes 0 to 3, looked up once at class initialization in the
        /// language current at that moment.
        /// </summary>
        public static string[] Descriptions = new string[] {
            GlobalFunctions.getTxtByKey("Tractor_Desc_Tip_1")
            , GlobalFunctions.getTxtByKey("Tractor_Desc_Tip_2")
            , GlobalFunctions.getTxtByKey("Tractor_Desc_Tip_3")
            , GlobalFunctions.getTxtByKey("Tractor_Desc_Tip_4")
        };
    }
}
