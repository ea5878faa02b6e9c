/*
 * Builds one Excel workbook of filled-trade details through Excel interop. Each main tab page gets
 * a sheet, and the stock tab gives way to one sheet per stock sub-tab. For every sheet the tab
 * text picks the column layout and the fill list, then the notice, the bilingual header rows, the
 * fill rows from the class's row writers and a totals row are written in turn. irow is the running
 * row cursor and sheetIndex the running sheet slot, and the stock sub-tab loop advances sheetIndex
 * so main tabs and sub-tabs share one sequence of slots. Excel is started before any sheet is
 * touched and quit in a finally block, and every failure is logged and thrown on to the caller.
 */
using System;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using BaseLib;
using BaseLib.Bean;

using Microsoft.Office.Interop.Excel;


using static VelnoVik.TradeSearch.FormTradeSearchBase;
using static VelnoVik.TradeSearch.FormTradeSearchFuturesCN;

namespace VelnoVik.search
{
    /// <summary>
    /// 挂单查询
    /// </summary>
    public partial class FormSearchGuaDan : DummyDoc , FormInterface
    {
        /// <summary>
        /// Writes the filled trades of every tab to one workbook at fileName, replacing any
        /// existing file. Errors are logged and thrown on, so the caller can tell that the file
        /// was not written.
        /// </summary>
        private void outportFilledDetailDataList(string fileName)
        {
            // The outer try covers the file delete and the start of Excel. The inner try below
            // covers only the work on the workbook, so the finally block that quits Excel is
            // entered only after Excel has been created.
            try
            {
                // An existing file is removed first, so SaveAs writes a new file under that name.
                // If the file is open or locked, Delete throws, the outer catch logs it and throws
                // it on, and nothing is exported.
                if (System.IO.File.Exists(fileName))
                {
                    // Deleting before Excel starts means a locked or read-only target fails the
                    // export before any automation object exists. Then there is nothing to quit
                    // and no half-built workbook to discard.
                    System.IO.File.Delete(fileName);
                }
                // Excel automation must be available on the machine. Without it, no workbook is
                // written.
                Microsoft.Office.Interop.Excel.Application excel = CreateExcelApp(false, false, false);
                // If Excel could not be started, the method returns without creating a file and
                // without telling the caller.
                if (excel == null)
                {
                    // Returning before the inner try means its finally block, which reads and
                    // quits excel, never runs with a null excel.
                    return;
                }
                // All work on the workbook sits inside this try so its finally block is paired
                // with the successful CreateExcelApp call above and runs on every path out of it.
                try
                {
                    // A 1-based sheet slot, matching Excel's Worksheets indexing. It starts at 0
                    // because each main tab increments it before use, and the stock branch moves
                    // it on past the sheets its sub-tabs fill.
                    int sheetIndex = 0;
                    // The number of sheets the workbook must hold before any page is written. It
                    // is worked out once from the two tab counts and not changed afterwards.
                    int sheetCount = 0;
                    // A row cursor shared by every layout branch. Each sheet resets it to 4, the
                    // header steps move it down one row at a time, and each row writer call takes
                    // it in and hands back the index the next step builds on.
                    int irow = 0;
                    // Passing Missing creates a blank workbook with Excel's default number of
                    // sheets, which the loop below tops up to sheetCount.
                    Workbook workBook = excel.Workbooks.Add(System.Type.Missing);

                    // One sheet per tab of both tab controls, minus one, because the stock tab in
                    // the main control gets no sheet of its own. Its slot goes to the first stock
                    // sub-tab. For example, 4 main tabs and 4 stock tabs give 4 + 4 - 1 = 7
                    // sheets.
                    sheetCount = tabControl_GuaDanSearch.TabPages.Count + tabControl_GuaDanStockSearch.TabPages.Count - 1;
                    // A new workbook already has some sheets, so only the missing ones are added.
                    // If the workbook already holds more sheets than needed, the extra ones stay
                    // in the saved file, empty.
                    for (int index = workBook.Sheets.Count; index < sheetCount; index++)
                    {
                        // With all four arguments Missing, one blank worksheet is added at Excel's
                        // default position. Every sheet is still empty, so only the count matters,
                        // and the loop stops once Sheets.Count reaches sheetCount.
                        workBook.Sheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    }

                    // Main tabs are walked in tab order, so the sheet order in the workbook
                    // follows the tabs, with the stock sub-tab sheets placed where the stock tab
                    // sits.
                    foreach (TabPage page in tabControl_GuaDanSearch.TabPages)
                    {
                        // Pre-incrementing turns the starting 0 into 1 for the first page, so
                        // consecutive pages take consecutive slots with none skipped or reused.
                        sheetIndex++;
                        // On the stock tab this sheet is fetched too. It is first named after the
                        // stock tab, then renamed by the first stock sub-tab, which writes into
                        // the same slot.
                        Worksheet sheet = workBook.Worksheets[sheetIndex] as Worksheet;
                        // The text is read once and reused for the sheet name and for every branch
                        // test below. Those tests compare it with the Text of the named tab page
                        // fields, so a page takes the first branch whose field text equals its
                        // own.
                        string pageText = page.Text;
                        // Tab text becomes the sheet name, and every layout and data branch below
                        // is chosen by comparing tab text. If two tabs share a text, Excel rejects
                        // the duplicate sheet name. The exception lands in the catch below and no
                        // file is saved.
                        sheet.Name = pageText;

                        // Row 1 holds the notice, rows 2-3 stay blank, and the titles start at row
                        // 4. The user line follows at row 7 and the date at row 8. The Chinese
                        // column titles go on row 10 and the English ones on row 11.
                        irow = 4;
                        // Both totals are declared without a value. They are set at the start of
                        // the non-stock block, which is the only code that reads them.
                        int filledCountTotal;
                        int filledQuantityTotal;
                        // Widths differ by layout. China futures spans A:O (15 columns, including
                        // Open/Close). Other futures spans A:N. Stock-style sheets span A:J and
                        // have no premium or commission columns.
                        if (pageText == this.tabPageFuturesCN.Text)
                        {
                            // The notice text is looked up by key, so its wording can change
                            // without a change to this code.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "O" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);

                            // The China futures title is merged across A:O on row 4, so it spans
                            // all fifteen data columns of this layout.
                            ExcelFunction.SetRangeValue(sheet, "A" + irow, "O" + irow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, "A" + irow, "O" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Together with the next step this leaves row 6 empty between the
                            // English title and the user line.
                            irow++;
                            irow++;
                            // The user label spans K:M and the account value N:O, which keeps the
                            // pair flush with the right edge of the fifteen-column layout.
                            ExcelFunction.SetRangeValue(sheet, "K" + irow, "M" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            // Futures sheets show the futures account and name.
                            ExcelFunction.SetRangeValue(sheet, "N" + irow, "O" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            irow++;
                            // The date label starts one column further left, at J, and ends at M,
                            // so its value lines up in N:O under the account value.
                            ExcelFunction.SetRangeValue(sheet, "J" + irow, "M" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            // The make date is the local machine's current date, not the date of
                            // the fills.
                            ExcelFunction.SetRangeValue(sheet, "N" + irow, "O" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            // Two steps move the cursor from the date row to the Chinese column
                            // title row and leave one blank row between them.
                            irow++;
                            irow++;
                            // Each Chinese title is written over the same span as its English twin
                            // on the next row, so the two header rows line up: time A:B, number C,
                            // contract D:F, then single and paired columns out to O.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Only this layout has the Open/Close column in G. That column pushes
                            // Buy, Sell, Price, Premium, Commission and Currency one place right
                            // compared with the other futures sheet.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "开/平", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Premium K:L and commission M:N take two columns each, and the totals
                            // row writes its premium and commission sums over these same spans.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", irow), ExcelFunction.getCellName("L", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", irow), ExcelFunction.getCellName("N", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", irow), ExcelFunction.getCellName("O", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // This moves to the English title row. After this step irow points at
                            // that row and is passed as it stands to the first row writer call.
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Open/Close", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", irow), ExcelFunction.getCellName("L", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", irow), ExcelFunction.getCellName("N", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", irow), ExcelFunction.getCellName("O", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (pageText == this.tabPageFutures.Text)
                        {
                            // The other futures sheet keeps the same header pattern as China
                            // futures but stops at N, because it has no Open/Close column.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);

                            // The titles here are merged across A:N, one column narrower than on
                            // the China futures sheet.
                            ExcelFunction.SetRangeValue(sheet, "A" + irow, "N" + irow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, "A" + irow, "N" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            irow++;
                            irow++;
                            // The user label spans only K:L here, one column less than on the
                            // China futures sheet, so the value lands in M:N at the new right
                            // edge.
                            ExcelFunction.SetRangeValue(sheet, "K" + irow, "L" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "M" + irow, "N" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            irow++;
                            // The date label spans J:L so that its value sits in M:N under the
                            // account value.
                            ExcelFunction.SetRangeValue(sheet, "J" + irow, "L" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "M" + irow, "N" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            irow++;
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Without Open/Close, Buy and Sell sit in G and H and Price in I. The
                            // totals row for this layout writes its Buy and Sell sums into G and H
                            // to match.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Premium J:K, commission L:M and currency N each sit one column left
                            // of their China futures positions.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("K", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", irow), ExcelFunction.getCellName("M", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", irow), ExcelFunction.getCellName("N", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // The cursor is now on the English title row, the position the futures
                            // row writer starts from.
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("K", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", irow), ExcelFunction.getCellName("M", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", irow), ExcelFunction.getCellName("N", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (pageText == this.tabPageStock.Text)
                        {
                            // Starting one below sheetIndex makes the first stock sub-tab write
                            // into the sheet slot reserved for the stock tab. Each later sub-tab
                            // takes the next slot.
                            int stockPageSheetIndex = sheetIndex - 1;
                            // Each stock sub-tab gets a complete sheet of its own, with header,
                            // rows and totals all written inside this loop.
                            foreach (TabPage stockPage in this.tabControl_GuaDanStockSearch.TabPages)
                            {
                                // The counter is incremented before use, so the first sub-tab gets
                                // stockPageSheetIndex equal to sheetIndex, the stock tab's own
                                // slot.
                                stockPageSheetIndex++;
                                // Slots for the later sub-tabs exist because sheetCount counted
                                // every sub-tab when the workbook was topped up.
                                Worksheet stockPageSheet = workBook.Worksheets[stockPageSheetIndex] as Worksheet;
                                string stockPageText = stockPage.Text;
                                // Sub-tab names go into the same workbook as the main tab names.
                                // Excel requires sheet names to be unique within a workbook, so
                                // each sub-tab text must differ from the names already given.
                                stockPageSheet.Name = stockPageText;
                                // The row cursor restarts for each stock sheet, because the header
                                // layout is fixed from row 4 down.
                                irow = 4;
                                // Stock sheets use the ten-column A:J layout for the notice, the
                                // titles and the header rows.
                                ExcelFunction.SetRangeValue(stockPageSheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);

                                // As in the other layouts, the Chinese title goes on row 4 and the
                                // English one on row 5.
                                ExcelFunction.SetRangeValue(stockPageSheet, "A" + irow, "J" + irow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                irow++;
                                ExcelFunction.SetRangeValue(stockPageSheet, "A" + irow, "J" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                irow++;
                                irow++;
                                // The user label spans G:H, with the value in I:J at the right
                                // edge of the ten-column layout.
                                ExcelFunction.SetRangeValue(stockPageSheet, "G" + irow, "H" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                // Every stock sheet shows the same stock account and name,
                                // whatever the market.
                                ExcelFunction.SetRangeValue(stockPageSheet, "I" + irow, "J" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                irow++;
                                // The date label spans F:H, with the value in I:J under the
                                // account value.
                                ExcelFunction.SetRangeValue(stockPageSheet, "F" + irow, "H" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, "I" + irow, "J" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                // One blank row is skipped, and the Chinese column titles then go
                                // on row 10.
                                irow++;
                                irow++;
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                // Currency sits in J, right after Price, since stock layouts have
                                // no premium or commission columns.
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                // The cursor moves to the English title row, row 11, which is the
                                // row handed to the first WriteFilledInfoRow call.
                                irow++;
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                // The totals start at zero for each sub-tab, so one market's fills
                                // never add into another sheet's totals.
                                int buyQuantityTotal = 0;
                                int sellQuantityTotal = 0;
                                // These receive each row's two out values before they are added to
                                // the totals. An out parameter must be assigned by the callee, so
                                // their starting zero is only a default.
                                int tempBuyCount = 0;
                                int tempSellCount = 0;
                                // A stock sub-tab whose text matches none of these branches gets
                                // the header, no rows, and totals of zero.
                                if (stockPageText == this.tabPageStockHK.Text)
                                {
                                    // The list is cast to Collection. If it is some other type,
                                    // the cast throws and the inner catch ends the whole export
                                    // unsaved.
                                    foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)BaseLib.TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                    {
                                        // The two out values are summed into the Buy and Sell
                                        // columns of this sheet's totals row.
                                        irow = WriteFilledInfoRow(info, irow, stockPageSheet, out tempBuyCount, out tempSellCount);
                                        buyQuantityTotal += tempBuyCount;
                                        sellQuantityTotal += tempSellCount;
                                    }
                                }
                                else if (stockPageText == this.tabPageStockCN.Text)
                                {
                                    // China stock fills come from GlobalValues rather than
                                    // TradeDataManager and are enumerated without the Collection
                                    // cast used for the other markets.
                                    foreach (BaseLib.Bean.ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListStockCN)
                                    {
                                        irow = WriteFilledInfoRow(info, irow, stockPageSheet, out tempBuyCount, out tempSellCount);
                                        buyQuantityTotal += tempBuyCount;
                                        sellQuantityTotal += tempSellCount;
                                    }
                                }
                                else if (stockPageText == this.tabPageStockAM.Text)
                                {
                                    // The AM sub-tab reads the StockNASD list from
                                    // TradeDataManager.
                                    foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)BaseLib.TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                    {
                                        irow = WriteFilledInfoRow(info, irow, stockPageSheet, out tempBuyCount, out tempSellCount);
                                        buyQuantityTotal += tempBuyCount;
                                        sellQuantityTotal += tempSellCount;
                                    }
                                }
                                else if (stockPageText == this.tabPageStockKRX.Text)
                                {
                                    // The KRX sub-tab reads the StockKRX list. Only the stock
                                    // sub-tab loop has a KRX branch, and the main-page data block
                                    // below has none.
                                    foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)BaseLib.TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                                    {
                                        irow = WriteFilledInfoRow(info, irow, stockPageSheet, out tempBuyCount, out tempSellCount);
                                        buyQuantityTotal += tempBuyCount;
                                        sellQuantityTotal += tempSellCount;
                                    }
                                }
                                // The totals row goes below the row index returned by the last row
                                // written. With no fills, it sits right under the English column
                                // titles.
                                irow++;
                                // The label spans E:F so it ends just left of the Buy column G.
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("E", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                // The Buy and Sell sums go under the Buy (G) and Sell (H) titles
                                // with the number format. For example, two rows returning 3 and 0,
                                // then 0 and 5, give G = 3 and H = 5.
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyQuantityTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellQuantityTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // This moves to the closing row, the last row written on this
                                // stock sheet.
                                irow++;
                                // An empty row merged across A:J closes each stock sheet.
                                ExcelFunction.SetRangeValue(stockPageSheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                            // The main loop resumes after the sheets the stock sub-tabs used up,
                            // so the next main tab doesn't overwrite one of them. The continue
                            // skips the shared data and totals block below, since each stock sheet
                            // already has its own.
                            sheetIndex = stockPageSheetIndex;
                            // Because sheetIndex now equals the last stock slot, the next main
                            // tab's pre-increment lands on the next free slot. For example, a
                            // stock tab at slot 3 with 4 sub-tabs fills slots 3 to 6, and the next
                            // main tab gets 7. With no sub-tabs, sheetIndex drops back by one and
                            // the next main tab reuses the stock slot.
                            continue;
                        }
                        else
                        {
                            // The stock-style header is used for every page not matched by the
                            // three branches above.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);

                            // The titles are merged across A:J, the same ten-column span as the
                            // stock sub-tab sheets.
                            ExcelFunction.SetRangeValue(sheet, "A" + irow, "J" + irow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, "A" + irow, "J" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            irow++;
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, "G" + irow, "H" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            // Any page not matched above gets the stock layout and the stock
                            // account, whatever market it belongs to.
                            ExcelFunction.SetRangeValue(sheet, "I" + irow, "J" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, "F" + irow, "H" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "I" + irow, "J" + irow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            irow++;
                            irow++;
                            // These Chinese titles use the same spans as on the stock sub-tab
                            // sheets, so the row writers fill both kinds of sheet with the same
                            // column positions.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // The cursor ends on the English title row here too, so every layout
                            // hands its row writer the same starting row, 11.
                            irow++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("B", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", irow), ExcelFunction.getCellName("C", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        // The stock tab was fully written above and left through continue, so this
                        // test holds for every page that reaches it.
                        if (!(pageText == this.tabPageStock.Text))
                        {
                            // Totals are reset for each sheet so one market's figures never carry
                            // into the next.
                            filledCountTotal = 0;
                            // All sums restart here for each page, because this block runs once
                            // per non-stock page.
                            filledQuantityTotal = 0;
                            // The premium and commission sums are decimal and stay at zero on
                            // pages whose branch never adds to them.
                            decimal royaltyTotal = 0;
                            decimal shoxufeiTotal = 0;
                            // These take the out values of each row writer call before the values
                            // are added to the two running totals.
                            int tempFilledCount = 0;
                            int tempFilledQuantity = 0;
                            // Each page is matched to its data list by tab text. A page that
                            // matches none of these branches still gets its header and a totals
                            // row of zeros.
                            if (pageText == this.tabPageStockHK.Text)
                            {
                                // The HK branch reads the same StockHKEX list as the HK stock
                                // sub-tab branch above.
                                foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)BaseLib.TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                {
                                    // The two out values from each row are summed into the figures
                                    // written under the Buy and Sell columns of the totals row.
                                    irow = WriteFilledInfoRow(info, irow, sheet, out tempFilledCount, out tempFilledQuantity);
                                    filledCountTotal += tempFilledCount;
                                    filledQuantityTotal += tempFilledQuantity;
                                }
                            }
                            else if (pageText == this.tabPageFutures.Text)
                            {
                                // Futures rows use their own row writer, and only the futures
                                // pages add premium and commission totals.
                                foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)BaseLib.GlobalValues.ChengJiaoDetailDataList)
                                {
                                    // WriteFilledInfoRowFutures fills the fourteen-column futures
                                    // layout written above. The China futures branch below uses
                                    // WriteFilledInfoRowFuturesCN for the fifteen-column one.
                                    irow = WriteFilledInfoRowFutures(info, irow, sheet, out tempFilledCount, out tempFilledQuantity);
                                    filledCountTotal += tempFilledCount;
                                    filledQuantityTotal += tempFilledQuantity;
                                    // Premium and commission are parsed from the fill's text
                                    // fields and summed as decimal, so fractional amounts are not
                                    // rounded while they accumulate.
                                    royaltyTotal += GlobalFunctions.PaseDecimal(info.royalty);
                                    shoxufeiTotal += GlobalFunctions.PaseDecimal(info.shouxufei);
                                }
                            }
                            else if (pageText == this.tabPageStockCN.Text)
                            {
                                // China stock fills come from GlobalValues, as in the stock
                                // sub-tab loop, without the Collection cast.
                                foreach (BaseLib.Bean.ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListStockCN)
                                {
                                    irow = WriteFilledInfoRow(info, irow, sheet, out tempFilledCount, out tempFilledQuantity);
                                    filledCountTotal += tempFilledCount;
                                    filledQuantityTotal += tempFilledQuantity;
                                }
                            }
                            else if (pageText == this.tabPageFuturesCN.Text)
                            {
                                // China futures fills come from GlobalValues and are cast to
                                // Collection like the TradeDataManager lists.
                                foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)GlobalValues.ChengJiaoDetailDataListFuturesCN)
                                {
                                    irow = WriteFilledInfoRowFuturesCN(info, irow, sheet, out tempFilledCount, out tempFilledQuantity);
                                    filledCountTotal += tempFilledCount;
                                    filledQuantityTotal += tempFilledQuantity;
                                    // China futures also sum premium and commission, and its
                                    // totals row writes these sums to K:L and M:N.
                                    royaltyTotal += GlobalFunctions.PaseDecimal(info.royalty);
                                    shoxufeiTotal += GlobalFunctions.PaseDecimal(info.shouxufei);
                                }
                            }
                            else if (pageText == this.tabPageStockAM.Text)
                            {
                                // The AM page reads the StockNASD list, as the AM stock sub-tab
                                // does.
                                foreach (BaseLib.Bean.ChengJiaoDetailInfo info in (Collection<ChengJiaoDetailInfo>)BaseLib.TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                {
                                    irow = WriteFilledInfoRow(info, irow, sheet, out tempFilledCount, out tempFilledQuantity);
                                    filledCountTotal += tempFilledCount;
                                    filledQuantityTotal += tempFilledQuantity;
                                }
                            }
                            // The totals columns shift with the layout. On the China futures sheet
                            // the extra Open/Close column in G moves Buy and Sell to H and I, and
                            // premium and commission to K:L and M:N.
                            if (pageText == this.tabPageFuturesCN.Text)
                            {
                                // The totals row goes one below the last index the row writer
                                // returned. With no fills that is row 12, straight under the
                                // English titles.
                                irow++;
                                // The label spans E:G here rather than E:F, because column G holds
                                // Open/Close on this sheet.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                // On this layout filledCountTotal goes under Buy (H) and
                                // filledQuantityTotal under Sell (I). For example, rows returning
                                // 2 and 0, then 0 and 4, give H = 2 and I = 4.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, filledCountTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", irow), ExcelFunction.getCellName("I", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, filledQuantityTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // The premium total is written only when it is non-zero. The
                                // commission total below is always written, even when it is zero.
                                if (royaltyTotal != 0M)
                                {
                                    // The premium and commission sums are passed as decimals with
                                    // the string format over two-column spans, while the Buy and
                                    // Sell sums use the number format.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", irow), ExcelFunction.getCellName("L", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, royaltyTotal, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }
                                // The commission sum goes to M:N, right under the Commission
                                // title.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", irow), ExcelFunction.getCellName("N", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, shoxufeiTotal, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                // This moves to the closing row, the last row written on this
                                // sheet.
                                irow++;
                                // An empty row merged across the sheet's full width closes the
                                // sheet.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("O", irow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                // This continue is the last statement of the loop body on this
                                // path, so the loop simply moves on to the next main tab.
                                continue;
                            }
                            else if (pageText == this.tabPageFutures.Text)
                            {
                                // The other futures sheet puts its totals one column left of the
                                // China futures ones: Buy G, Sell H, premium J:K, commission L:M.
                                irow++;
                                // The label spans only E:F here, since G is already the Buy
                                // column.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, filledCountTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, filledQuantityTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                if (royaltyTotal != 0M)
                                {
                                    // The premium sum goes to J:K under the Premium title and, as
                                    // on the China futures sheet, only when it is not zero.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", irow), ExcelFunction.getCellName("K", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, royaltyTotal, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }
                                // The commission sum goes to L:M under the Commission title.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", irow), ExcelFunction.getCellName("M", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, shoxufeiTotal, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                irow++;
                                // An empty row merged across A:N closes the futures sheet.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("N", irow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                continue;
                            }
                            else
                            {
                                // Every other non-stock page, including one that matched no data
                                // list, gets only the label and the Buy and Sell sums.
                                // royaltyTotal and shoxufeiTotal are not written here.
                                irow++;
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", irow), ExcelFunction.getCellName("F", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                // The Buy and Sell sums go to G and H, the same positions as on
                                // the stock sub-tab sheets.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", irow), ExcelFunction.getCellName("G", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, filledCountTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", irow), ExcelFunction.getCellName("H", irow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, filledQuantityTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                irow++;
                                // An empty row merged across A:J closes the stock-style sheet.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", irow), ExcelFunction.getCellName("J", irow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                continue;
                            }
                        }
                    }
                    // The file format is left to Excel's default for the given file name.
                    workBook.SaveAs(fileName, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    // The Close arguments are SaveChanges, Filename and RouteWorkbook. With
                    // SaveChanges true, any change since SaveAs is written back to fileName, and
                    // the workbook is not routed.
                    if (workBook != null)
                    {
                        // The workbook is closed under the same name it was just saved as.
                        workBook.Close(true, fileName, false);
                    }
                    // Clearing the local reference lets the forced collection in the finally block
                    // reclaim the workbook's interop wrapper as well as Excel's.
                    workBook = null;
                }
                catch (System.Exception exception)
                {
                    // Any failure while the sheets are built or saved is logged and thrown on. The
                    // workbook is then neither saved nor closed here, but the finally block still
                    // quits Excel.
                    GlobalFunctions.logException(exception);
                    // throw; rethrows the same exception with its stack trace. The outer catch
                    // then logs it a second time before it reaches the caller.
                    throw;
                }
                finally
                {
                    // The generation is read before the reference is cleared, so the forced
                    // collection below covers the generation that holds the Excel proxy.
                    int generation = 0;
                    generation = System.GC.GetGeneration(excel);
                    // excel cannot be null on any path into this block, since a null result
                    // returned before the try was entered.
                    if (excel != null)
                    {
                        // Excel is quit in finally, so the automation process is shut down even
                        // when writing or saving fails.
                        excel.Quit();
                        // Nulling the local drops the last managed reference this method holds to
                        // the Excel object before the collection runs.
                        excel = null;
                    }
                    // A forced collection releases the dropped interop reference now rather than
                    // at some later collection. Until that reference is released, the Excel
                    // process may stay alive.
                    System.GC.Collect(generation);
                }
            }
            catch (System.Exception exception2)
            {
                // Failures outside the workbook work, such as the file delete or starting Excel,
                // and those thrown on from it are logged and thrown on.
                GlobalFunctions.logException(exception2);
                // throw; keeps the original exception and stack trace, so the caller sees where
                // the failure really happened rather than this catch.
                throw;
            }
        }
    }
}
