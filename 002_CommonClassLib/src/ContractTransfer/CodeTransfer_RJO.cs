/*
 * Translates instrument codes in both directions between two forms. The ZD form is a commodity
 * code followed by yymm, by a yymm-yymm pair for codes carrying "_S", or by "3M" on LME. The upper
 * form is a per-broker product name followed by a three-letter month and a two-digit year. The
 * static constructor fills the month dictionaries, the month list and the default commodity table.
 * init clears that table, loads the one chosen by its argument and records the choice in
 * upperCode, which the two conversion methods read to pick exchange renames or to hand the request
 * to CodeTransferTemplate. Unmatched codes come back as pass-through objects rather than null. All
 * state is static, so every caller shares whatever table the last init call loaded.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using DM_Windows.DataModel;

namespace CommonClassLib.ContractTransfer
{
    /// <summary>
    /// Every member is static, and the static constructor fills the tables before any member is
    /// first used, so conversions work even if init is never called. In that case upperCode stays
    /// null, and none of the broker-specific exchange renames in the conversion methods apply; the
    /// broker-independent ones for XEurex, FCE and L-Z still do.
    /// </summary>
    public class CodeTransfer_RJO
    {
        //代码转换信息列表
        public static List<CommodityTransferInfo> commodityTransferInfoList = new List<CommodityTransferInfo>();

        //合约转换信息列表
        public static List<ContractTransferInfo> contractTransferInfoList = new List<ContractTransferInfo>();

        /// <summary>
        /// Maps a three-letter month name to its two-digit number, e.g. "JUL" to "07". It is used
        /// with the indexer when a ten-character upper contract is turned into ZD form, so an
        /// unknown or lower-case month name throws, and the call ends in the ZDException wrapper
        /// instead of a pass-through result.
        /// </summary>
        public static Dictionary<string, string> monthDict = null;
        /// <summary>
        /// The inverse of monthDict, e.g. "07" to "JUL". It is used with the indexer when the upper
        /// contract of a ZD "_S" code is built, so a month part such as "13" throws instead of
        /// falling back to the pass-through result.
        /// </summary>
        public static Dictionary<string, string> monthDict2 = null;
        /// <summary>
        /// Holds the broker code from the most recent init call, and both conversion methods read
        /// it on every call. It is null until init runs, so the default table from the static
        /// constructor is used without any broker-specific exchange rename until then.
        /// </summary>
        private static string upperCode = null;

        //特殊CODE，判断月份所在的位置
        public static string SPECIAL_SP = "6J_S,6E_S,6A_S";

        //指定预处理代码转换加载文件
        public static string CODE_MAP_FILE = "config\\PATS_CommodityMap_{0}.cfg";

        //构造函数
        static CodeTransfer_RJO()
        {
            //月份map
            monthDict = new Dictionary<string, string>();
            // Both dictionaries are filled here, before the tables are loaded, so they are
            // complete before any conversion can run. The same twelve pairs are repeated in
            // contractTransferInfoList, which serves the single-month path with a lookup that
            // returns null instead of throwing.
            monthDict.Add("JAN", "01");
            monthDict.Add("FEB", "02");
            monthDict.Add("MAR", "03");
            monthDict.Add("APR", "04");
            monthDict.Add("MAY", "05");
            monthDict.Add("JUN", "06");
            monthDict.Add("JUL", "07");
            monthDict.Add("AUG", "08");
            monthDict.Add("SEP", "09");
            monthDict.Add("OCT", "10");
            monthDict.Add("NOV", "11");
            monthDict.Add("DEC", "12");

            // Holds exactly the reverse pairs of monthDict, which keeps the two-month conversions
            // reversible: ZD "1905" becomes "MAY19", and "MAY19" becomes "1905" again.
            monthDict2 = new Dictionary<string, string>();
            monthDict2.Add("01", "JAN");
            monthDict2.Add("02", "FEB");
            monthDict2.Add("03", "MAR");
            monthDict2.Add("04", "APR");
            monthDict2.Add("05", "MAY");
            monthDict2.Add("06", "JUN");
            monthDict2.Add("07", "JUL");
            monthDict2.Add("08", "AUG");
            monthDict2.Add("09", "SEP");
            monthDict2.Add("10", "OCT");
            monthDict2.Add("11", "NOV");
            monthDict2.Add("12", "DEC");

            //初始化代码转换信息
            initCommodityTransferInfoList();

            //初始化合约转换信息
            initContractTransferInfoList();
        }

        /// <summary>
        /// 代理初始化
        /// 初始化代理专用转换表
        /// </summary>
        public static void init(string upperCd)
        {
            // Only the commodity table is cleared; the month list built by the static constructor
            // stays as it is. Each table method only appends rows, so this Clear is what stops a
            // repeated init call from leaving two copies of a table in the list.
            commodityTransferInfoList.Clear();
            // The broker code fills the {0} slot, so "FCStone" gives the relative path
            // config\PATS_CommodityMap_FCStone.cfg. Only the first branch below uses this path.
            String code_map_file = string.Format(CODE_MAP_FILE, upperCd);
            // The comparisons are exact and case-sensitive. An unrecognised code matches no
            // branch, which leaves the commodity table empty while the code is still stored in
            // upperCode. Every later conversion then falls through to its pass-through result.
            if (upperCd == "FCStone")
            {
                // The local commodity table stays empty for this broker because, while upperCode
                // is "FCStone", both conversion methods send every request to CodeTransferTemplate
                // and never read the table.
                CodeTransferTemplate.initCommuSvrSecurity(code_map_file);
            }
            else if (upperCd == "Phillip")
            {
                initCommodityTransferInfoList_Phillip();
            }
            else if (upperCd == "Sucden")
            {
                initCommodityTransferInfoList_Sucden();
            }
            else if (upperCd == "RJO")
            {
                // This reloads the table the static constructor already loaded, after the Clear
                // above. Unlike that first load, it also sets upperCode to "RJO", which turns on
                // the RJO-only exchange renames in both conversion methods.
                initCommodityTransferInfoList();
            }
            else if (upperCd == "Marex")
            {
                initCommodityTransferInfoList_Marex();
            }
            else if (upperCd == "Edfman")
            {
                initCommodityTransferInfoList_Edfman();
            }
            // This is assigned after the table load. From then on, both conversion methods use it
            // to choose delegation and exchange renames on each call.
            upperCode = upperCd;
        }

        /// <summary>
        /// Appends its rows without clearing, so it relies on init having cleared the list. No
        /// broker-specific rename in the conversion methods applies to upperCode "Sucden", and this
        /// table has no XEurex, FCE or L-Z rows. For these rows the exchange a caller passes must
        /// therefore equal the row's exchangeCode exactly, or the lookup misses.
        /// </summary>
        public static void initCommodityTransferInfoList_Sucden()
        {
            CommodityTransferInfo info = new CommodityTransferInfo();
            info = new CommodityTransferInfo();
            // Both conversion methods match a row on its product code and on exchangeCode
            // together, so this string must equal the exchange the caller passes after any rename
            // the method applies.
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PL";
            info.upperCommodityNo = "PH PLAT";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "RB";
            info.upperCommodityNo = "PH RBOB";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES";
            info.upperCommodityNo = "ES";
            // When the upper name equals the ZD code, both directions keep the same product text,
            // e.g. "ES1907" on "CME" becomes upper code "ESJUL19", and that code converts back to
            // "ES1907".
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI";
            info.upperCommodityNo = "CMX SIL";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL";
            info.upperCommodityNo = "PH CRDE";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HO";
            info.upperCommodityNo = "PH HOIL";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC";
            info.upperCommodityNo = "CMX GLD";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG";
            info.upperCommodityNo = "CMX COP";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QM";
            info.upperCommodityNo = "MIN CRUDE";
            commodityTransferInfoList.Add(info);
            
            // The CC, KC, CT, SB, DX and OJ rows in this table use "ICE_NYBOT", where the other
            // tables use "NYBOT" for the same ZD codes, so callers must pass "ICE_NYBOT" for these
            // products.
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE_NYBOT";
            info.zdCommodityNo = "CC";
            info.upperCommodityNo = "NB COCO";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE_NYBOT";
            info.zdCommodityNo = "KC";
            info.upperCommodityNo = "NB COFY";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE_NYBOT";
            info.zdCommodityNo = "CT";
            info.upperCommodityNo = "NB COTT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE_NYBOT";
            info.zdCommodityNo = "SB";
            info.upperCommodityNo = "NB SU11";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG";
            info.upperCommodityNo = "PH NG";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QG";
            info.upperCommodityNo = "MIN NATG";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A";
            info.upperCommodityNo = "AUD";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6C";
            info.upperCommodityNo = "CAN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6S";
            info.upperCommodityNo = "SWF";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E";
            info.upperCommodityNo = "6E";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J";
            info.upperCommodityNo = "JPY";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6B";
            info.upperCommodityNo = "GBP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SP";
            info.upperCommodityNo = "SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ND";
            info.upperCommodityNo = "ND";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NQ";
            info.upperCommodityNo = "NQ";
            commodityTransferInfoList.Add(info);
            
            // For the CME_CBT rows the caller must pass "CME_CBT" as the exchange. For example,
            // "ZC1912" gives upper contract "DEC19" and upper code "ZCDEC19".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC";
            info.upperCommodityNo = "ZC";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM";
            info.upperCommodityNo = "SOYMEAL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS";
            info.upperCommodityNo = "SOYBEAN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW";
            info.upperCommodityNo = "WHEAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "YM";
            info.upperCommodityNo = "DJIA5";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL";
            info.upperCommodityNo = "SOYOIL";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZR";
            info.upperCommodityNo = "ZR";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZO";
            info.upperCommodityNo = "ZO";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XC";
            info.upperCommodityNo = "MIN CORN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XK";
            info.upperCommodityNo = "MIN SBEAN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XW";
            info.upperCommodityNo = "MIN WHEAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZD";
            info.upperCommodityNo = "DJIA10";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "DD";
            info.upperCommodityNo = "DJIA25";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZT";
            info.upperCommodityNo = "2Y TN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZF";
            info.upperCommodityNo = "5Y TN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZN";
            info.upperCommodityNo = "10Y TN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZB";
            info.upperCommodityNo = "30Y TB";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE_NYBOT";
            info.zdCommodityNo = "DX";
            info.upperCommodityNo = "NB DLR";
            commodityTransferInfoList.Add(info);

            // The conversion methods reach the LME rows only through their "3M" branches, and
            // return any other LME contract unchanged. In practice these rows serve codes such as
            // "CA3M", which becomes upper code "CA3M".
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "CA";
            info.upperCommodityNo = "CA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AH";
            info.upperCommodityNo = "AH";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "PB";
            info.upperCommodityNo = "PB";
            commodityTransferInfoList.Add(info);
            
            // Among this table's LME rows, only L-ZS has an upper name that differs from its ZD
            // code, so "L-ZS3M" becomes upper "ZS3M" and back. The name-only lookups ignore the
            // exchange. getUpperCommodityNoByZDCommodityNo("ZS") finds the CME_CBT row first and
            // returns "SOYBEAN", while getZDCommodityNoByUpperCommodityNo("ZS") returns "L-ZS".
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "L-ZS";
            info.upperCommodityNo = "ZS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "NI";
            info.upperCommodityNo = "NI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "SN";
            info.upperCommodityNo = "SN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AA";
            info.upperCommodityNo = "AA";
            commodityTransferInfoList.Add(info);

            // This table files BRN under "ICE", and neither conversion method forces "IPE" for
            // this broker, so callers pass "ICE" in both directions.
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE";
            info.zdCommodityNo = "BRN";
            info.upperCommodityNo = "BRN";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LBS";
            info.upperCommodityNo = "LBS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GF";
            info.upperCommodityNo = "FD CATT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LE";
            info.upperCommodityNo = "LV CATT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HE";
            info.upperCommodityNo = "LN HOG";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6N";
            info.upperCommodityNo = "NZD";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PA";
            info.upperCommodityNo = "PH PALL";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE_NYBOT";
            info.zdCommodityNo = "OJ";
            info.upperCommodityNo = "NB FCOJ";
            commodityTransferInfoList.Add(info);
            
            // These are the only two "_S" rows in this table, so a ZD code with "_S" on any other
            // product finds no row and comes back unchanged. "ZM_S1905-1907" on "CME_CBT" gives
            // contract "MAY19JUL19" and upper code "SOYMEAL SPMAY19JUL19".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM_S";
            info.upperCommodityNo = "SOYMEAL SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW_S";
            info.upperCommodityNo = "WHEAT SP";
            commodityTransferInfoList.Add(info);
        }

        /// <summary>
        /// Appends rows without clearing, like the other tables. Several upper names here are
        /// shared by an "_S" row and a plain row under the same exchange; for example, "CMX GLD"
        /// belongs to both GC_S and GC, and GC_S comes first. Reverse lookups return the first
        /// match. getZDCodeInfoByUpperCode then strips or adds "_S" according to the contract's
        /// length, so either row order still produces the right ZD product.
        /// </summary>
        public static void initCommodityTransferInfoList_Phillip()
        {
            CommodityTransferInfo info = new CommodityTransferInfo();
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FKLI";
            info.upperCommodityNo = "KLCI";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "TFEX";
            info.zdCommodityNo = "S50";
            info.upperCommodityNo = "SET50";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "UC";
            info.upperCommodityNo = "QUSDCNH";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "CY";
            info.upperCommodityNo = "QCNYUSD";
            commodityTransferInfoList.Add(info);
            // The 6A_S, 6E_S and 6J_S rows are the products named in SPECIAL_SP, whose two months
            // are swapped on the upper side. For example, "6J_S1903-1906" on "CME" becomes "JPY
            // SP" with contract "JUN19MAR19".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A_S";
            info.upperCommodityNo = "AUD SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E_S";
            info.upperCommodityNo = "Euro FX SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J_S";
            info.upperCommodityNo = "JPY SP";
            commodityTransferInfoList.Add(info);
            // CL_S comes before CL here, and both use upper "CRUDE" under "CME", so a reverse
            // lookup of "CRUDE" always finds CL_S. With contract "JUL19" the "_S" is stripped and
            // the result is "CL1907". With "MAY19JUL19" the "_S" is kept and the result is
            // "CL_S1905-1907".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL_S";
            info.upperCommodityNo = "CRUDE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES_S";
            info.upperCommodityNo = "MINIS&P SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC_S";
            info.upperCommodityNo = "CMX GLD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG_S";
            info.upperCommodityNo = "CMX COP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI_S";
            info.upperCommodityNo = "CMX SIL SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC_S";
            info.upperCommodityNo = "CORN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL_S";
            info.upperCommodityNo = "SOYOIL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS_S";
            info.upperCommodityNo = "SOYBEAN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            // The "_S" rows for the NYBOT products use "NYBOT", the same exchange as the plain
            // rows further down, so one exchange string serves both kinds of contract.
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "DX_S";
            info.upperCommodityNo = "NB DLR";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FPOL_S";
            info.upperCommodityNo = "PALM OLEIN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PL_S";
            info.upperCommodityNo = "NYM PLA SP";
            commodityTransferInfoList.Add(info);
            // BRN_S is filed under "IPE". getUpperCodeInfoByZDCode forces "IPE" before looking it
            // up, whatever exchange was passed, and its result keeps "IPE".
            // getZDCodeInfoByUpperCode needs "IPE" passed in to find the row and then relabels its
            // result "ICE".
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "BRN_S";
            info.upperCommodityNo = "BRENT SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SFE";
            info.zdCommodityNo = "S_AP";
            info.upperCommodityNo = "SSPI200";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CC_S";
            info.upperCommodityNo = "NB COCO SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "KC_S";
            info.upperCommodityNo = "NB COFY SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CT_S";
            info.upperCommodityNo = "NB COTT SP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "SB_S";
            info.upperCommodityNo = "NB SU11 SP";
            commodityTransferInfoList.Add(info);
            // For TOCOM and SGXQ the two upper months are joined with "|", so "RSS3_S1905-1907"
            // becomes "RUBBER" with contract "MAY19|JUL19". The reverse method removes the "|"
            // from an 11-character contract before parsing. The plain RSS3 row further down shares
            // the name "RUBBER", and the reverse method adjusts the "_S" suffix for it.
            info = new CommodityTransferInfo();
            info.exchangeCode = "TOCOM";
            info.zdCommodityNo = "RSS3_S";
            info.upperCommodityNo = "RUBBER";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HE_S";
            info.upperCommodityNo = "LEAN HOG";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FPOL";
            info.upperCommodityNo = "PALM OLEIN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "CN_S";
            info.upperCommodityNo = "QXINHUA 50";
            commodityTransferInfoList.Add(info);
            // The XEurex rows are found under "XEurex", but getUpperCodeInfoByZDCode reports them
            // as "Eurex". getZDCodeInfoByUpperCode turns an incoming "Eurex" back into "XEurex"
            // before it looks them up.
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FGBM";
            info.upperCommodityNo = "BOBL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FGBL";
            info.upperCommodityNo = "BUND";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "TF";
            info.upperCommodityNo = "TSR20";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "IN";
            info.upperCommodityNo = "QNIFTY";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "CHH";
            info.upperCommodityNo = "HK CES120";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "J7";
            info.upperCommodityNo = "MINI JPY";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PL";
            info.upperCommodityNo = "NYM PLA";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "RB";
            info.upperCommodityNo = "GASOLINE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES";
            info.upperCommodityNo = "MINI S&P";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI";
            info.upperCommodityNo = "CMX SIL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL";
            info.upperCommodityNo = "CRUDE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HO";
            info.upperCommodityNo = "HEAT OIL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC";
            info.upperCommodityNo = "CMX GLD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG";
            info.upperCommodityNo = "CMX COP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QM";
            info.upperCommodityNo = "MINICRUDE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CC";
            info.upperCommodityNo = "NB COCO";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "KC";
            info.upperCommodityNo = "NB COFY";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CT";
            info.upperCommodityNo = "NB COTT";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "SB";
            info.upperCommodityNo = "NB SU11";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG";
            info.upperCommodityNo = "NATGAS";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QG";
            info.upperCommodityNo = "MININATGS";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A";
            info.upperCommodityNo = "AUD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6C";
            info.upperCommodityNo = "CAN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6S";
            info.upperCommodityNo = "SWF";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E";
            info.upperCommodityNo = "Euro FX";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J";
            info.upperCommodityNo = "JPY";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6B";
            info.upperCommodityNo = "GBP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "RMB";
            info.upperCommodityNo = "RMB";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SP";
            info.upperCommodityNo = "S&P 500";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ND";
            info.upperCommodityNo = "NASDAQ 100";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NQ";
            info.upperCommodityNo = "MINI NSDQ";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NKD";
            info.upperCommodityNo = "NKD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC";
            info.upperCommodityNo = "CORN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM";
            info.upperCommodityNo = "SOYMEAL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS";
            info.upperCommodityNo = "SOYBEAN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW";
            info.upperCommodityNo = "WHEAT";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL";
            info.upperCommodityNo = "SOYOIL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZR";
            info.upperCommodityNo = "RICE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZO";
            info.upperCommodityNo = "OATS";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XC";
            info.upperCommodityNo = "MINI CORN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XK";
            info.upperCommodityNo = "M SOYBEANS";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XW";
            info.upperCommodityNo = "MINI WHEAT";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "YM";
            info.upperCommodityNo = "DJIA5";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZD";
            info.upperCommodityNo = "DJIA10";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "DD";
            info.upperCommodityNo = "DJIA25";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZT";
            info.upperCommodityNo = "2Y TN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZF";
            info.upperCommodityNo = "5Y TN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZN";
            info.upperCommodityNo = "10Y TN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZB";
            info.upperCommodityNo = "30Y TB";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "DX";
            info.upperCommodityNo = "NB DLR";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "CA";
            info.upperCommodityNo = "CA";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AH";
            info.upperCommodityNo = "AH";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "PB";
            info.upperCommodityNo = "PB";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "L-ZS";
            info.upperCommodityNo = "ZS";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "NI";
            info.upperCommodityNo = "NI";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "SN";
            info.upperCommodityNo = "SN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AA";
            info.upperCommodityNo = "AA";
            commodityTransferInfoList.Add(info);
            // For this broker no rename touches eCBOT, so callers must pass "eCBOT" in both
            // directions. The eCBOT-to-NYBOT relabelling in getUpperCodeInfoByZDCode applies only
            // when upperCode is "RJO".
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "ZG";
            info.upperCommodityNo = "ZG";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "ZI";
            info.upperCommodityNo = "ZI";
            commodityTransferInfoList.Add(info);
            // Plain BRN, WBS and GAS are filed under "IPE" here and in the Marex table. The
            // forward method forces "IPE" for these ZD codes before the lookup and keeps it in the
            // result. The reverse method needs "IPE" passed in and then labels its result "ICE".
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "BRN";
            info.upperCommodityNo = "BRENT";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LBS";
            info.upperCommodityNo = "RL LUMBER";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GF";
            info.upperCommodityNo = "F CATTLE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LE";
            info.upperCommodityNo = "L CATTLE";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HE";
            info.upperCommodityNo = "LEAN HOG";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6N";
            info.upperCommodityNo = "NZD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6A";
            info.upperCommodityNo = "MIC AUDUSD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6E";
            info.upperCommodityNo = "MIC EURUSD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6B";
            info.upperCommodityNo = "MIC GBPUSD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PA";
            info.upperCommodityNo = "NYM PAL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "OJ";
            info.upperCommodityNo = "NB FCOJ";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "HSI";
            info.upperCommodityNo = "HK_HNGSNG";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "HHI";
            info.upperCommodityNo = "H-SHARES";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "MHI";
            info.upperCommodityNo = "MINI HNGSN";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "MCH";
            info.upperCommodityNo = "MINI HSCEI";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "CUS";
            info.upperCommodityNo = "HK_RMB";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "NK";
            info.upperCommodityNo = "QNK";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "TW";
            info.upperCommodityNo = "QTW";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "CN";
            info.upperCommodityNo = "QXINHUA 50";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FDAX";
            info.upperCommodityNo = "DAX";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FESX";
            info.upperCommodityNo = "DJEST50";
            commodityTransferInfoList.Add(info);
            // L-Z is filed under "Liffe", so a forward conversion needs "Liffe" passed in and then
            // reports "ICE_UK". In reverse, upper "FTSE100" is switched to "Liffe" for this broker
            // from any incoming exchange except "Eurex", so an "ICE_UK" label also finds this row.
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "L-Z";
            info.upperCommodityNo = "FTSE100";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "TOCOM";
            info.zdCommodityNo = "RSS3";
            info.upperCommodityNo = "RUBBER";
            commodityTransferInfoList.Add(info);
            // X-C and X-W are filed under "Liffe" with upper "COCOA" and "SUGAR". For this broker,
            // a forward conversion relabels them "IPE" after the lookup. A reverse conversion
            // given "IPE" and one of these names switches back to "Liffe" before the lookup.
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "X-C";
            info.upperCommodityNo = "COCOA";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "X-W";
            info.upperCommodityNo = "SUGAR";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "C-YG";
            info.upperCommodityNo = "MINIGOLD";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "C-YI";
            info.upperCommodityNo = "MINISILVER";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "JB";
            info.upperCommodityNo = "QMINIJB";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "WBS";
            info.upperCommodityNo = "WTI";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "GAS";
            info.upperCommodityNo = "GASOIL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FCPO";
            info.upperCommodityNo = "PALM FCPO";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6M";
            info.upperCommodityNo = "MXP";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ED";
            info.upperCommodityNo = "GLBX EURO";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI_S";
            info.upperCommodityNo = "CMX SIL SP";
            commodityTransferInfoList.Add(info);
            // FCE is filed under "ENXT_PAR", and the forward method forces that exchange for FCE
            // whatever was passed. The reverse method needs "ENXT_PAR" passed in to find the row,
            // and its result is then labelled "Liffe".
            info = new CommodityTransferInfo();
            info.exchangeCode = "ENXT_PAR";
            info.zdCommodityNo = "FCE";
            info.upperCommodityNo = "VF-CAC40";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "FEF";
            info.upperCommodityNo = "IRON ORE";
            commodityTransferInfoList.Add(info);
            // ZM_S comes after ZM, and both use upper "SOYMEAL", so a reverse lookup finds ZM. A
            // ten-character contract then gets "_S" appended, so "MAY19JUL19" gives
            // "ZM_S1905-1907", while "JUL19" gives "ZM1907".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM_S";
            info.upperCommodityNo = "SOYMEAL";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW_S";
            info.upperCommodityNo = "WHEAT";
            commodityTransferInfoList.Add(info);
            // FCPO_S shares "PALM FCPO" with the earlier plain FCPO row, so reverse lookups land
            // on FCPO and add "_S" only for two-month contracts.
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FCPO_S";
            info.upperCommodityNo = "PALM FCPO";
            commodityTransferInfoList.Add(info);
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG_S";
            info.upperCommodityNo = "NATGAS";
            commodityTransferInfoList.Add(info);
        }

        /// <summary>
        /// Most "_S" rows here have upper names that differ from their plain rows, e.g. "COM GC SP"
        /// against "COM GC", so reverse lookups usually find the intended row directly. The WBS,
        /// GAS and BRN rows sit under "IPE", and the conversion methods treat them for upperCode
        /// "Marex" the same way as for "Phillip": the forward method forces "IPE", and the reverse
        /// result is relabelled "ICE".
        /// </summary>
        public static void initCommodityTransferInfoList_Marex()
        {
            CommodityTransferInfo info = new CommodityTransferInfo();
            info = new CommodityTransferInfo();
            // These XEurex rows go through the broker-independent Eurex/XEurex renaming, so
            // callers see "Eurex" on the upper side, with names such as "X BOBL".
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FGBM";
            info.upperCommodityNo = "X BOBL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FGBL";
            info.upperCommodityNo = "X BUND";
            commodityTransferInfoList.Add(info);

            // No rename touches NYBOT for this broker, so the NYBOT rows are found only when the
            // caller passes "NYBOT".
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "OJ";
            info.upperCommodityNo = "NB FCOJ";
            commodityTransferInfoList.Add(info);

            // These LME rows match the other tables. Like them, they are used only for "3M"
            // contracts and by the name-only lookups.
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "CA";
            info.upperCommodityNo = "CA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AH";
            info.upperCommodityNo = "AH";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "PB";
            info.upperCommodityNo = "PB";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "L-ZS";
            info.upperCommodityNo = "ZS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "NI";
            info.upperCommodityNo = "NI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "SN";
            info.upperCommodityNo = "SN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AA";
            info.upperCommodityNo = "AA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PL";
            info.upperCommodityNo = "PLATINUM";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "RB";
            info.upperCommodityNo = "PHY RBOB";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES";
            info.upperCommodityNo = "MINI S&P";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI";
            info.upperCommodityNo = "COM SI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL";
            info.upperCommodityNo = "PHY CRUDE";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HO";
            info.upperCommodityNo = "PHY HEAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC";
            info.upperCommodityNo = "COM GC";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG";
            info.upperCommodityNo = "COM HG";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QM";
            info.upperCommodityNo = "emin Crude";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG";
            info.upperCommodityNo = "PHY NGAS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QG";
            info.upperCommodityNo = "emin NatG";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A";
            info.upperCommodityNo = "Au. Dollar";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6C";
            info.upperCommodityNo = "Cd. Dollar";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6S";
            info.upperCommodityNo = "SWEDISH";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E";
            info.upperCommodityNo = "Euro FX";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J";
            info.upperCommodityNo = "J-Yen";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6B";
            info.upperCommodityNo = "Br. Pound";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SP";
            info.upperCommodityNo = "S&P 500";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ND";
            info.upperCommodityNo = "NASDAQ 100";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NQ";
            info.upperCommodityNo = "MINI NSDQ";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NKD";
            info.upperCommodityNo = "Nikkei $";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC";
            info.upperCommodityNo = "CORN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM";
            info.upperCommodityNo = "SOYMEAL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS";
            info.upperCommodityNo = "SOYBEAN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW";
            info.upperCommodityNo = "WHEAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "YM";
            info.upperCommodityNo = "MINIDOW";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL";
            info.upperCommodityNo = "SOYOIL";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZR";
            info.upperCommodityNo = "RICE";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZO";
            info.upperCommodityNo = "OATS";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XC";
            info.upperCommodityNo = "MiniCorn";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XK";
            info.upperCommodityNo = "MiniSBean";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XW";
            info.upperCommodityNo = "MiniWht";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZD";
            info.upperCommodityNo = "DJIND";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "DD";
            info.upperCommodityNo = "BIG DOW";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZT";
            info.upperCommodityNo = "2Y TN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZF";
            info.upperCommodityNo = "5Y TN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZN";
            info.upperCommodityNo = "10Y TN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZB";
            info.upperCommodityNo = "30Y TB";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LBS";
            info.upperCommodityNo = "LUMBER";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GF";
            info.upperCommodityNo = "FEEDER CAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LE";
            info.upperCommodityNo = "LIVE CATTL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HE";
            info.upperCommodityNo = "LEAN HOGS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6A";
            info.upperCommodityNo = "MIC AUD/US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6E";
            info.upperCommodityNo = "MIC EU/US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6B";
            info.upperCommodityNo = "MIC GB/US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PA";
            info.upperCommodityNo = "PALLADIUM";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CC";
            info.upperCommodityNo = "NB COCOA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "KC";
            info.upperCommodityNo = "NB COFFEE";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CT";
            info.upperCommodityNo = "NB COTTON";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "SB";
            info.upperCommodityNo = "NB SUGAR11";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "DX";
            info.upperCommodityNo = "NB US$IDX";
            commodityTransferInfoList.Add(info);

            // WBS is filed under "IPE". The forward method forces that exchange for WBS, BRN and
            // GAS when upperCode is "Marex", so the caller's exchange does not need to match.
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "WBS";
            info.upperCommodityNo = "WTILS OIL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "GAS";
            info.upperCommodityNo = "GASOIL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "IPE";
            info.zdCommodityNo = "BRN";
            info.upperCommodityNo = "BRENT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FDAX";
            info.upperCommodityNo = "X FDAX";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FESX";
            info.upperCommodityNo = "XEUROSTOXX";
            commodityTransferInfoList.Add(info);
            
            // Unlike with "RJO" and "Phillip", upper "FTSE100" gets no exchange switch for this
            // broker, so a reverse conversion must be given "Liffe" to find L-Z. A forward
            // conversion still reports "ICE_UK".
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "L-Z";
            info.upperCommodityNo = "FTSE100";
            commodityTransferInfoList.Add(info);
            
            // For this broker no COCOA/SUGAR relabelling applies, so X-W keeps "Liffe" in both
            // directions.
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "X-W";
            info.upperCommodityNo = "SUGAR";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "ENXT_PAR";
            info.zdCommodityNo = "FCE";
            info.upperCommodityNo = "VF-CAC40";
            commodityTransferInfoList.Add(info);

            // GC_S has its own upper name here, so a reverse lookup of "COM GC SP" finds it
            // directly. A ten-character contract keeps the "_S", and a single-month contract would
            // drop it.
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC_S";
            info.upperCommodityNo = "COM GC SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI_S";
            info.upperCommodityNo = "COM SI SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG_S";
            info.upperCommodityNo = "COM HG SP";
            commodityTransferInfoList.Add(info);
            
            // 6J_S is in SPECIAL_SP. Reverse conversion of "CME YEN SP" with "JUN19MAR19" on "CME"
            // reads the second month first and yields "6J_S1903-1906".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J_S";
            info.upperCommodityNo = "CME YEN SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL_S";
            info.upperCommodityNo = "PHY CRUDES";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL_S";
            info.upperCommodityNo = "SOYOIL SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS_S";
            info.upperCommodityNo = "SOYBEAN SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CC_S";
            info.upperCommodityNo = "NB COCOA S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "KC_S";
            info.upperCommodityNo = "NB COFFE S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CT_S";
            info.upperCommodityNo = "NB COTON S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "SB_S";
            info.upperCommodityNo = "NB SUG11 S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES_S";
            info.upperCommodityNo = "MINI S&P S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM_S";
            info.upperCommodityNo = "SOYMEAL SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "DX_S";
            info.upperCommodityNo = "NB US$INXS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E_S";
            info.upperCommodityNo = "CME E FX S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC_S";
            info.upperCommodityNo = "CORN SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A_S";
            info.upperCommodityNo = "CME AUS SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW_S";
            info.upperCommodityNo = "WHEAT SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG_S";
            info.upperCommodityNo = "PHY NGAS S";
            commodityTransferInfoList.Add(info);
        }

        /// <summary>
        /// Every row here is LME: fourteen rows, each with an upper name equal to its ZD code
        /// except L-ZS/ZS. LME contracts other than "3M" pass through unchanged, so with this table
        /// only "3M" codes and the name-only lookups are translated.
        /// </summary>
        public static void initCommodityTransferInfoList_Edfman()
        {
            CommodityTransferInfo info = new CommodityTransferInfo();
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "CA";
            info.upperCommodityNo = "CA";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AH";
            info.upperCommodityNo = "AH";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "PB";
            info.upperCommodityNo = "PB";
            commodityTransferInfoList.Add(info);

            // This is the only row here whose names differ, so "L-ZS3M" becomes upper "ZS3M", and
            // "ZS" with "3M" on LME gives "L-ZS3M".
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "L-ZS";
            info.upperCommodityNo = "ZS";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "NI";
            info.upperCommodityNo = "NI";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "SN";
            info.upperCommodityNo = "SN";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AA";
            info.upperCommodityNo = "AA";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "CO";
            info.upperCommodityNo = "CO";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "FM";
            info.upperCommodityNo = "FM";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "MA";
            info.upperCommodityNo = "MA";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "MC";
            info.upperCommodityNo = "MC";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "MO";
            info.upperCommodityNo = "MO";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "MZ";
            info.upperCommodityNo = "MZ";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "NA";
            info.upperCommodityNo = "NA";
            commodityTransferInfoList.Add(info);
        }

        /// <summary>
        /// This is the default table: the static constructor loads it, and init("RJO") loads it
        /// again. Its eCBOT rows (eGOLD, MINIGOLD, eSILVER, MINISILVER), its Liffe rows and L-Z all
        /// depend on the RJO-only exchange renames in both conversion methods, which run only once
        /// upperCode is "RJO".
        /// </summary>
        public static void initCommodityTransferInfoList()
        {
            CommodityTransferInfo info = new CommodityTransferInfo();
            info = new CommodityTransferInfo();
            // BRN_S is filed under "ICE", and no "IPE" forcing applies to this broker, so callers
            // pass "ICE" for it in both directions.
            info.exchangeCode = "ICE";
            info.zdCommodityNo = "BRN_S";
            info.upperCommodityNo = "BRENT SP";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "SFE";
            info.zdCommodityNo = "S_AP";
            info.upperCommodityNo = "SP200";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PL_S";
            info.upperCommodityNo = "PLATIN SP";
            commodityTransferInfoList.Add(info);

            // RSS3_S is a TOCOM row, so its upper contract is joined with "|". For example,
            // "RSS3_S1905-1907" gives "RUBBER_SP" with contract "MAY19|JUL19".
            info = new CommodityTransferInfo();
            info.exchangeCode = "TOCOM";
            info.zdCommodityNo = "RSS3_S";
            info.upperCommodityNo = "RUBBER_SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HE_S";
            info.upperCommodityNo = "LEANHOG SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FPOL";
            info.upperCommodityNo = "FPOL F";
            commodityTransferInfoList.Add(info);
            
            // The XEurex rows are reported as "Eurex". Because that check comes first in the
            // renaming chain, none of the RJO renames run for them.
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FGBM";
            info.upperCommodityNo = "BOBL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FGBL";
            info.upperCommodityNo = "BUND";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "IN";
            info.upperCommodityNo = "QNIFTY";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "OJ";
            info.upperCommodityNo = "FC OJ";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "J7";
            info.upperCommodityNo = "MINI J-YEN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PL";
            info.upperCommodityNo = "PYS PLATIN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "RB";
            info.upperCommodityNo = "PYS RBOB";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES";
            info.upperCommodityNo = "MINI S&P";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI";
            info.upperCommodityNo = "CMX SILVER";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL";
            info.upperCommodityNo = "PYS CRUDE";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HO";
            info.upperCommodityNo = "PYS HEAT O";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC";
            info.upperCommodityNo = "COMEX GOLD";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG";
            info.upperCommodityNo = "COMEX COPP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QM";
            info.upperCommodityNo = "miNY CRUDE";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CC";
            info.upperCommodityNo = "COCOA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "KC";
            info.upperCommodityNo = "COFFEE";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CT";
            info.upperCommodityNo = "COTTON";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "SB";
            info.upperCommodityNo = "SUGAR11";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG";
            info.upperCommodityNo = "PYS NATGAS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "QG";
            info.upperCommodityNo = "miNY NTGAS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A";
            info.upperCommodityNo = "Au. Dollar";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6C";
            info.upperCommodityNo = "Cd. Dollar";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6S";
            info.upperCommodityNo = "Sw. Franc";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E";
            info.upperCommodityNo = "Euro FX";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J";
            info.upperCommodityNo = "J-Yen";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6B";
            info.upperCommodityNo = "Br. Pound";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "RMB";
            info.upperCommodityNo = "RENMINBI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SP";
            info.upperCommodityNo = "S&P 500";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ND";
            info.upperCommodityNo = "NASDAQ 100";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NQ";
            info.upperCommodityNo = "MINI NSDQ";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NKD";
            info.upperCommodityNo = "NIKKEI US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC";
            info.upperCommodityNo = "CORN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM";
            info.upperCommodityNo = "SOYAMEAL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS";
            info.upperCommodityNo = "SOYABEAN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW";
            info.upperCommodityNo = "WHEAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "YM";
            info.upperCommodityNo = "MINIDOW";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL";
            info.upperCommodityNo = "SOYAOIL";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZR";
            info.upperCommodityNo = "RICE";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZO";
            info.upperCommodityNo = "OATS";
            commodityTransferInfoList.Add(info);

            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XC";
            info.upperCommodityNo = "MINI CORN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XK";
            info.upperCommodityNo = "MINI BEAN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "XW";
            info.upperCommodityNo = "MINI WHEAT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZD";
            info.upperCommodityNo = "DJIND";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "DD";
            info.upperCommodityNo = "DOW $25";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZT";
            info.upperCommodityNo = "TNOTE2";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZF";
            info.upperCommodityNo = "TNOTE5";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZN";
            info.upperCommodityNo = "TNOTE10";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZB";
            info.upperCommodityNo = "TBOND";
            commodityTransferInfoList.Add(info);
            
            // DX and DX_S both use upper "US $ INDEX" under "NYBOT", and DX comes first. A reverse
            // lookup therefore finds DX, and "_S" is appended only for a ten-character contract.
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "DX";
            info.upperCommodityNo = "US $ INDEX";
            commodityTransferInfoList.Add(info);
            
            // These LME rows serve only "3M" contracts in the conversion methods. Any other LME
            // date passes through with an empty upperCommodityNo.
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "CA";
            info.upperCommodityNo = "CA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AH";
            info.upperCommodityNo = "AH";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "PB";
            info.upperCommodityNo = "PB";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "L-ZS";
            info.upperCommodityNo = "ZS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "NI";
            info.upperCommodityNo = "NI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "SN";
            info.upperCommodityNo = "SN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "LME";
            info.zdCommodityNo = "AA";
            info.upperCommodityNo = "AA";
            commodityTransferInfoList.Add(info);
            
            // The forward method reports eCBOT rows as "NYBOT". The reverse method, given "NYBOT"
            // and one of these upper names, switches back to "eCBOT" before the lookup. For
            // example, "ZG1912" on "eCBOT" gives upper code "eGOLDDEC19" on "NYBOT", and that
            // converts back to "ZG1912".
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "ZG";
            info.upperCommodityNo = "eGOLD";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "C-YG";
            info.upperCommodityNo = "MINIGOLD";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "ZI";
            info.upperCommodityNo = "eSILVER";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "eCBOT";
            info.zdCommodityNo = "C-YI";
            info.upperCommodityNo = "MINISILVER";
            commodityTransferInfoList.Add(info);
            
            // BRN, WBS and GAS are filed under "ICE" here. For this broker there is no "IPE"
            // forcing, and the final "ICE" relabelling in getZDCodeInfoByUpperCode is limited to
            // "Phillip" and "Marex", so "ICE" passes straight through both directions.
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE";
            info.zdCommodityNo = "BRN";
            info.upperCommodityNo = "BRENT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LBS";
            info.upperCommodityNo = "LUMBER";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GF";
            info.upperCommodityNo = "FEED CATTL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "LE";
            info.upperCommodityNo = "LIVE CATTL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HE";
            info.upperCommodityNo = "LEAN HOGS";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6N";
            info.upperCommodityNo = "NZ Dollar";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6A";
            info.upperCommodityNo = "MIC AUD/US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6E";
            info.upperCommodityNo = "MIC EU/US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "M6B";
            info.upperCommodityNo = "MIC GBP/US";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "PA";
            info.upperCommodityNo = "PYS PALLAD";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "AH";
            info.upperCommodityNo = "";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "CU";
            info.upperCommodityNo = "";
            commodityTransferInfoList.Add(info);
            
            // HSI maps to itself, so "HSI1907" on "HKEX" becomes upper code "HSIJUL19", and that
            // converts back to "HSI1907".
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "HSI";
            info.upperCommodityNo = "HSI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "HHI";
            info.upperCommodityNo = "H-SHARES";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "MHI";
            info.upperCommodityNo = "MIN-HSI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "HKEX";
            info.zdCommodityNo = "MCH";
            info.upperCommodityNo = "MIN-HHI";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "CN";
            info.upperCommodityNo = "QCN";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "NK";
            info.upperCommodityNo = "QNK";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "TW";
            info.upperCommodityNo = "QTW";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FDAX";
            info.upperCommodityNo = "DAX";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "XEurex";
            info.zdCommodityNo = "FESX";
            info.upperCommodityNo = "DJEST50";
            commodityTransferInfoList.Add(info);
            
            // In reverse, "FTSE100" is switched to "Liffe" from any incoming exchange except
            // "Eurex", so this row is found even when the caller passes "ICE_UK", the label the
            // forward method gives it.
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "L-Z";
            info.upperCommodityNo = "FTSE100";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "TOCOM";
            info.zdCommodityNo = "RSS3";
            info.upperCommodityNo = "RUBBER";
            commodityTransferInfoList.Add(info);
            
            // X-C, X-T and X-W are filed under "Liffe". Their upper names are in the RJO list
            // tested after the lookup, so the forward method reports them as "ICE", and the
            // reverse method, given "ICE", switches back to "Liffe" before the lookup.
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "X-C";
            info.upperCommodityNo = "LF COCOA";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "X-T";
            info.upperCommodityNo = "LIF WHT";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "Liffe";
            info.zdCommodityNo = "X-W";
            info.upperCommodityNo = "SUGAR";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE";
            info.zdCommodityNo = "WBS";
            info.upperCommodityNo = "WTILS OIL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "ICE";
            info.zdCommodityNo = "GAS";
            info.upperCommodityNo = "GASOIL";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "JB";
            info.upperCommodityNo = "QMINIJB";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FCPO";
            info.upperCommodityNo = "CPO";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6M";
            info.upperCommodityNo = "MXP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ED";
            info.upperCommodityNo = "GLBX EURO";
            commodityTransferInfoList.Add(info);
            
            // GC_S has its own upper name here, so a reverse lookup of "CMX GOLD S" finds it
            // directly. A ten-character contract keeps the "_S", and "JUL19" drops it to give
            // "GC1907".
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "GC_S";
            info.upperCommodityNo = "CMX GOLD S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "SI_S";
            info.upperCommodityNo = "CMX SILV S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "HG_S";
            info.upperCommodityNo = "CMX COP S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6J_S";
            info.upperCommodityNo = "J YEN SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "CL_S";
            info.upperCommodityNo = "P CRUDE SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZL_S";
            info.upperCommodityNo = "SOYAOIL SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZS_S";
            info.upperCommodityNo = "SOYBEAN SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CC_S";
            info.upperCommodityNo = "COCOA SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "KC_S";
            info.upperCommodityNo = "COFFEE SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "CT_S";
            info.upperCommodityNo = "COTTON SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "SB_S";
            info.upperCommodityNo = "SUGAR11 SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "ES_S";
            info.upperCommodityNo = "MINI S&P S";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZM_S";
            info.upperCommodityNo = "SOYMEAL SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "NYBOT";
            info.zdCommodityNo = "DX_S";
            info.upperCommodityNo = "US $ INDEX";
            commodityTransferInfoList.Add(info);
            
            // 6E_S is in SPECIAL_SP, so "EURO FX SP" with "JUN19MAR19" on "CME" reverses to
            // "6E_S1903-1906", and that converts forward to the same upper contract.
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6E_S";
            info.upperCommodityNo = "EURO FX SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZC_S";
            info.upperCommodityNo = "CORN SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "6A_S";
            info.upperCommodityNo = "AU $ SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "TIO";
            info.upperCommodityNo = "TSI Iron";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "ENXT_PAR";
            info.zdCommodityNo = "FCE";
            info.upperCommodityNo = "VF-CAC40";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME_CBT";
            info.zdCommodityNo = "ZW_S";
            info.upperCommodityNo = "WHEAT SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "BMD";
            info.zdCommodityNo = "FCPO_S";
            info.upperCommodityNo = "CPO SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "CME";
            info.zdCommodityNo = "NG_S";
            info.upperCommodityNo = "P N-GAS SP";
            commodityTransferInfoList.Add(info);
            
            info = new CommodityTransferInfo();
            info.exchangeCode = "SGXQ";
            info.zdCommodityNo = "CN_S";
            info.upperCommodityNo = "QCN SP";
            commodityTransferInfoList.Add(info);
        }

        /// <summary>
        /// 获取合约转换信息，ZD体系
        /// </summary>
        public static void initContractTransferInfoList()
        {
            // The month list for single-month contracts, pairing each two-digit ZD month with its
            // three-letter upper name. It is built once by the static constructor and never
            // cleared by init, so every broker uses it. A lookup of an unknown month returns null,
            // and the conversion methods turn that into a pass-through result.
            ContractTransferInfo info = new ContractTransferInfo();
            info.zdContractNo = "01";
            info.upperContractNo = "JAN";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "02";
            info.upperContractNo = "FEB";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "03";
            info.upperContractNo = "MAR";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "04";
            info.upperContractNo = "APR";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "05";
            info.upperContractNo = "MAY";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "06";
            info.upperContractNo = "JUN";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "07";
            info.upperContractNo = "JUL";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "08";
            info.upperContractNo = "AUG";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "09";
            info.upperContractNo = "SEP";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "10";
            info.upperContractNo = "OCT";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "11";
            info.upperContractNo = "NOV";
            contractTransferInfoList.Add(info);
            info = new ContractTransferInfo();
            info.zdContractNo = "12";
            info.upperContractNo = "DEC";
            contractTransferInfoList.Add(info);
        }

        /// <summary>
        /// 根据商品中文简称返回商品代码
        /// </summary>
        /// <param name="zdCommondityNo"></param>
        /// <returns></returns>
        public static string getUpperCommodityNoByZDCommodityNo(string zdCommondityNo)
        {
            // Returns the upper name of the first row whose ZD code matches, regardless of
            // exchange, so when a ZD code appears under two exchanges the earlier row wins. Null
            // or empty input and an unknown code all give an empty string, never null.
            try
            {
                string result = "";
                if (zdCommondityNo != null && zdCommondityNo != "")
                {
                    // The match is exact and case-sensitive. With the default table, "ZG" gives
                    // "eGOLD", while "zg" gives an empty string.
                    CommodityTransferInfo Info = commodityTransferInfoList.FirstOrDefault(p => p.zdCommodityNo == zdCommondityNo);
                    if (Info != null)
                    {
                        result = Info.upperCommodityNo;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception is rethrown as ZDException at SYSTEMERROR level, so callers see
                // that type rather than the original one.
                throw new ZDException(e, "CommonClassLib", "CommodityTransferInfo_RJO", "getUpperCommodityNoByZDCommodityNo", LogLevel.SYSTEMERROR);
            }
        }

        /// <summary>
        /// 根据商品代码返回商品中文简称
        /// </summary>
        /// <param name="upperCommondityNo"></param>
        /// <returns></returns>
        public static string getZDCommodityNoByUpperCommodityNo(string upperCommondityNo)
        {
            // This reverses the method above and also ignores the exchange. When several rows
            // share an upper name, the first row's ZD code is returned. With the Phillip table
            // loaded, "CMX GLD" gives "GC_S" rather than "GC".
            try
            {
                string result = "";
                if (upperCommondityNo != null && upperCommondityNo != "")
                {
                    CommodityTransferInfo Info = commodityTransferInfoList.FirstOrDefault(p => p.upperCommodityNo == upperCommondityNo);
                    if (Info != null)
                    {
                        result = Info.zdCommodityNo;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "CommodityTransferInfo_RJO", "getZDCommodityNoByUpperCommodityNo", LogLevel.SYSTEMERROR);
            }
        }

        /// <summary>
        /// 根据合约大写简称返回合约ZD简称
        /// </summary>
        /// <param name="upperContractNo"></param>
        /// <returns></returns>
        public static string getZDContractNoByUpperContractNo(string upperContractNo)
        {
            // Turns a three-letter month name into its two-digit number through the month list,
            // e.g. "JUL" to "07". The match is case-sensitive, so "Jul" or a full month name gives
            // an empty string, as do null and empty input.
            try
            {
                string result = "";
                if (upperContractNo != null && upperContractNo != "")
                {
                    ContractTransferInfo Info = contractTransferInfoList.FirstOrDefault(p => p.upperContractNo == upperContractNo);
                    if (Info != null)
                    {
                        result = Info.zdContractNo;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "CommodityTransferInfo_RJO", "getZDContractNoByUpperContractNo", LogLevel.SYSTEMERROR);
            }
        }


        /// <summary>
        /// 根据合约ZD简称返回大写简称
        /// </summary>
        /// <param name="zdContractNo"></param>
        /// <returns></returns>
        public static string getUpperContractNoByZDContractNo(string zdContractNo)
        {
            // Turns "07" into "JUL". The input must be exactly the two-digit form with its leading
            // zero, so "7" gives an empty string.
            try
            {
                string result = "";
                if (zdContractNo != null && zdContractNo != "")
                {
                    ContractTransferInfo Info = contractTransferInfoList.FirstOrDefault(p => p.zdContractNo == zdContractNo);
                    if (Info != null)
                    {
                        result = Info.upperContractNo;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "CommodityTransferInfo_RJO", "getUpperContractNoByZDContractNo", LogLevel.SYSTEMERROR);
            }
        }

        /// <summary>
        /// 将ZD CODE转换为大写CODE
        /// </summary>
        /// <param name="zdCode"></param>
        /// <param name="exchangeCode"></param>
        /// <returns></returns>
        public static CodeTransferInfo getUpperCodeInfoByZDCode(string zdCode, string exchangeCode)
        {
            // This check sits outside the try block, so exceptions from CodeTransferTemplate reach
            // the caller unwrapped. The local tables, which init left empty for this broker, are
            // never read.
            if (upperCode == "FCStone")
            {
                CodeBean bean = CodeTransferTemplate.getUpperCodeInfoByZDCode(zdCode, exchangeCode);
                // Only exchangeCode, upperCommodityNo and upperContractNo are filled from the
                // bean. upperCode and the zd fields are not set here, unlike the results built
                // below.
                return new CodeTransferInfo() { exchangeCode = bean.upperExchg, upperCommodityNo = bean.upperProduct, upperContractNo = bean.upperContractDate };
            }
            try
            {
                CodeTransferInfo result = null;

                // LME is handled entirely in this block, which returns early. Only codes ending in
                // "3M" are translated, and everything else comes back unchanged. A null zdCode
                // here throws inside the try and surfaces as ZDException.
                if (exchangeCode == "LME")
                {
                    if (zdCode.EndsWith("3M"))
                    {
                        // The product part is the code minus its last two characters, looked up
                        // under LME. For example, "L-ZS3M" searches for "L-ZS" and finds upper
                        // "ZS".
                        CommodityTransferInfo CommodityInfo = commodityTransferInfoList.FirstOrDefault(p => p.zdCommodityNo == zdCode.Substring(0, zdCode.Length - 2) && p.exchangeCode == exchangeCode);
                        if (CommodityInfo != null)
                        {
                            result = new CodeTransferInfo();
                            if (exchangeCode != null && exchangeCode != "")
                                result.exchangeCode = exchangeCode;
                            else
                                result.exchangeCode = CommodityInfo.exchangeCode;
                            result.upperCommodityNo = CommodityInfo.upperCommodityNo;
                            // The upper contract is always "3M", so "CA3M" yields upper code
                            // "CA3M" and "L-ZS3M" yields "ZS3M".
                            result.upperContractNo = "3M";
                            result.upperCode = result.upperCommodityNo + result.upperContractNo;
                            result.zdCode = zdCode;
                            result.zdCommodityNo = CommodityInfo.zdCommodityNo;
                            // zdContractNo holds the code's last two characters, which are "3M" on
                            // this path, and zdCommodityNo holds the matched row's ZD code.
                            result.zdContractNo = zdCode.Substring(zdCode.Length - 2, 2);
                        }
                    }
                    // Pass-through for any other LME date or an unknown product. Both commodity
                    // fields are empty, and both contract fields and both codes hold the whole
                    // input, e.g. "CA1907" becomes upper code "CA1907".
                    if (result == null)
                    {
                        result = new CodeTransferInfo();
                        result.exchangeCode = exchangeCode;
                        result.upperCommodityNo = "";
                        result.upperContractNo = zdCode;
                        result.upperCode = zdCode;
                        result.zdCommodityNo = "";
                        result.zdContractNo = zdCode;
                        result.zdCode = zdCode;
                    }
                    return result;
                }

                // Codes need at least five characters, so the product left after removing the yymm
                // is never empty. Shorter, null or empty codes skip straight to the pass-through
                // result.
                if (zdCode != null && zdCode != "" && zdCode.Length > 4)
                {
                    CommodityTransferInfo CommodityInfo = null;
                    // Marks the two-month path, so that the result is built from two yymm parts
                    // rather than from a single lookup in the month list.
                    bool isSpecialSP = false;
                    //FIX SP
                    if (zdCode.IndexOf("_S") > 0)
                    {
                        // A code whose first "_S" is not at the start takes this path and is read
                        // as product plus a nine-character "yymm-yymm" tail. "ZM_S1905-1907"
                        // splits into product "ZM_S" and contract "1905-1907", so the "_S" stays
                        // in the product used for the lookup.
                        string zdCommondityNo = zdCode.Substring(0, zdCode.Length - 9);
                        if (upperCode == "Phillip")
                        {
                            // For this broker the BRN_S row is filed under "IPE", so the exchange
                            // is forced to "IPE" before the lookup, and the result keeps that
                            // label. IndexOf tests whether the product text occurs anywhere inside
                            // "BRN_S", not whether it equals "BRN_S".
                            if ("BRN_S".IndexOf(zdCommondityNo) > -1)
                            {
                                exchangeCode = "IPE";
                            }
                        }
                        // The row must match both the ZD product and the exchange. With no match,
                        // result stays null and the pass-through result is returned.
                        CommodityInfo = commodityTransferInfoList.FirstOrDefault(p => p.zdCommodityNo == zdCommondityNo && p.exchangeCode == exchangeCode);
                        isSpecialSP = true;
                    }
                    else
                    {
                        // Single-month path: the last four characters are yymm and everything
                        // before them is the product, so "CL1907" gives "CL" and "1907".
                        string zdCommondityNo = zdCode.Substring(0, zdCode.Length - 4);
                        if (upperCode == "Phillip" || upperCode == "Marex")
                        {
                            // Both of these brokers file WBS, BRN and GAS under "IPE", so the
                            // exchange is forced to "IPE" for the lookup and stays "IPE" in the
                            // result.
                            if ("WBS,BRN,GAS".IndexOf(zdCommondityNo) > -1)
                            {
                                exchangeCode = "IPE";
                            }
                        }
                        // The tables that list FCE file it under "ENXT_PAR", so that exchange is
                        // forced for FCE whatever the broker. As with the other tests here,
                        // IndexOf checks for containment in the literal, not equality.
                        if ("FCE".IndexOf(zdCommondityNo) > -1)
                        {
                            exchangeCode = "ENXT_PAR";
                        }
                        // The lookup uses the exchange name stored in the tables. The renames just
                        // below only change the label written into the result, which is why they
                        // come after the lookup.
                        CommodityInfo = commodityTransferInfoList.FirstOrDefault(p => p.zdCommodityNo == zdCommondityNo && p.exchangeCode == exchangeCode);
                        // XEurex is tested first in this chain, so for that exchange none of the
                        // broker-specific relabelling runs, and the result reports "Eurex".
                        if (exchangeCode == "XEurex")
                        {
                            exchangeCode = "Eurex";
                        }
                        else if (upperCode == "RJO")
                        {
                            // With "RJO", eCBOT rows are reported as "NYBOT". For example,
                            // "ZG1912" gives exchange "NYBOT" and upper code "eGOLDDEC19".
                            if (exchangeCode == "eCBOT")
                            {
                                exchangeCode = "NYBOT";
                            }
                            else if (exchangeCode == "Liffe")
                            {
                                // Liffe rows whose upper name appears in this list are reported as
                                // "ICE". In the default table that covers "LF COCOA", "LIF WHT"
                                // and "SUGAR". L-Z ("FTSE100") keeps "Liffe" here and is
                                // relabelled "ICE_UK" further down.
                                if (CommodityInfo != null && "LF COCOA,LIF WHT,SUGAR,ROBUSTA10T".IndexOf(CommodityInfo.upperCommodityNo) > -1)
                                {
                                    exchangeCode = "ICE";
                                }
                            }
                        }
                        else if (upperCode == "Phillip")
                        {
                            // With "Phillip", a matched row whose upper name occurs inside
                            // "COCOA,SUGAR" is reported as "IPE", whatever exchange it was found
                            // under. In that table this covers the Liffe rows X-C and X-W.
                            if (CommodityInfo != null && "COCOA,SUGAR".IndexOf(CommodityInfo.upperCommodityNo) > -1)
                            {
                                exchangeCode = "IPE";
                            }
                        }
                    }

                    // When no row was found, result stays null and the pass-through block below
                    // takes over.
                    if (CommodityInfo != null)
                    {
                        if (isSpecialSP)
                        {
                            // The result's exchange is the exchangeCode after any rewriting above.
                            // The row's own exchange is used only if the caller passed none.
                            result = new CodeTransferInfo();
                            if (exchangeCode != null && exchangeCode != "")
                                result.exchangeCode = exchangeCode;
                            else
                                result.exchangeCode = CommodityInfo.exchangeCode;
                            result.upperCommodityNo = CommodityInfo.upperCommodityNo;
                            // contractNo is "yymm-yymm": characters 0-1 hold the first year, 2-3
                            // the first month, 5-6 the second year and 7-8 the second month.
                            string contractNo = zdCode.Substring(zdCode.Length - 9, 9);
                            // For SGXQ and TOCOM the two upper months are joined with "|", so
                            // "1905-1907" becomes "MAY19|JUL19", eleven characters, which the
                            // reverse method strips back to ten.
                            if ("SGXQ,TOCOM".IndexOf(result.exchangeCode) > -1)
                            {
                                // monthDict2 is indexed directly, so a month part outside
                                // "01"-"12" throws, and the call ends in ZDException.
                                result.upperContractNo = monthDict2[contractNo.Substring(2, 2)] + contractNo.Substring(0, 2) + "|" + monthDict2[contractNo.Substring(7, 2)] + contractNo.Substring(5, 2);
                            }
                            else if (SPECIAL_SP.IndexOf(CommodityInfo.zdCommodityNo) > -1)
                            {
                                // Products in SPECIAL_SP put the second month first, so
                                // "1903-1906" becomes "JUN19MAR19". getZDCodeInfoByUpperCode
                                // applies the same swap in reverse, which restores the ZD order on
                                // a round trip.
                                result.upperContractNo = monthDict2[contractNo.Substring(7, 2)] + contractNo.Substring(5, 2) + monthDict2[contractNo.Substring(2, 2)] + contractNo.Substring(0, 2);
                            }
                            else
                            {
                                // The default order has no separator, so "1905-1907" becomes
                                // "MAY19JUL19", ten characters. Ten is the length the reverse
                                // method uses to recognise a two-month contract.
                                result.upperContractNo = monthDict2[contractNo.Substring(2, 2)] + contractNo.Substring(0, 2) + monthDict2[contractNo.Substring(7, 2)] + contractNo.Substring(5, 2);
                            }
                            // The upper code is the product name followed directly by the
                            // contract, e.g. "SOYMEAL SP" plus "MAY19JUL19".
                            result.upperCode = result.upperCommodityNo + result.upperContractNo;
                            result.zdCode = zdCode;
                            result.zdCommodityNo = CommodityInfo.zdCommodityNo;
                            // zdContractNo keeps the nine-character "yymm-yymm" form, and
                            // zdCommodityNo keeps the "_S" product code of the matched row.
                            result.zdContractNo = contractNo;
                        }
                        else
                        {
                            // The month comes from the code's last two characters, looked up in
                            // the month list. An unknown month such as "13" gives null, result
                            // stays null, and the pass-through result is returned instead.
                            ContractTransferInfo ContractInfo = contractTransferInfoList.FirstOrDefault(p => p.zdContractNo == zdCode.Substring(zdCode.Length - 2, 2));
                            if (ContractInfo != null)
                            {
                                result = new CodeTransferInfo();
                                if (exchangeCode != null && exchangeCode != "")
                                    result.exchangeCode = exchangeCode;
                                else
                                    result.exchangeCode = CommodityInfo.exchangeCode;
                                result.upperCommodityNo = CommodityInfo.upperCommodityNo;
                                // The upper contract is the month name followed by the two-digit
                                // year, so "CL1907" gives "JUL" + "19" = "JUL19".
                                result.upperContractNo = ContractInfo.upperContractNo + zdCode.Substring(zdCode.Length - 4, 2);
                                result.upperCode = result.upperCommodityNo + result.upperContractNo;
                                result.zdCode = zdCode;
                                result.zdCommodityNo = CommodityInfo.zdCommodityNo;
                                // zdContractNo holds the full yymm, e.g. "1907", so zdCommodityNo
                                // followed by zdContractNo rebuilds the input code.
                                result.zdContractNo = zdCode.Substring(zdCode.Length - 4, 4);
                            }
                        }
                        //L-Z的交易所为ICE_UK
                        if (result != null && result.zdCommodityNo == "L-Z")
                        {
                            // result is null-checked here. For an outright code whose month is
                            // not found, result is still null at this point.
                            result.exchangeCode = "ICE_UK";
                        }
                    }
                }
                // This pass-through covers every unmatched non-LME case, including short, null or
                // empty codes. Both commodity fields are empty, and both contract fields and both
                // codes hold the input, so callers always get an object rather than null.
                if (result == null)
                {
                    result = new CodeTransferInfo();
                    result.exchangeCode = exchangeCode;
                    result.upperCommodityNo = "";
                    result.upperContractNo = zdCode;
                    result.upperCode = zdCode;
                    result.zdCommodityNo = "";
                    result.zdContractNo = zdCode;
                    result.zdCode = zdCode;
                }
                return result;
            }
            catch (Exception e)
            {
                // Failures inside the try, such as an unknown month on the two-month path, are
                // rethrown as ZDException at SYSTEMERROR level.
                throw new ZDException(e, "CommonClassLib", "CommodityTransferInfo_RJO", "getUpperCodeInfoByZDCode", LogLevel.SYSTEMERROR);
            }
        }

        /// <summary>
        /// 将大写CODE转换为ZD CODE
        /// </summary>
        /// <param name="upperCommodityNo"></param>
        /// <param name="upperContractNo"></param>
        /// <param name="exchangeCode"></param>
        /// <returns></returns>
        public static CodeTransferInfo getZDCodeInfoByUpperCode(string upperCommodityNo,string upperContractNo,string exchangeCode)
        {
            // As in the forward method, this check sits outside the try, so exceptions from
            // CodeTransferTemplate are not wrapped, and the local tables are not read.
            if (upperCode == "FCStone")
            {
                CodeBean bean = CodeTransferTemplate.getZDCodeInfoByUpperCode(upperContractNo,upperCommodityNo, exchangeCode);
                // Only exchangeCode, zdCode and zdCommodityNo are filled from the bean. The upper
                // fields and zdContractNo are not set here.
                return new CodeTransferInfo() { exchangeCode = bean.zdExchg,zdCode = bean.zdCode,zdCommodityNo = bean.zdProduct };
            }
            try
            {
                CodeTransferInfo result = null;
                // LME is handled in this block, which returns early. Only contract "3M" is
                // translated through the table; any other contract is appended to the product as
                // given.
                if (exchangeCode == "LME")
                {
                    if (upperContractNo == "3M")
                    {
                        // Looks up the upper name under LME, so "ZS" with "3M" finds L-ZS and
                        // gives ZD code "L-ZS3M".
                        CommodityTransferInfo CommodityInfo = commodityTransferInfoList.FirstOrDefault(p => p.upperCommodityNo == upperCommodityNo && p.exchangeCode == exchangeCode);
                        if (CommodityInfo != null)
                        {
                            result = new CodeTransferInfo();
                            if (exchangeCode != null && exchangeCode != "")
                                result.exchangeCode = exchangeCode;
                            else
                                result.exchangeCode = CommodityInfo.exchangeCode;
                            result.upperCommodityNo = upperCommodityNo;
                            result.upperContractNo = upperContractNo;
                            result.upperCode = upperCommodityNo + upperContractNo;
                            result.zdCommodityNo = CommodityInfo.zdCommodityNo;
                            result.zdContractNo = "3M";
                            result.zdCode = result.zdCommodityNo + result.zdContractNo;
                        }
                    }
                    // Fallback for other LME contracts or unknown names: the ZD fields copy the
                    // upper ones, so "CA" with "1907" gives ZD code "CA1907".
                    if (result == null)
                    {
                        result = new CodeTransferInfo();
                        result.exchangeCode = exchangeCode;
                        result.upperCommodityNo = upperCommodityNo;
                        result.upperContractNo = upperContractNo;
                        result.upperCode = upperCommodityNo + upperContractNo;
                        result.zdCommodityNo = upperCommodityNo;
                        result.zdContractNo = upperContractNo;
                        result.zdCode = result.zdCommodityNo + result.zdContractNo;
                    }
                    return result;
                }

                // Both parts must be non-empty, and the contract must be longer than three
                // characters, because the month name takes the first three. "JUL" alone therefore
                // goes to the pass-through result.
                if (upperCommodityNo != null && upperCommodityNo != "" && upperContractNo != null && upperContractNo != "" && upperContractNo.Length > 3)
                {
                    // Turns the caller's exchange into the name stored in the tables before the
                    // lookup. "Eurex" is tested first, so when it matches, no broker rename runs.
                    if (exchangeCode == "Eurex")
                    {
                        exchangeCode = "XEurex";
                    }
                    else if (upperCode == "RJO")
                    {
                        // The default table's eCBOT rows are reached from "NYBOT", the label the
                        // forward method gives them. For example, "eGOLD" with "DEC19" on "NYBOT"
                        // gives "ZG1912" on "eCBOT".
                        if (exchangeCode == "NYBOT" && "eGOLD,MINIGOLD,eSILVER,MINISILVER".IndexOf(upperCommodityNo) > -1)
                        {
                            exchangeCode = "eCBOT";
                        }
                        else if (exchangeCode == "ICE" && "LF COCOA,LIF WHT,SUGAR,ROBUSTA10T".IndexOf(upperCommodityNo) > -1)
                        {
                            // "ICE" with one of the listed upper names maps back to the Liffe
                            // rows, undoing the forward relabelling, so "SUGAR" under "ICE" finds
                            // X-W.
                            exchangeCode = "Liffe";
                        }
                        else if (upperCommodityNo == "FTSE100")
                        {
                            // "FTSE100" goes to "Liffe" from any exchange that reaches this
                            // branch, so L-Z is found even when the caller passes "ICE_UK".
                            exchangeCode = "Liffe";
                        }
                    }
                    else if (upperCode == "Phillip")
                    {
                        // This undoes the "COCOA,SUGAR" relabelling done forward for this broker:
                        // given "IPE", those names are looked up under "Liffe".
                        if (exchangeCode == "IPE" && "COCOA,SUGAR".IndexOf(upperCommodityNo) > -1)
                        {
                            exchangeCode = "Liffe";
                        }
                        else if (upperCommodityNo == "FTSE100")
                        {
                            // The same FTSE100 rule as for "RJO": any exchange that reaches this
                            // branch is switched to "Liffe".
                            exchangeCode = "Liffe";
                        }
                    }
                    // The lookup uses the upper name and the exchange as stored in the tables.
                    // When a name appears on both an "_S" row and a plain row, the earlier row is
                    // returned, and the branches below adjust the suffix to fit the contract.
                    CommodityTransferInfo CommodityInfo = commodityTransferInfoList.FirstOrDefault(p => p.upperCommodityNo == upperCommodityNo && p.exchangeCode == exchangeCode);
                    if (CommodityInfo != null)
                    {
                        //GAP码处理
                        if (upperContractNo.Length == 11)
                        { 
                            // An 11-character contract is treated as the pipe-joined SGXQ/TOCOM
                            // form, so "MAY19|JUL19" becomes "MAY19JUL19". An 11-character
                            // contract without "|" keeps its length and goes to the single-month
                            // branch.
                            upperContractNo = upperContractNo.Replace("|","");
                        }
                        // Ten characters mean two month-year pairs in the form "MMMyyMMMyy".
                        if (upperContractNo.Length == 10)
                        {
                            result = new CodeTransferInfo();
                            if (exchangeCode != null && exchangeCode != "")
                                result.exchangeCode = exchangeCode;
                            else
                                result.exchangeCode = CommodityInfo.exchangeCode;
                            result.upperCommodityNo = upperCommodityNo;
                            result.upperContractNo = upperContractNo;
                            result.upperCode = upperCommodityNo + upperContractNo;
                            // A two-month result always carries "_S": "CL_S" is kept as it is, and
                            // "ZM" becomes "ZM_S".
                            if (CommodityInfo.zdCommodityNo.EndsWith("_S"))
                                result.zdCommodityNo = CommodityInfo.zdCommodityNo;
                            else
                                result.zdCommodityNo = CommodityInfo.zdCommodityNo + "_S";
                            // The SPECIAL_SP test checks for containment, so it matches both the
                            // plain and the "_S" forms, e.g. "6J" and "6J_S". For these products
                            // the upper contract lists the second month first, and reading it in
                            // swapped order gives "JUN19MAR19" as "1903-1906".
                            if (SPECIAL_SP.IndexOf(CommodityInfo.zdCommodityNo) > -1)
                            {
                                // monthDict is indexed directly, so an unknown or lower-case month
                                // name throws, and the call ends in ZDException.
                                result.zdContractNo = upperContractNo.Substring(8, 2) + monthDict[upperContractNo.Substring(5, 3)] + "-" + upperContractNo.Substring(3, 2) + monthDict[upperContractNo.Substring(0, 3)];
                            }
                            else
                            {
                                // Default order: "MAY19JUL19" gives "19"+"05"+"-"+"19"+"07" =
                                // "1905-1907", and zdCode is the product followed by that, e.g.
                                // "ZM_S1905-1907".
                                result.zdContractNo = upperContractNo.Substring(3, 2) + monthDict[upperContractNo.Substring(0, 3)] + "-" + upperContractNo.Substring(8, 2) + monthDict[upperContractNo.Substring(5, 3)];
                            }
                            result.zdCode = result.zdCommodityNo + result.zdContractNo;
                        }
                        else
                        {
                            // Single-month form: the first three characters must be a month name
                            // in the list, such as "JUL" in "JUL19". An unknown name leaves result
                            // null, and the pass-through result is returned instead.
                            ContractTransferInfo ContractInfo = contractTransferInfoList.FirstOrDefault(p => p.upperContractNo == upperContractNo.Substring(0, 3));
                            if (ContractInfo != null)
                            {
                                result = new CodeTransferInfo();
                                if (exchangeCode != null && exchangeCode != "")
                                    result.exchangeCode = exchangeCode;
                                else
                                    result.exchangeCode = CommodityInfo.exchangeCode;
                                result.upperCommodityNo = upperCommodityNo;
                                result.upperContractNo = upperContractNo;
                                result.upperCode = upperCommodityNo + upperContractNo;
                                // A single-month result drops "_S". For example, the Phillip row
                                // CL_S, which "CRUDE" finds first, yields product "CL".
                                if (CommodityInfo.zdCommodityNo.EndsWith("_S"))
                                    result.zdCommodityNo = CommodityInfo.zdCommodityNo.Substring(0, CommodityInfo.zdCommodityNo.Length - 2);
                                else
                                    result.zdCommodityNo = CommodityInfo.zdCommodityNo;
                                // Everything after the month name is taken as the year and placed
                                // before the month number, so "JUL19" gives "19"+"07" = "1907",
                                // and the ZD code becomes "CL1907".
                                result.zdContractNo = upperContractNo.Substring(3) + ContractInfo.zdContractNo;
                                result.zdCode = result.zdCommodityNo + result.zdContractNo;
                            }
                        }
                    }
                }
                // Pass-through: the ZD fields copy the upper inputs, and the exchange keeps
                // whatever rename was applied above.
                if (result == null)
                {
                    result = new CodeTransferInfo();
                    result.exchangeCode = exchangeCode;
                    result.upperCommodityNo = upperCommodityNo;
                    result.upperContractNo = upperContractNo;
                    result.upperCode = upperCommodityNo + upperContractNo;
                    result.zdCommodityNo = upperCommodityNo;
                    result.zdContractNo = upperContractNo;
                    result.zdCode = result.zdCommodityNo + result.zdContractNo;
                }

                //将BRENT等品种的交易所定义为ICE
                if ((upperCode == "Phillip" || upperCode == "Marex") && "WBS,BRN,GAS,BRN_S".IndexOf(result.zdCommodityNo) > -1)
                {
                    // With "Phillip" and "Marex", results whose ZD product occurs in this list are
                    // labelled "ICE" at the end, after the lookup under "IPE" has already been
                    // done. This is why the label differs from the one the forward method returns.
                    result.exchangeCode = "ICE";
                }
                else if ("FCE".IndexOf(result.zdCommodityNo) > -1)
                {
                    // Results for FCE, which were found under "ENXT_PAR", are labelled "Liffe".
                    // The forward method reports the same rows as "ENXT_PAR".
                    result.exchangeCode = "Liffe";
                }
                // This path never returns null: each branch above either builds a result or leaves
                // it to the pass-through block.
                return result;
            }
            catch (Exception e)
            {
                // Exceptions raised inside the try, such as an unknown month name in the
                // ten-character branch, are rethrown as ZDException at SYSTEMERROR level.
                throw new ZDException(e, "CommonClassLib", "CommodityTransferInfo_RJO", "getZDCodeInfoByUpperCode", LogLevel.SYSTEMERROR);
            }
        }
    }
}
