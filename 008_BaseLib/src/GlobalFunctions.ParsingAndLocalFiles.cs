/*
 * Saves contract lists to @-separated UTF-8 text files, loads column layouts and a market colour
 * and font scheme from local config files, resolves the per-user config directory, creates the
 * daily log writers, and supplies lenient parsers and tick-size helpers. Config reads fall back
 * from the requested path to the file of the same name under GlobalValues.SystemConfigPath.
 * Several methods write shared static state in GlobalValues, such as SystemSetConfig,
 * MarketListRowHeight, the market colours and the log writers. initLogFile reads
 * GlobalValues.SystemSetConfig without loading it, so that dictionary must already be filled, as
 * getSelfConfigDirectory does when it finds it empty. The getMinPriceChange overloads choose a
 * tick size by market type, and AddMinPriceChange steps a price by those ticks. Most methods catch
 * exceptions, pass them to logException and return an empty or default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Management;
using CommonClassLib;
using ICSharpCode.SharpZipLib.Zip;
using BaseLib.TelnoRio.Communication;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Localization;

namespace BaseLib
{
    /**
     * BaseLib类库中实现的全部共通函数
     */
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Writes the futures contracts to fileName as one header line followed by one MyToString
        /// line per kept contract. Exceptions, including a null list, are logged and swallowed, so
        /// the caller cannot tell that a save failed.
        /// </summary>
        public static void SaveContractDataToLocalFutures(List<UseContract> heyueList, string fileName)
        {
            try
            {
                List<String> fileContent = new List<string>();

                // The header is added first, so the saved file always holds at least this
                // @-separated line, even when every contract is filtered out.
                String header = "商品编号合约NO@交易所编号@合约NO@合约名称@商品编号@商品名@商品类别@货币编号@货币名称@点数@最小变动单位@交易所名称@上日结算价@交易月@行情小数点位数@进阶单位@调期小数点位数@调期最小变动单位@首次通知日@冻结保证金百分比@冻结保证金固定值@固定手续费@百分比手续费@现货商品昨结算价@现货商品点值@现货商品最小变动单位@最后交易日@最后更新日@期权临界价格@期权临界价格以下的最小跳点@实际交易所@期权类型@期权年月@期权执行价格@期权对应期货商品编号@期权对应期货合约编号";
                fileContent.Add(header);
                for (int i = 0; i < heyueList.Count; i++)
                {
                    UseContract useContract = heyueList[i];
                    // Contracts of type "D" are never written.
                    if (useContract.FCommodityType == "D")
                    {
                        continue;
                    }
                    else if ((useContract.FCommodityType == "F") && (useContract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END)))
                    {
                        continue;
                    }
                    else
                    {
                        String lineStr = useContract.MyToString();
                        fileContent.Add(lineStr);
                    }
                }

                // The file is written only after every line has been built. An exception thrown by
                // MyToString therefore reaches the catch before this call, and nothing is saved.
                saveFileContent_UTF8(fileName, fileContent);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Same flow as the futures saver, but for HK stock contracts with a longer header carrying
        /// the extra stock columns. Type "D" is skipped, type "O" is kept only for one exchange,
        /// and everything else is written.
        /// </summary>
        public static void SaveContractDataToLocalStockHK(List<ContractStockHK> heyueList, string fileName)
        {
            try
            {
                List<String> fileContent = new List<string>();

                String header = "商品编号合约NO@交易所编号@合约NO@合约名称@商品编号@商品名@商品类别@货币编号@货币名称@点数@最小变动单位@交易所名称@上日结算价@交易月@行情小数点位数@进阶单位@调期小数点位数@调期最小变动单位@首次通知日@冻结保证金百分比@冻结保证金固定值@固定手续费@百分比手续费@现货商品昨结算价@现货商品点值@现货商品最小变动单位@最后交易日@最后更新日@期权临界价格@期权临界价格以下的最小跳点@实际交易所@期权类型@期权年月@期权执行价格@期权对应期货商品编号@期权对应期货合约编号@按揭价值百分比@最小变动单位代码@最小批量@平仓时间标志@商品名（英文）@是否支持卖空@卖空时的按金比例@卖空上限@行使比率@行使价@收回价@到期日";
                fileContent.Add(header);
                for (int i = 0; i < heyueList.Count; i++)
                {
                    ContractStockHK useContract = heyueList[i];
                    if (useContract.FCommodityType == "D")
                    {
                        continue;
                    }
                    else if (useContract.FCommodityType == "O")
                    {
                        // Only options whose FExchangeNo is "KRX" are written. Options on any
                        // other exchange are dropped without a log entry.
                        if (useContract.FCommodityType == "O" && useContract.FExchangeNo == "KRX")
                        {
                            String lineStr = useContract.MyToString();
                            fileContent.Add(lineStr);
                        }
                    }
                    else
                    {
                        String lineStr = useContract.MyToString();
                        fileContent.Add(lineStr);
                    }
                }

                saveFileContent_UTF8(fileName, fileContent);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /*
         * Load基础列表栏位显示设置
         * 
         * fileName 文件名
         * 返回值   栏位显示列表
         */
        public static List<ColumnDisplayInfo> LoadColumnDisplayData(String columnDisplayFileName)
        {
            // Resolves the file through GetConfigFileOrDefaultFile, skips the first line as a
            // header, and parses each non-blank line with ColumnDisplayInfo.MyReadString. It
            // recurses at most once into the system default file: when the file cannot be read, or
            // when it yields no rows. Any failure, including the missing-file throw below, ends in
            // an empty list, never null.
            try
            {
                //二级目录中不存在配置则直接读取默认配置
                string readColumnDisplayFileName = GetConfigFileOrDefaultFile(columnDisplayFileName);

                //文件不存在,退出
                if (!File.Exists(readColumnDisplayFileName))
                {
                    // When the self-list market form is open, it is told about the missing file
                    // before the throw, so the user sees the problem even though the method only
                    // returns an empty list.
                    if (FormIsExist(GlobalFormIDDefine.FormMarketSelfList))
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.Common_SystemFileNotFindException;
                        getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList).SendInfoToFrom(info);
                    }
                    // This throw only jumps to the catch at the end of the method. The caller
                    // receives an empty list, not this exception.
                    throw new Exception("系统配置文件不存在，需要重新安装系统，异常退出");
                }

                //备注：文件不存在,改为读取程序文件中的情况
                String[] fileContent = getFileContent(readColumnDisplayFileName);
                List<ColumnDisplayInfo> retList = new List<ColumnDisplayInfo>();
                // A null read falls back to the system default file. The equality check stops the
                // recursion when the file that failed already is the default, and an empty list is
                // returned instead.
                if (fileContent == null)
                {
                    string defaultColumnDisplayFileName = GetDefaultFile(columnDisplayFileName);
                    if (defaultColumnDisplayFileName == readColumnDisplayFileName)
                    {
                        return retList;
                    }
                    return LoadColumnDisplayData(defaultColumnDisplayFileName);
                }

                bool convertWidth = false;

                // Widths are rescaled only for files read from under SystemConfigPath, and only
                // when SystemDpi is not 1 and isResizeByDPI is off. Files read from elsewhere are
                // used unscaled.
                if (readColumnDisplayFileName.StartsWith(GlobalValues.SystemConfigPath) && GlobalValues.SystemDpi != 1 && !GlobalValues.isResizeByDPI)   //把系统配置下的栏位显示 加载下，进行转换
                {
                    convertWidth = true;
                }

                for (int i = 1; i < fileContent.Length; i++)
                {
                    String lineStr = fileContent[i].Trim();
                    if (!String.IsNullOrEmpty(lineStr))
                    {
                        ColumnDisplayInfo o = new ColumnDisplayInfo();
                        o.MyReadString(lineStr);

                        if (convertWidth)   //转换栏位宽度
                        {
                            float tempWidth = 0;
                            // When width does not parse, tempWidth stays 0 and the width is left
                            // as it was. For example, width "75" with SystemDpi 1.25 gives 93.75,
                            // and the int cast truncates it to "93".
                            float.TryParse(o.width, out tempWidth);

                            if (tempWidth != 0)
                            {
                                o.width = (int)(tempWidth * GlobalValues.SystemDpi) + "";
                            }

                            // Width_en_US is scaled in the same way, but without the zero check
                            // applied to width.
                            o.Width_en_US = (int)(ZDExtensionMethods.Int(o.Width_en_US) * GlobalValues.SystemDpi) + "";
                        }

                        retList.Add(o);
                    }
                }

                // When no rows were parsed and the requested path is not the system path, the
                // requested file is deleted and the method reloads from the system path. That
                // second call compares equal to the system path, so the recursion stops there. The
                // comparison uses the requested name, not the resolved one.
                if (retList.Count == 0)
                {
                    int index = columnDisplayFileName.LastIndexOf("\\");
                    String fileName = columnDisplayFileName.Substring(index + 1, columnDisplayFileName.Length - index - 1);
                    string filePath = GlobalValues.SystemConfigPath + "\\" + fileName;
                    if (filePath != columnDisplayFileName)
                    {
                        if (File.Exists(columnDisplayFileName))  //按理不存在上述情况才对，不过避免意外，加上该保护措施
                        {
                            // Deleting the empty file makes later calls go through
                            // GetConfigFileOrDefaultFile straight to the default file.
                            File.Delete(columnDisplayFileName);
                        }

                        //二级目录配置没有，去三级目录读取配置
                        return LoadColumnDisplayData(filePath);
                    }
                }

                return retList;
            }
            catch (Exception ex)
            {
                // Callers always get a usable list. An empty one means nothing could be loaded.
                logException(ex);
                return new List<ColumnDisplayInfo>();
            }
        }

        /*
         * 获得配置文件或者默认配置文件的完整路径
         * 
         * configFileName 完整路径
         */
        public static string GetConfigFileOrDefaultFile(string configFileName)
        {
            // Returns the given path if that file exists, otherwise the system default path. The
            // default path is not checked for existence here.
            if (!File.Exists(configFileName))
            {
                return GetDefaultFile(configFileName);
            }

            return configFileName;
        }

        /*
         * 获得默认文件的完整路径
         * 
         * configFileName 完整路径
         */
        public static string GetDefaultFile(string configFileName)
        {
            int index = configFileName.LastIndexOf("\\");
            String fileName = configFileName.Substring(index + 1, configFileName.Length - index - 1);
            return GlobalValues.SystemConfigPath + "\\" + fileName;
        }

        /**
         * 加载图形配色方案
         * 
         * fileName 文件名
         * 返回值   图形配色方案属性
         */
        public static DrabetorGeInfo LoadDrabetorGeInfo(String fileName)
        {
            // Returns null when the file is missing, and an empty DrabetorGeInfo when it cannot be
            // read. Otherwise it parses key=value lines into string fields, converts colour
            // strings with getColorByStr, builds the two fonts, and then sets the global market
            // colours. A non-blank line without '=' makes split[1] throw, and the catch then
            // returns null.
            try
            {
                //文件不存在,退出
                if (!File.Exists(fileName))
                {
                    return null;
                }

                String[] fileContent = getFileContent(fileName);
                DrabetorGeInfo retObj = new DrabetorGeInfo();

                //文件不存在
                if (fileContent == null)
                {
                    return retObj;
                }

                for (int i = 0; i < fileContent.Length; i++)
                {
                    // The carriage return is stripped and the line trimmed as a whole. Spaces
                    // around '=' are not removed, so "key = value" leaves the key unmatched.
                    String lineStr = fileContent[i].Replace("\r", "");
                    string[] split = lineStr.Trim().Split('=');
                    // Each key is tested in its own if, not else-if, so every test runs for every
                    // line. When a key appears twice, the later line wins.
                    if (split[0].Equals("SELECTED_STYLE"))
                    {
                        retObj.drabetorGe_Style = split[1];
                    }
                    if (split[0].Equals("行情列表字体"))
                    {
                        retObj.hangQing_Font_Name = split[1];
                    }
                    if (split[0].Equals("行情列表字形"))
                    {
                        retObj.hangQing_Font_Type = split[1];
                    }
                    if (split[0].Equals("行情列表字大小"))
                    {
                        retObj.hangQing_Font_Size = split[1];
                    }
                    if (split[0].Equals("行情列表表头字颜色"))
                    {
                        retObj.hangQing_Font_Color_Header = split[1];
                        retObj.hangQing_Font_Color_Header_C = getColorByStr(retObj.hangQing_Font_Color_Header);
                    }
                    if (split[0].Equals("行情列表数据字颜色"))
                    {
                        retObj.hangQing_Font_Color_Data = split[1];
                        retObj.hangQing_Font_Color_Data_C = getColorByStr(retObj.hangQing_Font_Color_Data);
                    }
                    if (split[0].Equals("行情列表表头背景颜色"))
                    {
                        retObj.hangQing_BackColor_Header = split[1];
                        retObj.hangQing_BackColor_Header_C = getColorByStr(retObj.hangQing_BackColor_Header);
                    }
                    if (split[0].Equals("行情列表数据背景颜色"))
                    {
                        retObj.hangQing_BackColor_Data = split[1];
                        retObj.hangQing_BackColor_Data_C = getColorByStr(retObj.hangQing_BackColor_Data);
                    }
                    if (split[0].Equals("行情列表行高"))
                    {
                        retObj.hangQing_Line_Height = split[1];

                        if (!String.IsNullOrEmpty(retObj.hangQing_Line_Height))
                        {
                            // As a side effect, the market row height is also pushed into
                            // GlobalValues.MarketListRowHeight, but only when the value is
                            // non-empty. A value that does not parse goes through PaseInt as 0.
                            GlobalValues.MarketListRowHeight = PaseInt(retObj.hangQing_Line_Height);
                        }
                    }
                    if (split[0].Equals("行情列表数据上涨颜色"))
                    {
                        retObj.hangQing_Data_Color_Up = split[1];
                        retObj.hangQing_Data_Color_Up_C = getColorByStr(retObj.hangQing_Data_Color_Up);
                    }
                    if (split[0].Equals("行情列表数据下跌颜色"))
                    {
                        retObj.hangQing_Data_Color_Down = split[1];
                        retObj.hangQing_Data_Color_Down_C = getColorByStr(retObj.hangQing_Data_Color_Down);
                    }
                    if (split[0].Equals("行情列表数据变动颜色"))
                    {
                        retObj.hangQing_Data_Color_Change = split[1];
                        retObj.hangQing_Data_Color_Change_C = getColorByStr(retObj.hangQing_Data_Color_Change);
                    }
                    if (split[0].Equals("行情列表数据平盘颜色"))
                    {
                        retObj.hangQing_Data_Color_Same = split[1];
                        retObj.hangQing_Data_Color_Same_C = getColorByStr(retObj.hangQing_Data_Color_Same);
                    }
                    if (split[0].Equals("行情选中行边框颜色"))
                    {
                        retObj.hangQing_Selected_Border_Color = split[1];
                        retObj.hangQing_Selected_Border_Color_C = getColorByStr(retObj.hangQing_Selected_Border_Color);
                    }
                    if (split[0].Equals("行情选中行背景颜色"))
                    {
                        retObj.hangQing_Selected_Back_Color = split[1];
                        retObj.hangQing_Selected_Back_Color_C = getColorByStr(retObj.hangQing_Selected_Back_Color);
                    }
                    if (split[0].Equals("涨跌参照"))
                    {
                        retObj.hangQing_Data_Compare_Base = split[1];
                    }
                    if (split[0].Equals("变动文字高亮"))
                    {
                        retObj.hangQing_Change_Font_Light_Flag = split[1];
                    }
                    if (split[0].Equals("变动底色高亮"))
                    {
                        retObj.hangQing_Change_BackColor_Light_Flag = split[1];
                    }
                    if (split[0].Equals("买量卖量高亮"))
                    {
                        retObj.hangQing_Trade_Number_Light_Flag = split[1];
                    }
                    if (split[0].Equals("其它列表字体"))
                    {
                        retObj.other_Font_Name = split[1];
                    }
                    if (split[0].Equals("其它列表字形"))
                    {
                        retObj.other_Font_Type = split[1];
                    }
                    if (split[0].Equals("其它列表字大小"))
                    {
                        retObj.other_Font_Size = split[1];
                    }
                    if (split[0].Equals("其它列表表头字颜色"))
                    {
                        retObj.other_Font_Color_Header = split[1];
                        retObj.other_Font_Color_Header_C = getColorByStr(retObj.other_Font_Color_Header);
                    }
                    if (split[0].Equals("其它列表数据字颜色"))
                    {
                        retObj.other_Font_Color_Data = split[1];
                        retObj.other_Font_Color_Data_C = getColorByStr(retObj.other_Font_Color_Data);
                    }
                    if (split[0].Equals("其它列表表头背景颜色"))
                    {
                        retObj.other_BackColor_Header = split[1];
                        retObj.other_BackColor_Header_C = getColorByStr(retObj.other_BackColor_Header);
                    }
                    if (split[0].Equals("其它列表数据背景颜色"))
                    {
                        retObj.other_BackColor_Data = split[1];
                        retObj.other_BackColor_Data_C = getColorByStr(retObj.other_BackColor_Data);
                    }
                    if (split[0].Equals("其它列表行高"))
                    {
                        retObj.other_Line_Height = split[1];
                    }
                }

                //设置字体信息
                System.Drawing.FontStyle fontStyle = getFontStyleByStr(retObj.hangQing_Font_Type);
                // The fonts are built only after every line has been read. Sizes are read as
                // pixels and converted to points. A missing or unparsable size gives 0, which the
                // Font constructor rejects with an ArgumentException, and the catch then returns
                // null.
                retObj.hangQing_Font = new Font(retObj.hangQing_Font_Name, changeFontSizePxToPt(PaseFloat(retObj.hangQing_Font_Size)), fontStyle);
                retObj.other_Font = new Font(retObj.other_Font_Name, changeFontSizePxToPt(PaseFloat(retObj.other_Font_Size)), getFontStyleByStr(retObj.other_Font_Type));

                System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();

                //全局画笔
                GlobalValues.brush_back_data_market = GlobalValues.MarketBackColor;
                GlobalValues.brush_font_data_market = GlobalValues.MarketDataForeColor;
                GlobalValues.brush_back_header_market = GlobalValues.MarketBackColor;
                GlobalValues.brush_font_header_market = GlobalValues.MarketHeaderForeColor;
                GlobalValues.upColor_market = GlobalValues.buyForeColor;
                GlobalValues.downColor_market = GlobalValues.saleForeColor;
                GlobalValues.changeColor_market = GlobalValues.MarketDataForeColor;
                if (isNull(retObj.hangQing_Data_Color_Same))
                {
                    GlobalValues.sameColor_market = GlobalValues.MarketDataForeColor;
                }
                else
                {
                    GlobalValues.sameColor_market = GlobalValues.MarketDataForeColor;
                }
                // The selected-row border is white when isNull reports no value for the key, and
                // the market data fore colour otherwise.
                if (isNull(retObj.hangQing_Selected_Border_Color))
                {
                    GlobalValues.rowBorderColor_market = Color.White;
                }
                else
                {
                    GlobalValues.rowBorderColor_market = GlobalValues.MarketDataForeColor;
                }
                // The selected-row background is blue when the key has no value, and
                // GlobalValues.MarketDataSelectedBackColor otherwise.
                if (isNull(retObj.hangQing_Selected_Back_Color))
                {
                    GlobalValues.rowBackColor_market = Color.Blue;
                }
                else
                {
                    GlobalValues.rowBackColor_market = GlobalValues.MarketDataSelectedBackColor;
                }

                return retObj;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        public static float changeFontSizePxToPt(float pxSize)
        {
            // Scales pixels to points by 10/13. For example, 13 px gives 10 pt and 12 px gives
            // about 9.23 pt.
            return pxSize * 10 / (float)13;
        }

        /**
         * 获取个人配置存储路径
         * 
         * 返回值   个人配置存储路径
         */
        public static string getSelfConfigDirectory()
        {
            // Loads the system settings once, while the dictionary is empty, and then builds the
            // per-user path selfconfig\Ultimate\<CurrentUser>_<TradeType>\ under the current
            // directory. An existing folder is returned at once. Otherwise the VersionType setting
            // picks a folder to move into place, or the user folder is created. Any failure
            // returns "".
            try
            {
                string configPath = "";

                if (GlobalValues.SystemSetConfig.Count == 0)
                {
                    GlobalValues.SystemSetConfig = getIniFileContent(GlobalValues.SystemSetFile, true);
                    // IsDescrypted is set only on this first load, from the
                    // TradeFlag/ServerConfigEncrypt entry equal to "1".
                    GlobalValues.IsDescrypted = getIniValueFromDic("TradeFlag", "ServerConfigEncrypt", GlobalValues.SystemSetConfig) == "1";
                }

                string selfConfigPath = getCurrentDirectory() + "\\selfconfig\\Ultimate\\" + GlobalValues.CurrentUser + "_" + GlobalValues.TradeType + "\\";

                if (Directory.Exists(selfConfigPath))
                {
                    return selfConfigPath;
                }

                // "1" selects the ShiPan folder and "2" the Moni folder. Any other value leaves
                // configPath as "", for which Directory.Exists is false, so the user folder is
                // created instead.
                string type = getIniValueFromDic("VersionType", "Type", GlobalValues.SystemSetConfig);
                if (type == "1")
                {
                    configPath = getCurrentDirectory() + "\\selfconfig\\ShiPan\\";
                }
                else if (type == "2")
                {
                    configPath = getCurrentDirectory() + "\\selfconfig\\Moni\\";
                }

                if (Directory.Exists(configPath))
                {
                    // The whole selected folder becomes selfconfig\Ultimate. Directory.Move throws
                    // if Ultimate already exists. This branch creates nothing, so the returned
                    // user folder exists only if the moved folder already contained it.
                    Directory.Move(configPath, getCurrentDirectory() + "\\selfconfig\\Ultimate\\");
                }
                else
                {
                    Directory.CreateDirectory(selfConfigPath);
                }
                return selfConfigPath;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }





        /**
         * 获取当前系统日期
         * 
         * 返回值   当前系统日期
         */
        public static String getCurrentDate(String formatString = "yyyy-MM-dd")
        {
            String retStr = "";
            try
            {
                // An invalid format string throws a FormatException, which is logged, and "" is
                // returned.
                retStr = DateTime.Now.ToString(formatString);
            }
            catch (Exception ex)
            {
                logException(ex);
            }

            return retStr;
        }

        /**
         * 获取当前系统日期时间
         * 
         * 返回值   当前系统日期时间
         */
        public static String getCurrentDateTime(String formatString = "yyyy-MM-dd HH:mm:ss")
        {
            String retStr = "";
            try
            {
                // Uses the same fallback as getCurrentDate: a bad format is logged and yields "".
                retStr = DateTime.Now.ToString(formatString);
            }
            catch (Exception ex)
            {
                logException(ex);
            }

            return retStr;
        }

        /**
         * 获取当前系统时间
         * 
         * 返回值   当前系统时间
         */
        public static String getCurrentTime()
        {
            String retStr = "";
            try
            {
                // Uses a fixed 24-hour format, so no formatting exception is expected here.
                retStr = DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {
                logException(ex);
            }

            return retStr;
        }

        /*
         * null处理成""
         * 
         * str 字符串
         * 返回值 处理后字符串
         */
        public static String nvl(String str)
        {
            // Only null is mapped to "". Any other string, including whitespace, is returned
            // unchanged.
            if (str == null)
            {
                return "";
            }
            else
            {
                return str;
            }
        }

        /*
         * 转成整数
         * 
         * str 字符串
         * 返回值 整数
         */
        public static int PaseInt(String str)
        {
            int retInt = 0;
            // Null, empty and GlobalConstants.Market_Space_Char all give 0, just as unparsable
            // input does. For example, "12" gives 12, while "1.5" and "3000000000" give 0, so a
            // result of 0 does not mean the text held zero.
            if (String.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return 0;
            }
            if (int.TryParse(str, out retInt))
            {
                return retInt;
            }

            return 0;
        }

        /*
         * 转成整数
         * 
         * str 字符串
         * 返回值 整数
         */
        public static uint PaseUInt(String str)
        {
            uint retUInt = 0;
            // Same rules as PaseInt. Negative text such as "-1" fails uint.TryParse and gives 0.
            if (String.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return 0;
            }
            if (uint.TryParse(str, out retUInt))
            {
                return retUInt;
            }

            return 0;
        }

        /*
         * 转成字符
         * 
         * str 字符串
         * 返回值 字符
         */
        public static Char PaseChar(String str)
        {
            char retChar = Char.MinValue;
            // Parses only a single-character string. "" and "ab" give Char.MinValue.
            Char.TryParse(nvl(str), out retChar);
            return retChar;
        }


        /*
         * 转成高精度浮点数
         * 
         * str 字符串
         * 返回值 高精度浮点数
         */
        public static decimal PaseDecimal(String str)
        {
            decimal retInt = 0;
            // Uses the current culture with decimal.TryParse's default number style. Empty,
            // placeholder and unparsable input all give 0.
            if (String.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return decimal.Zero;
            }

            if (decimal.TryParse(str, out retInt))
            {
                return retInt;
            }

            return decimal.Zero;
        }

        /*
         * 转成日期
         * 
         * str 字符串
         * 返回值 日期
         */
        public static DateTime PaseDateTime(String str)
        {
            DateTime retVal = DateTime.MinValue;
            // Empty, placeholder and unparsable input all give DateTime.MinValue, because TryParse
            // sets its output to MinValue on failure.
            if (String.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return retVal;
            }

            DateTime.TryParse(str, out retVal);
            return retVal;
        }

        public static decimal AddMinPriceChange(StockInfo stock, decimal beginPrice, int addNum)
        {
            // Moves beginPrice by addNum ticks, one at a time, and asks for the tick size again at
            // each new price, because the size can change with price (the option critical price or
            // the stock tick table). For example, with a fixed tick of 0.5, 100 with addNum 3
            // gives 101.5, and with addNum -2 gives 99. addNum 0 returns beginPrice unchanged.
            decimal retPrice = decimal.Zero;

            retPrice = beginPrice;
            if (addNum >= 0)
            {
                for (int i = 1; i <= addNum; i++)
                {
                    decimal upPrice = getMinPriceChange(retPrice, stock);
                    retPrice = retPrice + upPrice;
                }

                return retPrice;
            }
            else if (addNum < 0)
            {
                for (int i = 1; i <= Math.Abs(addNum); i++)
                {
                    // Downward steps pass false so that, at a boundary price, the tick for falling
                    // prices is used. When the lookup yields 0, each step leaves the price
                    // unchanged.
                    decimal upPrice = getMinPriceChange(retPrice, stock, false);
                    retPrice = retPrice - upPrice;
                }

                return retPrice;
            }
            
            return decimal.Zero;
        }

        /*
         * 转成浮点数
         * 
         * str 字符串
         * 返回值 浮点数
         */
        public static Double PaseDouble(String str)
        {
            double retDouble = 0;
            // Unlike PaseInt, there is no placeholder check here. Null or unparsable text simply
            // fails TryParse and gives 0.
            if (double.TryParse(str, out retDouble))
            {
                return retDouble;
            }

            return 0;
        }



        /*
         * 转成浮点数
         * 
         * str 字符串
         * 返回值 浮点数
         */
        public static float PaseFloat(String str)
        {
            float retFloat = 0;
            // Same as PaseDouble but for float, and it is used for the font sizes in
            // LoadDrabetorGeInfo.
            if (float.TryParse(str, out retFloat))
            {
                return retFloat;
            }

            return 0;
        }

        /*
         * 取得最小变动单位
         * 
         * currentPrice                 当前价
         * minPriceChange               最小变动价位
         * productType                  产品类型
         * defaultMinPriceChange        默认最小变动价位
         * FCriticalPrice               期权默认小值
         * FCriticalMinChangedPrice     计算出该修改后的最小跳动单位
         * addFlag                      true表示涨价，false表示降价
         * 返回值                       最小变动价位
         */
        public static String getMinPriceChange(String currentPrice, String minPriceChange, String productType, String defaultMinPriceChange, decimal FCriticalPrice, decimal FCriticalMinChangedPrice, bool addFlag = true)
        {
            // Only option types ("O" or the Chinese option name) use the critical-price rule. All
            // other types get minPriceChange. productType must not be null, since Equals is called
            // on it. For example, with critical 3, critical tick 0.01 and normal tick 0.05: price
            // 2.5 gives 0.01, price 3 rising gives the default, price 3 falling gives 0.01, and
            // price 4 gives 0.05. An unparsable currentPrice is read as 0.
            String minPriceChange2 = defaultMinPriceChange;
            if (productType.Equals("O") || productType.Equals("期权"))
            {
                if (PaseDecimal(currentPrice) <= FCriticalPrice)
                {
                    if (PaseDecimal(currentPrice) == FCriticalPrice)
                    {
                        if (addFlag)
                        {
                            minPriceChange2 = defaultMinPriceChange;
                        }
                        else
                        {
                            minPriceChange2 = FCriticalMinChangedPrice.ToString();
                        }
                    }
                    else
                    {
                        minPriceChange2 = FCriticalMinChangedPrice.ToString();
                    }
                }
                else
                {
                    minPriceChange2 = minPriceChange;
                }
            }
            else
            {
                minPriceChange2 = minPriceChange;
            }

            return minPriceChange2;
        }

        /*
         * 取得最小变动单位
         * 
         * stockInfo    产品信息
         * 返回值       最小变动价位
         */
        public static String getMinPriceChange(String currentPrice, StockInfo stockInfo, bool addFlag = true)
        {
            if ((stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut) || (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner) || (stockInfo.MarketType == GlobalConstants.MarketType_Strategy) || (stockInfo.MarketType == GlobalConstants.MarketType_Maker))
            {
                // Outside futures, strategy and maker markets, a spot market returns its fixed
                // minPriceChange. Every other market type uses the stock tick table and returns
                // "0" when that table has no entry for the price. Callers that divide by the tick
                // must handle that "0".
                return getMinPriceChange(currentPrice, stockInfo.minPriceChange, stockInfo.productType, stockInfo.minPriceChange, stockInfo.FCriticalPrice, stockInfo.FCriticalMinChangedPrice, addFlag);
            }
            else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                return stockInfo.minPriceChange;
            }
            else  //股票
            {
                //20150121 出现过重做刷新分报价，此时最小变动价位为0，导致再次出现Divide by zero every time error is encountered的情况，暂时加上修复
                UpperTick upperTick = stockInfo.getUpperTickStockHK(PaseDecimal(currentPrice), addFlag);
                if (upperTick != null)
                {
                    return upperTick.FUpperTick;
                }
                else
                {
                    return "0";
                }
            }
        }

        public static Decimal getMinPriceChange(Decimal currentPrice, StockInfo stockInfo, bool addOrReduce = true)
        {
            // The decimal variant lists only futures and strategy markets here, so a maker market
            // goes to the stock tick-table branch. Its results are the string results parsed with
            // PaseDecimal, and decimal.Zero is returned when no tick is found.
            if ((stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut) || (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner) || (stockInfo.MarketType == GlobalConstants.MarketType_Strategy))
            {
                return PaseDecimal(getMinPriceChange(currentPrice.ToString(), stockInfo.minPriceChange, stockInfo.productType, stockInfo.minPriceChange, stockInfo.FCriticalPrice, stockInfo.FCriticalMinChangedPrice, addOrReduce));
            }
            else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                return PaseDecimal(stockInfo.minPriceChange);
            }
            else  //股票
            {
                UpperTick upperTick = stockInfo.getUpperTickStockHK(currentPrice, addOrReduce);
                if (upperTick != null)
                {
                    return PaseDecimal(upperTick.FUpperTick);
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        /*
         * 取得最小变动单位
         * 
         * stockInfo    产品信息
         * 返回值       最小变动价位
         */
        public static String getMinPriceChange(StockInfo stockInfo)
        {
            // Takes the price from the StockInfo itself: currPrice for futures and lastPrice for
            // the stock tick table, always with the rising direction. Strategy and maker markets
            // fall into the stock branch here.
            if ((stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner) || (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut))
            {
                return getMinPriceChange(stockInfo.currPrice, stockInfo.minPriceChange, stockInfo.productType, stockInfo.minPriceChange, stockInfo.FCriticalPrice, stockInfo.FCriticalMinChangedPrice);
            }
            else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                return stockInfo.minPriceChange;
            }
            else  //股票
            {
                UpperTick upperTick = stockInfo.getUpperTickStockHK(PaseDecimal(stockInfo.lastPrice), true);
                if (upperTick != null)
                {
                    return upperTick.FUpperTick;
                }
                else
                {
                    return "0";
                }
            }
        }

        /*
         * 初始化日志文件
         * 
         * houzhui 后缀
         */
        public static void initLogFile(string houzhui)
        {
            // Ensures the log directory exists, builds nine daily file names stamped with
            // yyyyMMdd, and reads the log level, option log size and write flag from
            // SystemSetConfig. It then creates one WriteLog per GlobalValues log field and a
            // separate gateway error logger. Errors are logged and leave the remaining fields
            // unassigned.
            try
            {
                String logDirectory = getCurrentDirectory() + "\\log\\";
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }

                //操作日志
                String operationLogFile = "operationLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //请求日志
                String requestLogFile = "requestLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //异常日志
                String exceptionLogFile = "exceptionLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //收到数据日志
                String receivedLogFile = "receivedLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //TradeCenter日志
                String receivedLogMsgFile = "receivedMsgSvrLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //AllCenter日志
                String receivedLogAllFile = "receivedAllSvrLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //交易请求与相应日志
                String tradeLogFile = "tradeLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //策略运行日志
                String strategyRunLogFile = "strategyRunLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //做市商运行日志
                String marketMakerRunLogFile = "marketMakerRunLog_" + getCurrentDate("yyyyMMdd") + ".txt";

                //日志级别
                GlobalValues.Loglevel = PaseInt(getIniValueFromDic("log", "level", GlobalValues.SystemSetConfig));

                //期权日志文件大小
                GlobalValues.OptionLogSize = PaseInt(getIniValueFromDic("log", "OptionLogSize", GlobalValues.SystemSetConfig));  //期权日志文件大小

                //是否要写入日志到文件
                GlobalValues.writeLog = getIniValueFromDic("WriteLog", "WRITELOG", GlobalValues.SystemSetConfig);

                // UTF-8 without a byte-order mark.
                Encoding encoding = new UTF8Encoding(false);

                if (GlobalValues.writeLog == "1")
                {
                    // houzhui is inserted before ".txt". For example, suffix "_A" turns
                    // operationLog_yyyyMMdd.txt into operationLog_yyyyMMdd_A.txt, which keeps the
                    // logs of processes with different suffixes apart.
                    operationLogFile = operationLogFile.Substring(0, operationLogFile.LastIndexOf(".")) + houzhui + ".txt"; ;
                    requestLogFile = requestLogFile.Substring(0, requestLogFile.LastIndexOf(".")) + houzhui + ".txt";
                    exceptionLogFile = exceptionLogFile.Substring(0, exceptionLogFile.LastIndexOf(".")) + houzhui + ".txt";
                    receivedLogFile = receivedLogFile.Substring(0, receivedLogFile.LastIndexOf(".")) + houzhui + ".txt";
                    tradeLogFile = tradeLogFile.Substring(0, tradeLogFile.LastIndexOf(".")) + houzhui + ".txt";
                    strategyRunLogFile = strategyRunLogFile.Substring(0, strategyRunLogFile.LastIndexOf(".")) + houzhui + ".txt";
                    marketMakerRunLogFile = marketMakerRunLogFile.Substring(0, marketMakerRunLogFile.LastIndexOf(".")) + houzhui + ".txt";
                    receivedLogMsgFile = receivedLogMsgFile.Substring(0, receivedLogMsgFile.LastIndexOf(".")) + houzhui + ".txt";
                    receivedLogAllFile = receivedLogAllFile.Substring(0, receivedLogAllFile.LastIndexOf(".")) + houzhui + ".txt";
                }
                else
                {
                    // When writing is off, the names are blanked, so each writer gets the bare log
                    // directory path. The writers are still created, so the GlobalValues log
                    // fields are set either way.
                    operationLogFile = "";
                    requestLogFile = "";
                    exceptionLogFile = "";
                    receivedLogFile = "";
                    tradeLogFile = "";
                    strategyRunLogFile = "";
                    marketMakerRunLogFile = "";
                    receivedLogMsgFile = "";
                    receivedLogAllFile = "";
                }

                GlobalValues.receivedLog = new WriteLog(logDirectory + receivedLogFile, GlobalValues.Loglevel, encoding);
                GlobalValues.receivedLogAll = new WriteLog(logDirectory + receivedLogAllFile, GlobalValues.Loglevel, encoding);
                GlobalValues.receivedLogMsg = new WriteLog(logDirectory + receivedLogMsgFile, GlobalValues.Loglevel, encoding);
                GlobalValues.operationLog = new WriteLog(logDirectory + operationLogFile, GlobalValues.Loglevel, encoding);
                GlobalValues.exceptionLog = new WriteLog(logDirectory + exceptionLogFile, GlobalValues.Loglevel, encoding);
                GlobalValues.requestLog = new WriteLog(logDirectory + requestLogFile, GlobalValues.Loglevel, encoding);
                GlobalValues.tradeLog = new WriteLog(logDirectory + tradeLogFile, GlobalValues.Loglevel, encoding);
                GlobalValues.strategyRunLog = new WriteLog(logDirectory + strategyRunLogFile, GlobalValues.Loglevel, encoding);
                GlobalValues.marketMakerRunLog = new WriteLog(logDirectory + marketMakerRunLogFile, GlobalValues.Loglevel, encoding);

                // The gateway error log ignores the WRITELOG flag. Its file name is
                // ClientSocket.gatewayErrorFile with ".txt" removed, houzhui appended and ".txt"
                // added back, and its level is fixed at 4 rather than taken from the setting.
                ClientSocket.errorLogger = AuthCommon.ZDLoggerFactory.getSynWriteLogger("data", ClientSocket.gatewayErrorFile.Replace(".txt","")+houzhui+".txt");
                ClientSocket.errorLogger.setLogLevel(4);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /*
         * 可以根据传入的字符串判断是否为浮点数
         * 
         * value 数值
         * 返回值 true: 是浮点数 false: 不是浮点数
         */
        public static bool IsDouble(string value)  //判断是否double类型
        {
            Double result = 0;
            // Uses the current culture with the default float styles, so exponent and
            // thousands-separator forms such as "1e3" count as numbers, while null and empty text
            // do not.
            return Double.TryParse(value, out result);
        }

        /*
         * 可以根据传入的字符串判断是否为整数
         * 
         * value 数值
         * 返回值 true: 是整数 false: 不是整数
         */
        public static bool IsInteger(string value)
        {
            int result = 0;
            // Accepts signed whole numbers within int range only. Decimals and overflowing values
            // return false.
            return int.TryParse(value, out result);
        }

        /*
         * 判断字符串数字是否是整数,必须大于0
         * 
         * value 数值
         * 返回值 true: 是整数 false: 不是整数
         */
        public static bool IsNumber(string value)
        {
            int result = 0;
            // Strictly positive: "0" and "-5" return false, as does anything int.TryParse rejects.
            return int.TryParse(value, out result) && result > 0;
        }


        /*
         * 下单类型转换
         * 
         * name 类型名称
         * 返回值 类型值
         */
        public static String getOrderTypeByName(String name)
        {
            // Maps the four order type names to the codes "1" to "4". A null or unknown name also
            // returns "1", so it cannot be told apart from a limit order.
            if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_LIMIT))
            {
                return "1";
            }
            else if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_MARKET))
            {
                return "2";
            }
            else if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT))
            {
                return "3";
            }
            else if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_STOPMARKET))
            {
                return "4";
            }

            return "1";
        }
    }
}
