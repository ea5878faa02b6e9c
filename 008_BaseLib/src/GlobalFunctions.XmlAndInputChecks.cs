/*
 * Keeps each holding's pending stop-loss and take-profit order lists and their nearest-order
 * labels in step with the global order list, and provides small helpers for display formatting,
 * XML persistence, reading group names and checking input characters. UpdatePLOrderDataList reads
 * GlobalValues.yingsunsetDataList and writes results onto each item of
 * GlobalValues.ChiCangDataList. SaveToXml and LoadFromXml wrap XmlSerializer over a file path. The
 * two validators differ: one whitelists characters, the other blacklists three symbols.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using StockCNLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        public static void UpdatePLOrderDataList()
        {
            try
            {
                // This query is deferred, so it is re-run against the current list inside each
                // Where for every holding.
                var loDataList = GlobalValues.yingsunsetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA && x.traceFlag == "0");

                foreach (var hold in GlobalValues.ChiCangDataList)
                {
                    // Buy holdings sort stop-loss prices high to low and take-profit prices low to
                    // high, so the first item is the order nearest the market. For example, buy
                    // stops 90 and 95 become 95, 90, and buy targets 120 and 110 become 110, 120.
                    // Sell holdings use the opposite order.
                    hold.LOrderDataList = loDataList.Where(x => x.contractNo == hold.code && x.buySale == hold.buySale && x.stopLossPrice.Decimal() > 0).OrderBy(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? -x.stopLossPrice.Decimal() : x.stopLossPrice.Decimal()).ToList();
                    hold.POrderDataList = loDataList.Where(x => x.contractNo == hold.code && x.buySale == hold.buySale && x.stopProfitPrice.Decimal() > 0).OrderBy(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? x.stopProfitPrice.Decimal() : -x.stopProfitPrice.Decimal()).ToList();
                    // ToList never returns null, so an empty list is what clears the label to an
                    // empty string.
                    if (hold.LOrderDataList == null || hold.LOrderDataList.Count == 0)
                    {
                        hold.NearLOrderString = "";
                    }
                    else
                    {
                        hold.NearLOrderString = hold.LOrderDataList.FirstOrDefault().DisplayLString;
                    }
                    if (hold.POrderDataList == null || hold.POrderDataList.Count == 0)
                    {
                        hold.NearPOrderString = "";
                    }
                    else
                    {
                        hold.NearPOrderString = hold.POrderDataList.FirstOrDefault().DisplayPString;
                    }

                }
            }
            catch (System.Exception e)
            {
                // An exception stops the loop, so holdings already visited keep their new lists
                // and later ones keep their old lists.
                logException(e);

            }
        }

        /// <summary>
        /// 批量格式化买量卖量
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string MarketOrderQualityFormat(string value)
        {
            try
            {
                string result = getMarketHideData(value);
                // Zero quantities are shown as blank rather than as a zero.
                if (result.Decimal() == 0) return "";
                else return result;
            }
            catch (System.Exception e)
            {
                logException(e);
            }
            return "";
        }

        public static void SaveToXml(String filePath, Object sourceObj, Type type, String xmlRootName)
        {
            if (!string.IsNullOrWhiteSpace(filePath) && sourceObj != null)
            {
                // A null type falls back to the object's runtime type.
                type = type != null ? type : sourceObj.GetType();
                // StreamWriter overwrites any existing file at this path.
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    // LoadFromXml builds its serializer without a root override, so it expects the
                    // type's default root element name.
                    XmlSerializer xmlSerializer = string.IsNullOrWhiteSpace(xmlRootName) ? new XmlSerializer(type) :
                        new XmlSerializer(type, new XmlRootAttribute(xmlRootName));
                    xmlSerializer.Serialize(sw, sourceObj);
                }
            }
        }

        public static Object LoadFromXml(String filePath, Type type)
        {
            Object obj = null;
            // A missing file returns null rather than throwing, and callers must cast the result.
            if (File.Exists(filePath))
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(type);
                    obj = xmlSerializer.Deserialize(sr);
                }
            }
            return obj;
        }

        public static List<string> CreateStrategyGroup()
        {
            string url = "";
            // An empty language setting is treated the same as zh-CN.
            if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "")
            {
                url = getCurrentDirectory() + "\\picSet\\picDraw.txt";
            }
            else if (GlobalValues.currentLanguage == "zh-TW")
            {
                url = getCurrentDirectory() + "\\picSet\\picDraw_CNH.txt";
            }
            else
            {
                url = getCurrentDirectory() + "\\picSet\\picDraw_EN.txt";
            }
            List<string> GroupList = new List<string>();
            // FileMode.Open throws if the file is missing, and nothing here catches it.
            using (System.IO.Stream stream = new FileStream(url, FileMode.Open))
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("GB2312")))
                {
                    // Splitting only on '\n' can leave a trailing '\r' on a line, but only the
                    // text before ';' is kept.
                    string[] lines = reader.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in lines)
                    {
                        if (line.Trim().Contains("UpName"))
                        {
                            var linearray = line.Split('=');
                            var endIndex = linearray[1].IndexOf(';');

                            // For the line "UpName=Trend;x", the text after '=' is "Trend;x", and
                            // cutting at ';' gives "Trend". Duplicates are skipped, so first-seen
                            // order is kept.
                            var upgroup = linearray[1].Remove(endIndex);
                            if (!GroupList.Contains(upgroup))
                            {
                                GroupList.Add(upgroup);
                            }
                        }
                    }

                }
            }
            return GroupList;
        }


        /// <summary>
        /// Allows CJK ideographs, digits, letters and '-'. An empty string returns true.
        /// </summary>
        public static bool isLegalNumber(string str)
        {
            foreach (char item in str.ToLower().ToCharArray())
            {
                int intItem = Convert.ToInt32(item);
                if (!(IsChineseLetter(intItem) || (intItem >= 48 && intItem <= 57) || (intItem >= 97 && intItem <= 123) || (intItem >= 65 && intItem <= 90) || intItem == 45))
                {
                    return false;
                }

            }
            return true;
        }


        /// <summary>
        /// Unlike isLegalNumber, this rejects only '@', '&amp;' and '^', and rejects null.
        /// </summary>
        public static bool IsLegalNumber(string str)
        {
            if (str.IsNull())
            {
                return false;
            }
            char[] signs = "@&^".ToCharArray();
            foreach (char item in str.ToLower().ToCharArray())
            {
                if (signs.Contains(item))
                {
                    return false;
                }
            }
            return true;
        }


        protected static bool IsChineseLetter(int code)
        {
            // U+4E00 to U+9FFF is the CJK Unified Ideographs block. A single UTF-16 char cannot
            // reach supplementary-plane ideographs.
            int GBKOnFirstIndex = Convert.ToInt32("4e00", 16);
            int GBKOneLaseIndex = Convert.ToInt32("9fff", 16);
            return (code >= GBKOnFirstIndex && code <= GBKOneLaseIndex);
        }

    }
}
