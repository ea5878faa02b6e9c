/*
 * Defines string codes for exchanges (system defaults per market group, stock exchanges, and
 * exchanges in the domestic outer-futures group) and static helpers that classify a code or parse
 * one exchange line. IsFuturesCNAll combines the domestic check, which delegates to
 * GlobalFunctions.isInnerFuturesContract, with IsFuturesCNOut, which matches only the INE and
 * DLDCE values. Convert splits an '@'-delimited line and uses GlobalValues.currentLanguage to
 * choose the display name. It then uses IsFuturesCNOut to decide whether the code is the line's
 * second segment or the chosen name. Each helper logs exceptions through
 * GlobalFunctions.logException and returns a fallback instead of throwing.
 */
using System;
using System.Windows.Forms;
namespace BaseLib
{
    /// <summary>
    /// 专门放系统中的交易缩写信息
    /// </summary>
    public class ExchangeCode
    {
        #region 系统内部的常量
        /// <summary>
        /// 所有的股票默认的交易编号（交易所编号）
        /// </summary>
        public const string ZD_Stock_DEFAULT = "ZD_Stock_DEFAULT";
        /// <summary>
        /// 所有的期货默认的交易编号（交易所编号）
        /// </summary>
        public const string ZD_Futures_DEFAULT = "ZD_Futures_DEFAULT";
        /// <summary>
        /// 所有期货国内默认的交易编号（交易所编号）
        /// </summary>
        public const string ZD_FuturesCN_DEFAULT = "ZD_FuturesCN_DEFAULT";
        /// <summary>
        /// 所有国内外盘期货默认的交易编号（交易所编号）
        /// </summary>
        public const string ZD_FuturesCNOut_DEFAULT = "ZD_FuturesCNOut_DEFAULT";
        /// <summary>
        /// 所有外盘期货默认的交易编号（交易所编号）
        /// </summary>
        public const string ZD_FuturesOut_DEFAULT = "ZD_FuturesOut_DEFAULT";
        #endregion

        #region 股票交易所的编号缩写（系统交易缩写）
        /// <summary>
        /// 香港交易所交易所缩写
        /// </summary>
        public const string HKEX = "HKEX";
        /// <summary>
        /// 美国交易所交缩写
        /// </summary>
        public const string NASD = "NASD";
        /// <summary>
        /// 韩国交易所缩写
        /// </summary>
        public const string KRX  = "KRX";
        /// <summary>
        /// 新加坡交易所缩写
        /// </summary>
        public const string SGXQ  = "SGXQ";
        /// <summary>
        /// 澳大利亚交易所缩写
        /// </summary>
        public const string ASX  = "ASX";
        /// <summary>
        /// 上海交易所缩写
        /// </summary>
        public const string ChinaSH = "XSSC";
        /// <summary>
        /// 深圳交易所缩写
        /// </summary>
        public const string ChinaSZ = "XSEC";
        #endregion

        #region 国内外盘期货交易所的缩写
        /// <summary>
        /// 上海能约交易期货交易所
        /// </summary>
        public const string INE = "NY-INE";
        /// <summary>
        /// 大连商品交易所
        /// </summary>
        public const string DLDCE = "DL-DCE";
        /// <summary>
        /// 国内期货交易所
        /// </summary>
        public const string DCE = "DCE";
        #endregion

        /// <summary>
        /// 是否是国内外盘交易
        /// </summary>
        /// <param name="exchangeCode">交易所编码</param>
        /// <returns>是否内外盘</returns>
        public static bool IsFuturesCNOut(string exchangeCode)
        {
            try
            {
                // String == compares values ordinally, so a null code gives false without
                // throwing. Callers must pass the constant values, which differ from some constant
                // names (INE is "NY-INE", DLDCE is "DL-DCE").
                return (exchangeCode == INE || exchangeCode == DLDCE);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// 是否是国内期货
        /// </summary>
        /// <param name="exchangeCode">交易所编码</param>
        /// <returns>是否国内期货</returns>
        public static bool IsFuturesCN(string exchangeCode)
        {
            try
            {
                // The result depends entirely on GlobalFunctions.isInnerFuturesContract; if it
                // throws, the exception is logged and false is returned.
                return GlobalFunctions.isInnerFuturesContract(exchangeCode);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// 是否是国内期货及外盘期货
        /// </summary>
        /// <param name="exchangeCode">交易所编码</param>
        /// <returns>是否国内期货及外盘期货</returns>
        public static bool IsFuturesCNAll(string exchangeCode)
        {
            try
            {
                // Short-circuits: when the domestic check is true, IsFuturesCNOut is not
                // evaluated.
                return IsFuturesCN(exchangeCode) || IsFuturesCNOut(exchangeCode);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// 转为交易所
        /// </summary>
        /// <param name="line">为拆分的交易所</param>
        public static Bean.JiaoYiSuoInfo Convert(string line)
        {
            Bean.JiaoYiSuoInfo item = new Bean.JiaoYiSuoInfo();
            try
            {
                // A line without '@' skips parsing and reaches the fallback at the end, where code
                // and name both become the whole line.
                if (line.IndexOf("@") != -1)
                {
                    #region 解析所名转为显示的所名
                    // The language picks the segment: zh-CN takes index 0, en-US index 1, zh-TW
                    // index 2. For example, "A@B@C" under zh-TW gives name "C". Any other language
                    // leaves name unassigned here. Too few segments throw
                    // IndexOutOfRangeException, which is caught and sends the line to the
                    // fallback.
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        item.name = line.Split('@')[0];
                    }
                    else if (GlobalValues.currentLanguage == "en-US")
                    {
                        item.name = line.Split('@')[1];
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        item.name = line.Split('@')[2];
                    }
                    #endregion
                    // Segment 1 is kept as the code only for NY-INE or DL-DCE; otherwise the code
                    // is replaced by the display name. For example, "X@NY-INE@Y" under zh-CN gives
                    // name X and code NY-INE, while "X@Q@Y" gives code X. Under en-US, name and
                    // code are always the same segment.
                    item.code = line.Split('@')[1];
                    if (!IsFuturesCNOut(item.code))
                    {
                        item.code = item.name;
                    }
                    return item;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Also reached after any caught exception, including a null line (IndexOf throws), in
            // which case both fields are set to null.
            item.code = line;
            item.name = line;
            return item;
        }
    }
}
