/*
 * Exports the fill lists behind the order search form's tabs into one Excel workbook saved at the
 * given path, with one worksheet per tab. It walks the tabs of tabControl_OrderSearch in order and
 * picks a sheet layout by comparing each caption with known tab pages: domestic futures (A to O),
 * other futures (A to N), the stock tab, or a shared A to J layout for everything else. The stock
 * tab expands into one sheet per sub-tab of tabControl_OrderStockSearch, so the two tab controls
 * together decide how many sheets are made up front. Every sheet gets a notice, a bilingual title,
 * user and date lines and two heading rows; then a row writer is called per fill, its returned row
 * feeding the next call and its buy and sell quantities summed into a total row. Fill data comes
 * from lists held in GlobalValues and TradeDataManager, and Excel is quit in the finally block
 * whether filling and saving succeed or fail.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using FenneLio;
using DevExpress.XtraTab;

using static VelnoVik.TradeSearch.FormTradeSearchBase;
using static VelnoVik.TradeSearch.FormTradeSearchFuturesCN;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        /// <summary>
        /// 输出当前成交列表中的数据到Excel文件
        /// </summary>
        private void outportFilledDetailDataList(string fileName)
        {
            // Any failure is logged and thrown on, so the caller sees that the export failed.
            try
            {
                // An existing file at the target path is removed first, so SaveAs writes to a path
                // that does not exist yet.
                if (File.Exists(fileName))
                {
                    // If the file is open elsewhere the delete throws an IOException. That reaches
                    // the outer catch, which logs and rethrows it before any Excel instance
                    // exists, so there is nothing to quit on that path.
                    File.Delete(fileName);
                }

                //建立Excel对象
                Microsoft.Office.Interop.Excel.Application excel = ExcelFunction.CreateExcelApp(false, false, false); ;
                // When no Excel instance can be created, the export ends silently with nothing
                // written.
                if (excel == null)
                {
                    // The delete above has already run, so an export that stops here leaves no
                    // file at the path, neither the old one nor a new one, and the caller gets no
                    // exception.
                    return;
                }
                // This try and its finally pair with the Excel instance created above: whatever
                // happens while the workbook is built and saved, the finally block quits that
                // instance before control leaves the method.
                try
                {
                    // This is the 1-based worksheet index, not a row number. It advances once per
                    // tab and jumps past the stock sheets.
                    int rowCount = 0;//工作表序号
                    // Index of the last sheet written for a stock sub-tab. It is only meaningful
                    // inside the stock branch.
                    int wb2Count = 0;
                    //生成Excel中的工作薄sheet1  
                    Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(Type.Missing);
                    // One sheet per tab in both tab controls, less one, because the stock tab in
                    // the first control gets no sheet of its own; its sub-tabs in the second
                    // control take its place. For example, 4 tabs including the stock tab plus 3
                    // stock sub-tabs gives 4 + 3 - 1 = 6 sheets.
                    var tabPageMax = tabControl_OrderSearch.TabPages.Count + tabControl_OrderStockSearch.TabPages.Count - 1;
                    // Starts from the sheets the new workbook already has and adds only the
                    // shortfall. If the workbook already has enough, no sheet is added.
                    for (int iCopy = workbook.Sheets.Count; iCopy < tabPageMax; iCopy++)
                    {
                        // With no Before or After sheet given, Excel inserts each new worksheet
                        // ahead of the active sheet. All sheets are still blank here and are later
                        // reached only by index, so their position does not matter. If the new
                        // workbook already has more sheets than tabPageMax, the extras stay blank
                        // in the saved file.
                        Microsoft.Office.Interop.Excel.Worksheet worksheetzongheCC = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(Type.Missing,
                        Type.Missing,
                        Type.Missing,
                        Type.Missing);
                    }

                    // Sheet order follows this control's tab order. Each pass claims the next
                    // sheet index, except the stock tab, which claims one per sub-tab. With tabs
                    // domestic futures, futures, stock and one more, and three stock sub-tabs, the
                    // sheets used are 1, 2, then 3 to 5 for the sub-tabs, then 6.
                    foreach (TabPage tp in tabControl_OrderSearch.TabPages)
                    {
                        // Incremented before the lookup, so the first tab writes to sheet 1 and
                        // the counter always equals the index just used.
                        rowCount++;
                        // Worksheets are indexed from 1. The sheet count built above guarantees
                        // that this index exists.
                        Microsoft.Office.Interop.Excel.Worksheet worksheetCC = workbook.Worksheets[(object)rowCount] as Microsoft.Office.Interop.Excel.Worksheet;
                        // Every branch below is chosen by comparing this text with the Text of a
                        // known tab page. In an if/else chain the first match wins, so two tab
                        // pages sharing a caption would both take the earlier branch.
                        string caption = tp.Text;
                        // The sheet name is taken from the tab caption. Excel rejects names that
                        // are duplicated or contain certain characters, and that would fail the
                        // whole export into the inner catch.
                        worksheetCC.Name = caption;
                        // Row 1 holds the notice and rows 2 and 3 stay empty; the title starts at
                        // row 4. The layout is title at 4, English title at 5, user at 7, date at
                        // 8, Chinese headings at 10 and English headings at 11.
                        int startRow = 4;//开始写明细的行数


                        //如果是期货账户
                        if (caption == tabPageFuturesCN.Text)
                        {
                            // The domestic futures layout spans A to O because it has an extra
                            // Open/Close column in G. Every later column is shifted one to the
                            // right of the other futures layout.
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + 1, "O" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic", null), true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);

                            // Row 4 carries the Chinese title across the full width of this
                            // layout.
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + startRow, "O" + startRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // startRow is now 5, the row for the English title.
                            startRow++;
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + startRow, "O" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Two steps leave row 6 blank between the title block and the user
                            // line.
                            startRow += 1;
                            startRow += 1;
                            // The user label at K to M and its value at N to O end in the last
                            // column of this layout, so the block sits flush with the right edge
                            // of the title.
                            ExcelFunction.SetRangeValue(worksheetCC, "K" + startRow, "M" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            // The value is CurrentUserFutures and CurrentFuturesUserName joined by
                            // a space. Both futures layouts use these fields; the stock layouts
                            // use the stock user fields instead.
                            ExcelFunction.SetRangeValue(worksheetCC, "N" + startRow, "O" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            // startRow is now 8, the date row directly under the user line.
                            startRow += 1;
                            // The date label reaches one column further left than the user label,
                            // J to M, while its value shares N to O with the user value above it.
                            ExcelFunction.SetRangeValue(worksheetCC, "J" + startRow, "M" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            // The date is the local date at the moment of export in yyyy-MM-dd
                            // form, not a date taken from any fill.
                            ExcelFunction.SetRangeValue(worksheetCC, "N" + startRow, "O" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            // First of the two steps that leave row 9 empty.
                            startRow += 1;
                            // Two steps leave row 9 blank before the column headings.
                            startRow += 1;
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "开/平", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Buy sits in H here because G is taken by Open/Close; the domestic
                            // futures total row writes the buy total into H.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Premium spans K-L, the same two cells the premium total fills when
                            // it is not zero.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("K", startRow), ExcelFunction.getCellName("L", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Commission spans M-N, the same cells that receive the commission
                            // total for this tab.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("M", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Currency in O is the last column of this layout and of its notice
                            // and title ranges.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("O", startRow), ExcelFunction.getCellName("O", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // startRow is now 11. The English heading row mirrors row 10 cell for
                            // cell, so any column change has to be made in both rows.
                            startRow++;
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Open/Close in G is the English counterpart of the 开/平 heading above
                            // and exists only in the domestic futures layout.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Open/Close", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("K", startRow), ExcelFunction.getCellName("L", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Commission again spans M-N, matching the Chinese heading above it
                            // and the total cells.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("M", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("O", startRow), ExcelFunction.getCellName("O", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (caption == tabPageFutures.Text)
                        {
                            // The other futures layout spans A to N with no Open/Close column. Its
                            // total cells at the bottom use matching columns, G/H for quantity,
                            // J-K for premium and L-M for commission.
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic", null), true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            // Same row plan as the domestic futures layout: title on row 4,
                            // English title on row 5, with every full-width range ending at N.
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + startRow, "N" + startRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // startRow is now 5.
                            startRow++;
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + startRow, "N" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            startRow += 1;
                            startRow += 1;
                            // User label K-L and value M-N are one column narrower than in the
                            // domestic layout, so the value still ends at the last column, N.
                            ExcelFunction.SetRangeValue(worksheetCC, "K" + startRow, "L" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            // Both futures layouts show the same futures user fields.
                            ExcelFunction.SetRangeValue(worksheetCC, "M" + startRow, "N" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            startRow += 1;
                            // The date label spans J to L and its value sits under the user value
                            // in M-N.
                            ExcelFunction.SetRangeValue(worksheetCC, "J" + startRow, "L" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, "M" + startRow, "N" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            startRow += 1;
                            startRow += 1;
                            // Row 10 Chinese headings: time A-B, number C, contract D-F, buy G,
                            // sell H, price I, premium J-K, commission L-M, currency N. A column
                            // moved here must also move in the English heading row and in this
                            // tab's total row.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Buy takes G, the column the domestic layout gives to Open/Close.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("K", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("L", startRow), ExcelFunction.getCellName("M", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Currency in N is the last column of this layout.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("N", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // startRow is now 11, the English heading row.
                            startRow++;
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("K", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("L", startRow), ExcelFunction.getCellName("M", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("N", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (caption == tabPageStock.Text)
                        {
                            // Step back one so the first stock sub-tab reuses the sheet index that
                            // rowCount just claimed for the stock tab. For example, rowCount 3
                            // gives wb2Count 2, and the first sub-tab then writes to sheet 3.
                            wb2Count = rowCount - 1;

                            // Sub-tabs are visited in this control's order and each one advances
                            // wb2Count, so each consumes one sheet. With no sub-tabs the loop does
                            // not run, wb2Count stays at rowCount minus one, and the next
                            // first-level tab writes to the index the stock tab claimed.
                            foreach (TabPage tpStock in tabControl_OrderStockSearch.TabPages)
                            {
                                // On the first pass this brings wb2Count back to the very index
                                // rowCount claimed for the stock tab.
                                wb2Count++;
                                // Fetched by index as in the outer loop. The up-front sheet count
                                // leaves room: with the stock tab third of four tabs and three
                                // sub-tabs, indexes 3 to 5 are used out of 6.
                                var writer = workbook.Worksheets[(object)wb2Count] as Microsoft.Office.Interop.Excel.Worksheet;
                                var tDes = tpStock.Text;
                                // The first sub-tab renames the sheet that was just named after
                                // the stock tab's own caption, so that caption does not survive as
                                // a sheet name.
                                writer.Name = tDes;

                                // Each stock sub-tab gets its own sheet, so the row counter
                                // restarts at 4 for every one.
                                startRow = 4;

                                // Stock sheets span A to J and have no premium or commission
                                // columns, so only quantity totals are written.
                                ExcelFunction.SetRangeValue(writer, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic", null), true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                // Row 4 carries the Chinese title across A to J, the full width of
                                // the stock layout.
                                ExcelFunction.SetRangeValue(writer, "A" + startRow, "J" + startRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                // startRow is now 5 for the English title.
                                startRow++;
                                ExcelFunction.SetRangeValue(writer, "A" + startRow, "J" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                startRow += 1;
                                startRow += 1;
                                // User label G-H and value I-J end at the last stock column, J.
                                ExcelFunction.SetRangeValue(writer, "G" + startRow, "H" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                        0, 0, 0, 0, false, 0, false, false);
                                // Every stock sub-tab shows the user from CurrentUserStockHK and
                                // CurrentStockUserName, whichever market the sub-tab lists.
                                ExcelFunction.SetRangeValue(writer, "I" + startRow, "J" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING,
                                        0, 0, 0, 0, false, 0, false, false);
                                startRow += 1;
                                // The date label spans F to H and its value sits under the user
                                // value in I-J.
                                ExcelFunction.SetRangeValue(writer, "F" + startRow, "H" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                        0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, "I" + startRow, "J" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                        0, 0, 0, 0, false, 0, false, false);
                                startRow += 1;
                                startRow += 1;
                                // Row 10 Chinese headings: time A-B, number C, contract D-F, buy
                                // G, sell H, price I, currency J. The total row below puts the buy
                                // and sell totals into G and H under these headings.
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                // startRow is now 11. The English row mirrors row 10, so a column
                                // change belongs in both.
                                startRow++;
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                // Totals are reset for each stock sub-tab, so each sheet sums only
                                // its own fills.
                                int totalQtyBuy = 0, totalQtySell = 0;//合计买、卖数量
                                // These only receive each call's quantities and are overwritten on
                                // every call; the running sums are the two variables above.
                                int intTotalQtyBuy = 0, intTotalQtySell = 0;

                                // Sub-tabs are matched to their data list by caption. A sub-tab
                                // with no matching branch still gets headings and a zero total
                                // row.
                                if (tDes == tabPageStockHK.Text)
                                {
                                    // HK fills come from TradeDataManager.StockHKEX. The first
                                    // call gets row 11, the English heading row, and every call's
                                    // returned row becomes the row passed to the next one.
                                    foreach (var itemDetail in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                    {
                                        //写入行
                                        startRow = WriteFilledInfoRow(itemDetail, startRow, writer, out intTotalQtyBuy, out intTotalQtySell);
                                        // For example, two calls reporting 100 bought and then 200
                                        // sold leave totalQtyBuy at 100 and totalQtySell at 200.
                                        totalQtyBuy += intTotalQtyBuy;
                                        totalQtySell += intTotalQtySell;
                                    }
                                }
                                else if (tDes == tabPageStockCN.Text)
                                {
                                    // The CN sub-tab reads its list from GlobalValues rather than
                                    // from TradeDataManager.
                                    foreach (var itemDetail in GlobalValues.ChengJiaoDetailDataListStockCN)
                                    {
                                        //写入行
                                        startRow = WriteFilledInfoRow(itemDetail, startRow, writer, out intTotalQtyBuy, out intTotalQtySell);
                                        totalQtyBuy += intTotalQtyBuy;
                                        totalQtySell += intTotalQtySell;
                                    }
                                }
                                else if (tDes == tabPageStockAM.Text)
                                {
                                    // The AM sub-tab reads the StockNASD list.
                                    foreach (var itemDetail in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                    {
                                        //写入行
                                        startRow = WriteFilledInfoRow(itemDetail, startRow, writer, out intTotalQtyBuy, out intTotalQtySell);
                                        totalQtyBuy += intTotalQtyBuy;
                                        totalQtySell += intTotalQtySell;
                                    }
                                }
                                else if (tDes == tabPageStockKRX.Text)
                                {
                                    // KRX is matched only here. The first-level totals block has
                                    // no KRX branch, so a first-level tab with this caption would
                                    // get headings and zero totals only.
                                    foreach (var itemDetail in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                                    {
                                        //写入行
                                        startRow = WriteFilledInfoRow(itemDetail, startRow, writer, out intTotalQtyBuy, out intTotalQtySell);
                                        totalQtyBuy += intTotalQtyBuy;
                                        totalQtySell += intTotalQtySell;
                                    }
                                }
                                // The total row goes directly after the last fill row. It sits in
                                // the same G/H columns as the Buy and Sell headings.
                                startRow++;
                                // With an empty list startRow is still 11, so the total row lands
                                // on 12 and the spacer on 13.
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("E", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING,
                                  0, 0, 0, 0, false, 0, false, false);
                                // Quantity totals are written with number format, unlike the text
                                // cells above them.
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtyBuy, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The sell total goes in H, under the Sell heading.
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtySell, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // Moves to the row after the totals, which is written with an
                                // empty string across A to J.
                                startRow++;
                                //空行 用作间距
                                ExcelFunction.SetRangeValue(writer, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING,
                                   0, 0, 0, 0, false, 0, false, false);
                            }
                            // Later tabs in the first control continue after the last stock sheet.
                            // Without this they would overwrite the stock sheets.
                            rowCount = wb2Count;
                            // The stock sheets already have their rows and totals, so the shared
                            // totals block below is skipped for this tab.
                            continue;
                        }
                        else
                        {
                            // Any first-level tab whose caption matches neither futures tab nor
                            // the stock tab uses this A to J layout, the same as a stock sub-tab
                            // sheet. Whether it gets rows depends on its caption matching a list
                            // in the totals block below.
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic", null), true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + startRow, "J" + startRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // startRow is now 5 for the English title.
                            startRow++;
                            ExcelFunction.SetRangeValue(worksheetCC, "A" + startRow, "J" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            startRow += 1;
                            startRow += 1;
                            ExcelFunction.SetRangeValue(worksheetCC, "G" + startRow, "H" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            // Like the stock sub-tab sheets, this layout shows the stock user
                            // fields.
                            ExcelFunction.SetRangeValue(worksheetCC, "I" + startRow, "J" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            startRow += 1;
                            ExcelFunction.SetRangeValue(worksheetCC, "F" + startRow, "H" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, "I" + startRow, "J" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);


                            startRow += 1;
                            startRow += 1;
                            // Row 10 headings match the stock sub-tab layout column for column,
                            // and the total row for this layout uses G and H.
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // startRow is now 11, the English heading row.
                            startRow++;
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING,
                                ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }

                        // This is the same exclusion as the continue above; the stock tab's data
                        // was written per sub-tab.
                        if (caption != tabPageStock.Text)
                        {
                            // Totals are local to one tab, so no sums leak between sheets.
                            int totalQtyBuy = 0, totalQtySell = 0;//合计买、卖数量
                            // Only the two futures branches add to this; for every other caption
                            // it stays 0.
                            decimal totalRoyalty = 0;//权利金合计
                            decimal totalShouXuFei = 0;//手续费合计
                            // Out holders for a single call, overwritten each time; the sums above
                            // carry the totals.
                            int intTotalQtyBuy = 0, intTotalQtySell = 0;
                            // Each caption picks its own data list and row writer. Both futures
                            // tabs also sum premium and commission from the string fields through
                            // PaseDecimal.
                            if (caption == tabPageStockHK.Text)
                            {
                                // A first-level HK tab reads the same StockHKEX list as the HK
                                // stock sub-tab.
                                foreach (var itemDetail in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                {
                                    startRow = WriteFilledInfoRow(itemDetail, startRow, worksheetCC, out intTotalQtyBuy, out intTotalQtySell);
                                    totalQtyBuy += intTotalQtyBuy;
                                    totalQtySell += intTotalQtySell;
                                }
                            }
                            else if (caption == tabPageFutures.Text)
                            {
                                // Rows and totals are built in one pass, so the premium and
                                // commission sums cover exactly the items passed to the row
                                // writer.
                                foreach (var itemDetail in GlobalValues.ChengJiaoDetailDataList)
                                {
                                    //写入行
                                    startRow = WriteFilledInfoRowFutures(itemDetail, startRow, worksheetCC, out intTotalQtyBuy, out intTotalQtySell);
                                    totalQtyBuy += intTotalQtyBuy;
                                    totalQtySell += intTotalQtySell;
                                    // Premium and commission are summed as decimal. Each value is
                                    // parsed from the fill's text field.
                                    totalRoyalty += GlobalFunctions.PaseDecimal(itemDetail.royalty);
                                    // If PaseDecimal yields 1.5 and 2.25 for two fills,
                                    // totalRoyalty is 3.75 and the premium total is written; if
                                    // every fill yields 0, the premium cells stay empty.
                                    totalShouXuFei += GlobalFunctions.PaseDecimal(itemDetail.shouxufei);
                                }
                            }
                            else if (caption == tabPageStockCN.Text)
                            {
                                // A first-level CN tab reads the same GlobalValues list as the CN
                                // stock sub-tab.
                                foreach (var itemDetail in GlobalValues.ChengJiaoDetailDataListStockCN)
                                {
                                    //写入行
                                    startRow = WriteFilledInfoRow(itemDetail, startRow, worksheetCC, out intTotalQtyBuy, out intTotalQtySell);
                                    totalQtyBuy += intTotalQtyBuy;
                                    totalQtySell += intTotalQtySell;
                                }
                            }
                            else if (caption == tabPageFuturesCN.Text)
                            {
                                // Domestic futures has its own row writer, separate from the other
                                // futures tab's writer.
                                foreach (var itemDetail in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                                {
                                    //写入行
                                    startRow = WriteFilledInfoRowFuturesCN(itemDetail, startRow, worksheetCC, out intTotalQtyBuy, out intTotalQtySell);
                                    totalQtyBuy += intTotalQtyBuy;
                                    totalQtySell += intTotalQtySell;
                                    // The same premium and commission sums as the other futures
                                    // tab, over this tab's list.
                                    totalRoyalty += GlobalFunctions.PaseDecimal(itemDetail.royalty);
                                    totalShouXuFei += GlobalFunctions.PaseDecimal(itemDetail.shouxufei);
                                }
                            }
                            else if (caption == tabPageStockAM.Text)
                            {
                                // A first-level AM tab reads the same StockNASD list as the AM
                                // stock sub-tab. A caption that matches none of these branches
                                // writes no rows and keeps all totals at 0.
                                foreach (var itemDetail in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                {
                                    //写入行
                                    startRow = WriteFilledInfoRow(itemDetail, startRow, worksheetCC, out intTotalQtyBuy, out intTotalQtySell);
                                    totalQtyBuy += intTotalQtyBuy;
                                    totalQtySell += intTotalQtySell;
                                }
                            }

                            // The total row layout must follow the heading columns of the same
                            // tab. Domestic futures is offset one column to the right because of
                            // Open/Close.
                            if (caption == tabPageFuturesCN.Text)
                            {
                                // The total row for domestic futures; with no fills it lands on
                                // row 12, right after the English headings.
                                startRow++;
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("E", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING,
                                  0, 0, 0, 0, false, 0, false, false);
                                // The buy total goes in H, under the Buy heading of this layout.
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtyBuy, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The sell total goes in I, under the Sell heading.
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtySell, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The premium total is left blank when it sums to zero. Commission
                                // is always written, even when it is zero.
                                if (totalRoyalty != 0)
                                {
                                    // The total is written with string format, not number format,
                                    // unlike the quantity totals.
                                    ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("K", startRow), ExcelFunction.getCellName("L", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalRoyalty, true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }
                                // The commission total fills M-N, the same cells as the commission
                                // headings.
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("M", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalShouXuFei, true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The spacer row after the totals spans A to O, the width of this
                                // layout.
                                startRow++;
                                //空行 用作间距
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("O", startRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING,
                                   0, 0, 0, 0, false, 0, false, false);
                            }
                            else if (caption == tabPageFutures.Text)
                            {
                                // For the other futures tab: label E-F, buy G, sell H, premium J-K
                                // and commission L-M, each under its own heading.
                                startRow++;
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("E", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING,
                                  0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtyBuy, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtySell, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The same zero rule as the domestic layout: the premium cells J-K
                                // stay empty when totalRoyalty is 0.
                                if (totalRoyalty != 0)
                                {
                                    ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("K", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalRoyalty, true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }
                                // The commission total in L-M is written even when it is 0.
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("L", startRow), ExcelFunction.getCellName("M", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalShouXuFei, true, ExcelFunction.FORMAT_STRING,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The spacer row spans A to N, the width of this layout.
                                startRow++;
                                //空行 用作间距
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING,
                                   0, 0, 0, 0, false, 0, false, false);
                            }
                            else
                            {
                                // Covers every remaining first-level caption, all using the A to J
                                // layout, which has only buy and sell totals.
                                startRow++;
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("E", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING,
                                  0, 0, 0, 0, false, 0, false, false);
                                // The buy total goes in G, under the Buy heading of the A to J
                                // layout.
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtyBuy, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalQtySell, false, ExcelFunction.FORMAT_NUMBER,
                                    ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The spacer row spans A to J.
                                startRow++;
                                //空行 用作间距
                                ExcelFunction.SetRangeValue(worksheetCC, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("J", startRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING,
                                   0, 0, 0, 0, false, 0, false, false);
                            }

                        }
                    }
                    // The file is saved before it is closed. Close is then given the same path
                    // with save set to true.
                    workbook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    if (workbook != null)
                    {
                        // Close takes SaveChanges, Filename and RouteWorkbook in that order;
                        // routing is turned off here.
                        workbook.Close(true, fileName, false);
                    }
                    // This releases the reference so that the finally block's collection can free
                    // the workbook's COM wrapper.
                    workbook = null;
                }
                catch (Exception eW)
                {
                    // Errors while filling or saving the sheets are logged and thrown on. The finally
                    // block still quits Excel, so no hidden Excel process is left running.
                    GlobalFunctions.logException(eW);
                    // A bare throw rethrows the same exception with its stack trace, so the outer
                    // catch receives it unchanged after the finally block has run.
                    throw;
                }
                finally
                {
                    // The generation is read while the reference is still held, so the forced
                    // collection below targets the generation holding the Excel wrapper.
                    int generation = 0;
                    // excel is set before the inner try and the null case has already returned, so
                    // it still holds the instance here.
                    generation = GC.GetGeneration(excel);
                    if (excel != null)
                    {
                        // Quit shuts the Excel process started for this export. Nulling the
                        // reference lets the collection release the COM object.
                        excel.Quit();
                        // Once Quit has run the instance must not be used again; setting the
                        // reference to null keeps it from being reached afterwards.
                        excel = null;
                    }
                    // GC.Collect with a generation collects generations 0 through that one; if the
                    // wrapper has reached generation 2, this becomes a full collection.
                    GC.Collect(generation);
                }



            }
            catch (Exception e)
            {
                // The outer catch covers failures outside the workbook work, such as the file
                // delete, and those thrown on from it. It logs them and throws them on.
                GlobalFunctions.logException(e);
                // Exceptions rethrown by the inner catch pass through here as well, so they are
                // logged in both catches before reaching the caller.
                throw;
            }
        }

    }
}
