/*
 * Wraps Excel automation through COM interop: starting an Excel application from its class ID,
 * exporting a workbook to PDF, building cell addresses, writing styled values into ranges, placing
 * pictures over a range and shortening contract numbers by exchange. The integer fields are codes
 * callers pass to SetRangeValue for format, alignment, font size, border, background, and dot and
 * lower pick defaults. Each SetRangeValue overload here fills in one default and forwards to the
 * next longer one, so a call giving neither dot size nor lower pick ends with 0 and 1. Both let
 * ZDException pass and wrap any other exception in one.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using DevExpress.XtraEditors;

namespace BaseLib
{
    public partial class ExcelFunction
    {
        /// <summary>
        /// Format codes for formatStyle; SetRangeValue defaults formatStyle to 3, which is
        /// FORMAT_RATE.
        /// </summary>
        public static int FORMAT_DECIMAL = 1;
        public static int FORMAT_NUMBER = 2;
        public static int FORMAT_RATE = 3;
        public static int FORMAT_PERCENT = 4;
        public static int FORMAT_STRING = 5;
        public static int FORMAT_MONEY = 6;
        public static int FORMAT_DATE = 7;
        public static int FORMAT_DATETIME = 8;
        public static int FORMAT_DATEHAV = 9;
        public static int FORMAT_MONTH = 10;
        public static int ALIGN_LEFT = 1;
        public static int ALIGN_CENTER = 2;
        public static int ALIGN_RIGHT = 3;
        /// <summary>
        /// Font sizes for the size argument, from 15 for large down to 7.
        /// </summary>
        public static int FONT_LARGE_SIZE = 15;
        public static int FONT_NORMAL_SIZE = 13;
        public static int FONT_LITTLE_SIZE = 10;
        public static int FONT_LITTLE_SIZE2 = 7;
       
        /// <summary>
        /// Border codes for the four line arguments, which default to 0, LINE_NONE.
        /// </summary>
        public static int LINE_NONE = 0;
        public static int LINE_SOLID_DOTTED = 3;

        /// <summary>
        /// Background codes; the SetRangeValue docs describe 1 as gray and 0 as the default fill.
        /// </summary>
        public static int NONE_BACKGROUND = 0;
        public static int TITLE_BACKGROUND = 1;

        /// <summary>
        /// Defaults the shorter SetRangeValue overloads supply: dotSize 0 and lower pick 1.
        /// </summary>
        public static int DEFAULT_DOT_SIZE = 0;
        public static int DEFAULT_LOWER_PICK = 1;

        /// <summary>
        /// 创建Excel App对象
        /// </summary>
        /// <returns></returns>
        public static Application CreateExcelApp()     
        {
            try
            {
                // Resolves Excel's COM class by its registered CLSID; if Excel is not installed,
                // the CreateInstance call below fails and the exception reaches the caller.
                Type etype = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));

                // Each call starts a new Excel instance; nothing here quits or releases it, so
                // that is left to the caller.
                Application exp = (Application)Activator.CreateInstance(etype);

                return exp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建Excel App对象
        /// </summary>
        /// <returns></returns>
        public static Application CreateExcelApp(bool isVisible, bool isDisplayAlerts, bool isAlertBeforeOverwriting)
        {
            try
            {
                Type etype = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));

                Application exp = (Application)Activator.CreateInstance(etype);

                // The trailing comments describe the false case; passing true shows the window,
                // alert dialogs or overwrite prompt instead. These are set before any workbook is
                // opened.
                exp.Visible = isVisible;              // 不可见
                exp.DisplayAlerts = isDisplayAlerts;            // 不弹出对话
                exp.AlertBeforeOverwriting = isAlertBeforeOverwriting;  // 不进行覆盖提示
                
                return exp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// excel文件另存为PDF文件
        /// </summary>
        /// <param name="wBook">EXCEL工作簿对</param>
        /// <param name="targetPath">保存的路径</param>
        public static void SaveAsToPDF(Workbook wBook, string targetPath)
        {
            try
            {
                // Exports the whole workbook at standard quality with document properties included
                // and print areas honored; the missing From, To and open-after-publish arguments
                // keep every page and leave the PDF unopened.
                wBook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, targetPath, XlFixedFormatQuality.xlQualityStandard, true, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取单元格名称
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static string getCellName(string cell, int row)
        {
            // Joins a column letter and a row number with no checks, e.g. ("C", 12) gives "C12".
            return cell + row.ToString();
        }

        /// <summary>
        /// 赋值并设置样式
        /// </summary>
        /// <param name="wSheet"></param>
        /// <param name="fromRange"></param>
        /// <param name="toRange"></param>
        /// <param name="size"></param>
        /// <param name="alignStyle"></param>
        /// <param name="value"></param>
        /// <param name="mergeFg"></param>
        /// <param name="formatStyle"></param>
        /// <param name="lineTopStyle"></param>
        /// <param name="lineBottomStyle"></param>
        /// <param name="lineLeftStyle"></param>
        /// <param name="lineRightStyle"></param>
        /// <param name="boldStyle"></param>
        ///  <param name="isWrap">内容自动换行</param>
        /// <param name="background">背景色 0表示默认 1表示灰色</param>
        /// <param name="isColor">是否添加颜色，针对盈利金额添加颜色</param>
        public static void SetRangeValue(Worksheet wSheet, string fromRange, string toRange, int size, int alignStyle, object value, bool mergeFg, int formatStyle = 3, int lineTopStyle = 0, int lineBottomStyle = 0, int lineLeftStyle = 0, int lineRightStyle = 0, bool boldStyle = false, int background = 0, bool isWrap = false, bool isColor=false)
        {
            try
            {
                // Supplies DEFAULT_DOT_SIZE (0) as dotSize; mergeFg then binds to the overload
                // below, which takes dotSize before it.
                SetRangeValue(wSheet, fromRange, toRange, size, alignStyle, value, DEFAULT_DOT_SIZE, mergeFg, formatStyle, lineTopStyle, lineBottomStyle, lineLeftStyle, lineRightStyle, boldStyle, background, isWrap, isColor);
            }
            catch (CommonClassLib.ZDException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // ZDException is rethrown as is, while any other failure is wrapped in a
                // ZDException, so callers catch one type.
                throw new CommonClassLib.ZDException(ex);
            }
        }


        /// <summary>
        /// 赋值并设置样式
        /// </summary>
        /// <param name="wSheet"></param>
        /// <param name="fromRange"></param>
        /// <param name="toRange"></param>
        /// <param name="size"></param>
        /// <param name="alignStyle"></param>
        /// <param name="value"></param>
        /// <param name="mergeFg"></param>
        /// <param name="formatStyle">小数格式化，传入0,1或不传</param>
        /// <param name="lineTopStyle"></param>
        /// <param name="lineBottomStyle"></param>
        /// <param name="lineLeftStyle"></param>
        /// <param name="lineRightStyle"></param>
        /// <param name="boldStyle"></param>
        /// <param name="background">背景色 0表示默认 1表示灰色</param>
        ///  <param name="isWrap">内容自动换行</param>
        /// <param name="isColor">是否添加颜色，针对盈利金额添加颜色</param>
        public static void SetRangeValue(Worksheet wSheet, string fromRange, string toRange, int size, int alignStyle, object value, int dotSize, bool mergeFg, int formatStyle=3, int lineTopStyle = 0, int lineBottomStyle = 0, int lineLeftStyle = 0, int lineRightStyle = 0, bool boldStyle = false, int background = 0, bool isWrap = false, bool isColor = false)
        {
            try
            {
                // Adds DEFAULT_LOWER_PICK (1) after dotSize and forwards to the overload that also
                // takes that argument.
                SetRangeValue(wSheet, fromRange, toRange, size, alignStyle, value, dotSize, DEFAULT_LOWER_PICK, mergeFg, formatStyle, lineTopStyle, lineBottomStyle, lineLeftStyle, lineRightStyle, boldStyle, background, isWrap, isColor);
            }
            catch (CommonClassLib.ZDException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new CommonClassLib.ZDException(ex);
            }
        }
        
        /// <summary>
        /// 固定插入图片方法
        /// </summary>
        /// <param name="wSheet">sheet名</param>
        /// <param name="RangeName">区域名</param>
        /// <param name="PicturePath">图片位置</param>
        /// <param name="logWidth">图片宽</param>
        /// <param name="logHeight">图片高</param>
        public static void InsertPicture(Worksheet wSheet, string RangeName, string PicturePath, int logWidth, int logHeight)
        {
            Range oRange;
            // RangeName is an address such as "B2" or "B2:D6"; only its top-left corner positions
            // the picture.
            oRange = wSheet.get_Range(RangeName, Type.Missing);
            oRange.Select();
            float Left = Convert.ToSingle(oRange.Left);
            float Top = Convert.ToSingle(oRange.Top);

            // The file is embedded rather than linked (LinkToFile false, SaveWithDocument true),
            // so the workbook keeps the image without the source path; width and height are used
            // as given, in points, without keeping the aspect ratio.
            wSheet.Shapes.AddPicture(PicturePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, Left, Top, logWidth, logHeight);

        }

        /// <summary>
        /// 获取合同号
        /// </summary>
        /// <param name="oldMatchNo"></param>
        /// <param name="exchangeNo"></param>
        /// <returns></returns>
        public static string GetMatchNo(string oldMatchNo, string exchangeNo)
        {
            // Null gives an empty string; every other input is trimmed first, and exchange names
            // are compared case-sensitively.
            if (oldMatchNo == null)
            {
                return "";
            }
            oldMatchNo = oldMatchNo.Trim();
            if (exchangeNo != "NYBOT" && exchangeNo != "LME")
            {
                // Other exchanges keep the last 20 characters, e.g. a 25-character number becomes
                // Substring(5, 20).
                if (oldMatchNo.Length <= 20)
                {
                    return oldMatchNo;
                }
                return oldMatchNo.Substring((oldMatchNo.Length - 20),20);
            }
            else
            {
                if (exchangeNo == "NYBOT")
                {
                    // NYBOT removes every occurrence of its own name, trims, then keeps the first
                    // 20 characters, trimmed again.
                    oldMatchNo = oldMatchNo.Replace(exchangeNo, "").Trim();
                    if (oldMatchNo.Length <= 20)
                    {
                        return oldMatchNo;
                    }
                    return oldMatchNo.Substring(0, 20).Trim();
                }
                else if (exchangeNo == "LME")
                {
                    // For LME, up to 10 characters is returned whole, and 11 to 20 characters
                    // drops the first 10, so a 15-character number keeps its last 5. Longer
                    // numbers keep characters 10 through 19.
                    if (oldMatchNo.Length <= 10)
                    {
                        return oldMatchNo;
                    }
                    else if (oldMatchNo.Length <= 20)
                    {
                        return oldMatchNo.Substring(10);
                    }
                    else
                    {
                        return oldMatchNo.Substring(10, 10);
                    }
                }
            }
            return oldMatchNo;
        }
    }
}
