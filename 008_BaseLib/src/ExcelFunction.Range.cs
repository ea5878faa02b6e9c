/*
 * Writes one value into a worksheet cell or range through Excel interop and formats it in the same
 * pass. The first overload passes its arguments on with a trailing false. The full overload
 * merges, then sets font, alignment, number format and value, then draws the requested edges,
 * shades title rows, wraps text and turns negatives red. GetNumberFormat turns the class's format
 * constants into Excel format codes, and SetBorder draws an edge only for styles other than
 * LINE_NONE. Every failure leaves the method as a ZDException.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace BaseLib
{
    public partial class ExcelFunction
    {
        /// <summary>
        /// These are the values of Excel's XlHAlign left, center and right and XlLineStyle
        /// continuous, kept as plain ints in place of the interop enums.
        /// </summary>
        private const int xlLeft = -4131, xlCenter = -4108, xlRight = -4152, xlContinuous = 1;
        private const int TitleColorIndex = 15;
        private const int RedColor = 255;

        /// <summary>
        /// 单元格（区域）写值，不合并，使用默认格式
        /// </summary>
        public static void SetRangeValue(Worksheet wSheet, string fromRange, string toRange, int size, int alignStyle, object value)
        {
            SetRangeValue(wSheet, fromRange, toRange, size, alignStyle, value, false);
        }

        /// <summary>
        /// 区域写值并设置格式：字号、对齐、数值格式（小数位 dotSize）、合并、四边线、粗体、背景、换行；
        /// isColor 时负数显示为红色
        /// </summary>
        public static void SetRangeValue(Worksheet wSheet, string fromRange, string toRange, int size, int alignStyle, object value, int dotSize, int lowerPick, bool mergeFg, int formatStyle = 3, int lineTopStyle = 0, int lineBottomStyle = 0, int lineLeftStyle = 0, int lineRightStyle = 0, bool boldStyle = false, int background = 0, bool isWrap = false, bool isColor = false)
        {
            try
            {
                Range range = wSheet.get_Range(fromRange, toRange);
                // Merging comes first, so the formatting and value below apply to the merged area
                // as a whole.
                if (mergeFg)
                    range.MergeCells = true;
                range.Font.Size = size;
                range.Font.Bold = boldStyle;
                // Any value other than ALIGN_LEFT or ALIGN_CENTER, including an unknown one,
                // aligns right.
                range.HorizontalAlignment = alignStyle == ALIGN_LEFT ? xlLeft : alignStyle == ALIGN_CENTER ? xlCenter : xlRight;
                // Example: FORMAT_DECIMAL with dotSize 2 gives "#,##0.00"; with dotSize 0 it gives
                // "#,##0".
                range.NumberFormat = GetNumberFormat(formatStyle, dotSize);
                range.Value2 = value;
                SetBorder(range, XlBordersIndex.xlEdgeTop, lineTopStyle);
                SetBorder(range, XlBordersIndex.xlEdgeBottom, lineBottomStyle);
                SetBorder(range, XlBordersIndex.xlEdgeLeft, lineLeftStyle);
                SetBorder(range, XlBordersIndex.xlEdgeRight, lineRightStyle);
                // Only TITLE_BACKGROUND shades the cells; every other background value leaves the
                // interior as it was.
                if (background == TITLE_BACKGROUND)
                    range.Interior.ColorIndex = TitleColorIndex;
                if (isWrap)
                    range.WrapText = true;
                // The value is read back as text and parsed, so a negative number or a numeric
                // string such as "-3.5" turns red, while null or non-numeric values never do.
                if (isColor && decimal.TryParse(Convert.ToString(value), out decimal number) && number < 0)
                    range.Font.Color = RedColor;
            }
            catch (CommonClassLib.ZDException ex)
            {
                // Errors that are already ZDException pass through, and any other error is
                // wrapped, so callers catch a single exception type.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new CommonClassLib.ZDException(ex);
            }
        }

        private static void SetBorder(Range range, XlBordersIndex edge, int lineStyle)
        {
            // Every style other than LINE_NONE draws the same continuous line, and the style
            // number is not used beyond this check.
            if (lineStyle == LINE_NONE)
                return;
            range.Borders[edge].LineStyle = xlContinuous;
        }

        /// <summary>
        /// 各格式常量对应的 Excel 数值格式
        /// </summary>
        private static string GetNumberFormat(int formatStyle, int dotSize)
        {
            // A dotSize of 0 or less gives no decimal part; 3 gives ".000".
            string decimals = dotSize > 0 ? "." + new string('0', dotSize) : "";
            // Only FORMAT_DECIMAL uses dotSize; the other formats have fixed decimals.
            if (formatStyle == FORMAT_DECIMAL) return "#,##0" + decimals;
            if (formatStyle == FORMAT_NUMBER) return "#,##0";
            if (formatStyle == FORMAT_RATE) return "0.00";
            if (formatStyle == FORMAT_PERCENT) return "0.00%";
            if (formatStyle == FORMAT_MONEY) return "#,##0.00";
            if (formatStyle == FORMAT_DATE) return "yyyy-mm-dd";
            if (formatStyle == FORMAT_DATETIME) return "yyyy-mm-dd hh:mm:ss";
            if (formatStyle == FORMAT_DATEHAV) return "yyyy/mm/dd";
            if (formatStyle == FORMAT_MONTH) return "yyyy-mm";
            // Any unknown format style falls back to "@", Excel's text format.
            return "@";
        }
    }
}
