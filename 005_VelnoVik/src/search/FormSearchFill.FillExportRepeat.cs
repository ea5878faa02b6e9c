/*
 * Exports the fill-detail tabs of the search form to an Excel workbook through COM interop, with
 * one worksheet per tab. The method sizes the workbook first, then walks the outer tab control in
 * order and gives each tab a 1-based sheet index; the stock tab expands into one sheet for each
 * tab of the inner stock tab control, which is why the sheet count subtracts one. Every sheet gets
 * the same banner: a looked-up notice in row 1, a two-language title, user and date lines, and a
 * two-language column header, laid out over 15, 14 or 10 columns depending on the tab kind. Row
 * writers elsewhere in the class append one row per fill record and return the row position to
 * continue from, while this method sums buy and sell quantities (and, for futures, premium and
 * commission) into a totals row. The finished workbook is saved to the given path and Excel is
 * quit in a finally block.
 */
using BaseLib;
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using BaseLib.Bean;

namespace VelnoVik.search
{
    public partial class FormSearchFill : DummyDoc, FormInterface
    {
        /// <summary>
        /// Writes one worksheet per tab of the fill-search tabs to fileName and saves it. Errors
        /// are logged and thrown on, so the caller can tell a failed export from a successful
        /// one. An existing file at fileName is deleted first, even if the export later fails.
        /// </summary>
        private void outportFilledDetailDataList(string fileName)
        {
            // Two try levels are nested here: the inner one holds the Excel instance and its
            // shutdown, and this one also covers the steps taken before Excel exists.
            try
            {
                // Clearing the path first means SaveAs later finds no existing file at its target.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // Three false flags go to the class's own Excel factory; the instance it returns
                // is the one that every workbook, sheet and range call below goes through.
                Microsoft.Office.Interop.Excel.Application excelApp = CreateExcelApp(false, false, false);
                // A null application ends the export quietly: nothing is thrown and no workbook is
                // saved, but any old file at the path has already been removed above. The inner
                // try and its finally are not entered on this path, so there is no Excel instance
                // to quit.
                if (excelApp == null)
                {
                    return;
                }
                try
                {
                    // This is the 1-based index of the worksheet for the current outer tab.
                    // Excel's Worksheets collection starts at 1, so the index is incremented
                    // before each use rather than after.
                    int tabNumIndex = 0;
                    // Index used while spreading the stock tab over several sheets; it is copied
                    // back into tabNumIndex afterwards, so the outer loop continues after the last
                    // stock sheet.
                    int tabNumIndexEx = 0;
                    int excelSheetCount = 0;

                    // 创建一个新的工作簿(Workbook)
                    Workbook excelWorkBook = excelApp.Workbooks.Add(Type.Missing);
                    // The stock tab of the outer control gets no sheet of its own: its slot is
                    // taken by the first inner stock tab, and each further inner tab needs one
                    // more sheet, hence the minus one. For example, 4 outer tabs and 3 inner stock
                    // tabs give 4 + 3 - 1 = 6 sheets.
                    excelSheetCount = tabControl_FillSearch.TabPages.Count + tabControl_FillStockSearch.TabPages.Count - 1; //港股和美股是一个Exce
                    // A new workbook starts with however many sheets Excel is set to create, so
                    // only the shortfall is added. If the workbook already has more sheets than
                    // needed, the extra ones stay in place, unnamed by this code and blank.
                    for (int i = excelWorkBook.Sheets.Count; i < excelSheetCount; i++)
                    {
                        // All four arguments are Type.Missing, so Excel decides where the blank
                        // sheet goes; the position does not matter, because each sheet is later
                        // named and filled purely by index.
                        excelWorkBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }

                    // Tabs are visited in their order in the control, so sheet order in the file
                    // follows tab order, with the inner stock tabs placed where the stock tab
                    // sits.
                    foreach (TabPage tabPages in tabControl_FillSearch.TabPages)
                    {
                        tabNumIndex++;
                        // The index stays within the sheets prepared above as long as the tab
                        // counts used for sizing are the ones iterated here. The as-cast yields
                        // null, rather than throwing, if the item is not a Worksheet.
                        Worksheet excelSheet = excelWorkBook.Worksheets[tabNumIndex] as Worksheet;
                        string sheetName = tabPages.Text;
                        // The sheet takes the tab caption as its name. Excel rejects a name
                        // already used by another sheet in the same workbook, so captions must
                        // differ from each other and from any default names still on leftover
                        // sheets.
                        excelSheet.Name = sheetName;
                        // Rows 1 to 3 are reserved: row 1 holds the notice and rows 2 and 3 stay
                        // empty, so the banner starts on row 4.
                        int uLineCount = 4;

                        // The branch is chosen by comparing tab captions, not TabPage objects, so
                        // the layout follows whichever known tab has the same text, and the first
                        // matching test wins.
                        if (sheetName == tabPageFuturesCN.Text)
                        {
                            // In this layout row 1 spans A to O, matching the 15 columns of the
                            // table below. The notice text is looked up by key through
                            // GlobalFunctions, so its content is not fixed here.
                            ExcelFunction.SetRangeValue(excelSheet, "A" + 1, "O" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            // The title goes on row 4 across the full A to O width; uLineCount is
                            // advanced after each banner row so the next write lands below it.
                            ExcelFunction.SetRangeValue(excelSheet, "A" + uLineCount, "O" + uLineCount, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            //标题大写
                            ExcelFunction.SetRangeValue(excelSheet, "A" + uLineCount, "O" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // With two increments in a row, row 6 stays empty: the English title
                            // sits on row 5 and the user line lands on row 7.
                            uLineCount++;

                            uLineCount++;
                            // The label spans K to M and the value spans N to O, which keeps both
                            // at the right edge of the 15-column table.
                            ExcelFunction.SetRangeValue(excelSheet, "K" + uLineCount, "M" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：");
                            // Shows the futures account and its user name separated by a space;
                            // the stock layouts further down use the stock account fields instead.
                            ExcelFunction.SetRangeValue(excelSheet, "N" + uLineCount, "O" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName);
                            uLineCount++;
                            ExcelFunction.SetRangeValue(excelSheet, "J" + uLineCount, "M" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：");
                            // The make date on row 8 is the local date at export time in
                            // yyyy-MM-dd form, with month and day zero-padded to two digits.
                            ExcelFunction.SetRangeValue(excelSheet, "N" + uLineCount, "O" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"));

                            // Moving to row 10 leaves row 9 empty between the date line and the
                            // column headers.
                            uLineCount++;
                            uLineCount++;
                            // The Chinese header row on row 10 fixes the 15-column layout: time
                            // A–B, number C, contract D–F, then single columns G to J, premium
                            // K–L, commission M–N and currency O.
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // The open/close column G exists only in this layout; it shifts buy,
                            // sell and every later column one place right compared with the
                            // futures layout.
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "开/平", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("K", uLineCount), ExcelFunction.getCellName("L", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("M", uLineCount), ExcelFunction.getCellName("N", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("O", uLineCount), ExcelFunction.getCellName("O", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Row 11 carries the English headers. uLineCount is left on row 11
                            // after them, and the row writer called later receives that value as
                            // its starting position.
                            uLineCount++;

                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Open/Close", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("K", uLineCount), ExcelFunction.getCellName("L", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("M", uLineCount), ExcelFunction.getCellName("N", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("O", uLineCount), ExcelFunction.getCellName("O", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (sheetName == tabPageFutures.Text)
                        {
                            // The futures layout has 14 columns, A to N, so every banner row here
                            // stops at N instead of O.
                            ExcelFunction.SetRangeValue(excelSheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(excelSheet, "A" + uLineCount, "N" + uLineCount, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            //标题大写
                            ExcelFunction.SetRangeValue(excelSheet, "A" + uLineCount, "N" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            uLineCount++;
                            // Label in K–L and value in M–N: the same right-edge placement as in
                            // the wider layout, moved one column left.
                            ExcelFunction.SetRangeValue(excelSheet, "K" + uLineCount, "L" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：");
                            ExcelFunction.SetRangeValue(excelSheet, "M" + uLineCount, "N" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName);
                            uLineCount++;
                            ExcelFunction.SetRangeValue(excelSheet, "J" + uLineCount, "L" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：");
                            ExcelFunction.SetRangeValue(excelSheet, "M" + uLineCount, "N" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"));

                            uLineCount++;
                            uLineCount++;
                            // The headers use the same row positions as the other layouts (Chinese
                            // on 10, English on 11); only the column spans differ.
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            // Without an open/close column, buy and sell sit in G and H, price in
                            // I, premium in J–K, commission in L–M and currency in N; the totals
                            // for this layout use these same columns.
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("K", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("L", uLineCount), ExcelFunction.getCellName("M", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("N", uLineCount), ExcelFunction.getCellName("N", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("K", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("L", uLineCount), ExcelFunction.getCellName("M", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("N", uLineCount), ExcelFunction.getCellName("N", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (sheetName == tabPageStock.Text)
                        {
                            // Starting one below the stock tab's own index makes the first inner
                            // tab reuse the sheet already assigned to the stock tab. For example,
                            // if the stock tab is the 3rd outer tab and there are 3 inner tabs,
                            // they fill sheets 3, 4 and 5.
                            tabNumIndexEx = tabNumIndex - 1;
                            // With no inner tabs the loop never runs and tabNumIndex ends one
                            // lower, so the next outer tab takes over and renames this same sheet,
                            // consistent with the minus one in the sheet count.
                            foreach (TabPage tabPageExs in tabControl_FillStockSearch.TabPages)
                            {
                                tabNumIndexEx++;
                                // Indexes here stay inside the sheet count computed above, because
                                // each inner tab was counted there.
                                Worksheet excelSheetEx = excelWorkBook.Worksheets[tabNumIndexEx] as Worksheet;
                                string sheetNameEx = tabPageExs.Text;
                                // For the first inner tab, this renames the sheet the outer loop
                                // just named after the stock tab, so the stock tab's caption does
                                // not survive in the file when at least one inner tab exists.
                                excelSheetEx.Name = sheetNameEx;
                                // Each inner sheet restarts its row counter at 4, because
                                // uLineCount is shared with the outer loop body and would
                                // otherwise carry the previous sheet's last row.
                                uLineCount = 4;

                                // Stock sheets use the 10-column layout A to J, the same one the
                                // generic branch further down uses.
                                ExcelFunction.SetRangeValue(excelSheetEx, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                ExcelFunction.SetRangeValue(excelSheetEx, "A" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                uLineCount++;

                                //标题大写
                                ExcelFunction.SetRangeValue(excelSheetEx, "A" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                uLineCount++;

                                uLineCount++;
                                ExcelFunction.SetRangeValue(excelSheetEx, "G" + uLineCount, "H" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：");
                                // On every inner stock sheet the user line shows the HK stock
                                // account field and the stock user name, whichever market the
                                // inner tab stands for.
                                ExcelFunction.SetRangeValue(excelSheetEx, "I" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName);
                                uLineCount++;
                                ExcelFunction.SetRangeValue(excelSheetEx, "F" + uLineCount, "H" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：");
                                ExcelFunction.SetRangeValue(excelSheetEx, "I" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"));

                                uLineCount++;
                                uLineCount++;
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                uLineCount++;

                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                // Quantity totals are per sheet. They are reset for every inner
                                // tab, so one market's fills never count toward another's.
                                int lngBuyQTY = 0;
                                int lngSellQTY = 0;
                                int tmpBuyQTY = 0;
                                // tmpBuyQTY and tmpSellQTY only receive the out values of each row
                                // call; their starting zeros are overwritten before they are read.
                                int tmpSellQTY = 0;

                                // The fill list is picked by matching the inner tab's caption. An
                                // inner tab that matches none of the four gets headers and a
                                // totals row of 0 and 0, but no data rows.
                                if (sheetNameEx == tabPageStockHK.Text)
                                {
                                    // HK stock fills come from the trade data manager rather than
                                    // from GlobalValues, unlike the mainland stock list below.
                                    foreach (ChengJiaoDetailInfo filled in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                    {
                                        // The row writer receives the current row and returns the
                                        // position to continue from, and it reports that fill's
                                        // buy and sell quantities through the out parameters.
                                        uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheetEx, out tmpBuyQTY, out tmpSellQTY);
                                        // These are running sums. If two calls report 100 and 0,
                                        // then 0 and 200, the totals end as 100 bought and 200
                                        // sold.
                                        lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                        lngSellQTY = lngSellQTY + tmpSellQTY;
                                    }
                                }
                                else if (sheetNameEx == tabPageStockCN.Text)
                                {
                                    // Mainland stock fills are read from GlobalValues, the same
                                    // list the generic branch uses for a top-level tab with this
                                    // caption.
                                    foreach (ChengJiaoDetailInfo filled in GlobalValues.ChengJiaoDetailDataListStockCN)
                                    {
                                        uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheetEx, out tmpBuyQTY, out tmpSellQTY);
                                        lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                        lngSellQTY = lngSellQTY + tmpSellQTY;
                                    }
                                }
                                else if (sheetNameEx == tabPageStockAM.Text)
                                {
                                    // The inner tab whose caption matches tabPageStockAM reads the
                                    // NASD list from the trade data manager.
                                    foreach (ChengJiaoDetailInfo filled in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                    {
                                        uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheetEx, out tmpBuyQTY, out tmpSellQTY);
                                        lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                        lngSellQTY = lngSellQTY + tmpSellQTY;
                                    }
                                }
                                else if (sheetNameEx == tabPageStockKRX.Text)
                                {
                                    // The KRX list is only reachable from this inner loop; the
                                    // outer data chain below has no case for it.
                                    foreach (ChengJiaoDetailInfo filled in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                                    {
                                        uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheetEx, out tmpBuyQTY, out tmpSellQTY);
                                        lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                        lngSellQTY = lngSellQTY + tmpSellQTY;
                                    }
                                }
                                // The totals go one row below where the writers left off. With no
                                // fills at all, that is row 12, right after the English header on
                                // row 11.
                                uLineCount++;
                                // The label covers E–F, with the buy and sell totals in G and H,
                                // the same columns as this layout's buy and sell headers.
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("E", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngBuyQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngSellQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                uLineCount++;
                                // A closing row spanning A to J is written with an empty string
                                // below the totals.
                                ExcelFunction.SetRangeValue(excelSheetEx, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true);
                            }
                            // Copying the inner index back makes the next outer tab take the sheet
                            // after the last inner one; after sheets 3 to 5, for example, the next
                            // outer tab increments 5 to 6.
                            tabNumIndex = tabNumIndexEx;//港股和美股的sheetname 会占用2个 需要
                        }
                        else
                        {
                            // Any outer tab not matched above gets the 10-column stock layout; the
                            // data chain below decides which fill list fills it.
                            ExcelFunction.SetRangeValue(excelSheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(excelSheet, "A" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            //标题大写
                            ExcelFunction.SetRangeValue(excelSheet, "A" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            uLineCount++;
                            // As on the inner stock sheets, the user line shows the HK stock
                            // account fields for any tab that reaches this branch.
                            ExcelFunction.SetRangeValue(excelSheet, "G" + uLineCount, "H" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：");
                            ExcelFunction.SetRangeValue(excelSheet, "I" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName);
                            uLineCount++;
                            // The date label spans F–H, one column wider than the user label above
                            // it, and both values share I–J.
                            ExcelFunction.SetRangeValue(excelSheet, "F" + uLineCount, "H" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：");
                            ExcelFunction.SetRangeValue(excelSheet, "I" + uLineCount, "J" + uLineCount, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"));

                            uLineCount++;
                            uLineCount++;
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            uLineCount++;

                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("B", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("C", uLineCount), ExcelFunction.getCellName("C", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("D", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }

                        // The stock tab is skipped here because its sheets were already filled and
                        // totalled inside the inner loop; every other outer tab gets its data rows
                        // and totals from this block.
                        if (sheetName != tabPageStock.Text)
                        {
                            int lngBuyQTY = 0;
                            int lngSellQTY = 0;
                            // Premium and commission sums are decimals and are only added to for
                            // the two futures tabs; for the other tabs they stay zero and are
                            // never written.
                            decimal lngRoyalty = 0;
                            decimal lngMFee = 0;
                            int tmpBuyQTY = 0;
                            int tmpSellQTY = 0;

                            // The list is chosen again by caption. A caption that matches none of
                            // these five cases gets headers and a totals row, but no data rows.
                            if (sheetName == tabPageStockHK.Text)
                            {
                                foreach (ChengJiaoDetailInfo filled in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                {
                                    // This is the same row writer as on the inner stock sheets, so
                                    // HK fills use the same writer whether the HK tab is in the
                                    // outer or the inner control.
                                    uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheet, out tmpBuyQTY, out tmpSellQTY);
                                    lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                    lngSellQTY = lngSellQTY + tmpSellQTY;
                                }
                            }
                            else if (sheetName == tabPageFutures.Text)
                            {
                                // The futures list lives in GlobalValues and is written with its
                                // own row writer onto the 14-column sheet.
                                foreach (ChengJiaoDetailInfo filled in GlobalValues.ChengJiaoDetailDataList)
                                {
                                    uLineCount = WriteFilledInfoRowFutures(filled, uLineCount, excelSheet, out tmpBuyQTY, out tmpSellQTY);
                                    lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                    lngSellQTY = lngSellQTY + tmpSellQTY;
                                    // royalty and shouxufei are fields of the fill record, passed
                                    // through GlobalFunctions.PaseDecimal before being summed, so
                                    // the totals come from the converted record values rather than
                                    // from the sheet cells.
                                    lngRoyalty += GlobalFunctions.PaseDecimal(filled.royalty);
                                    lngMFee += GlobalFunctions.PaseDecimal(filled.shouxufei);
                                }
                            }
                            else if (sheetName == tabPageStockCN.Text)
                            {
                                foreach (ChengJiaoDetailInfo filled in GlobalValues.ChengJiaoDetailDataListStockCN)
                                {
                                    uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheet, out tmpBuyQTY, out tmpSellQTY);
                                    lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                    lngSellQTY = lngSellQTY + tmpSellQTY;
                                }
                            }
                            else if (sheetName == tabPageFuturesCN.Text)
                            {
                                // Mainland futures fills are summed for premium and commission
                                // exactly as the other futures list is.
                                foreach (ChengJiaoDetailInfo filled in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                                {
                                    // WriteFilledInfoRowFuturesCN is called only for the sheet
                                    // built with the open/close column.
                                    uLineCount = WriteFilledInfoRowFuturesCN(filled, uLineCount, excelSheet, out tmpBuyQTY, out tmpSellQTY);
                                    lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                    lngSellQTY = lngSellQTY + tmpSellQTY;
                                    lngRoyalty +=  GlobalFunctions.PaseDecimal(filled.royalty);
                                    lngMFee += GlobalFunctions.PaseDecimal(filled.shouxufei);
                                }
                            }
                            else if (sheetName == tabPageStockAM.Text)
                            {
                                // The US stock tab in the outer control reads the same NASD list
                                // as its inner counterpart.
                                foreach (ChengJiaoDetailInfo filled in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                {
                                    uLineCount = WriteFilledInfoRow(filled, uLineCount, excelSheet, out tmpBuyQTY, out tmpSellQTY);
                                    lngBuyQTY = lngBuyQTY + tmpBuyQTY;
                                    lngSellQTY = lngSellQTY + tmpSellQTY;
                                }
                            }
                            // The totals layout is picked per tab kind, because the buy, sell,
                            // premium and commission columns sit in different places in the three
                            // layouts.
                            if (sheetName == tabPageFuturesCN.Text )
                            {
                                uLineCount++;
                                // With the open/close column present, the label spans E–G, and the
                                // buy and sell totals land in H and I.
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("E", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true);
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngBuyQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("I", uLineCount), ExcelFunction.getCellName("I", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngSellQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                // A zero premium sum leaves K–L empty on the totals row, while
                                // commission is written even when its sum is zero.
                                if (lngRoyalty != 0)
                                {
                                    // The decimal sums are written with FORMAT_STRING, unlike the
                                    // quantity totals, which use FORMAT_NUMBER.
                                    ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("K", uLineCount), ExcelFunction.getCellName("L", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngRoyalty, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED);
                                }
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("M", uLineCount), ExcelFunction.getCellName("N", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngMFee, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED);

                                uLineCount++;
                                // The closing row spans A to O, the full width of this layout.
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("O", uLineCount), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true);
                            }
                            else if (sheetName == tabPageFutures.Text)
                            {
                                uLineCount++;
                                // Here the label spans only E–F, with buy in G, sell in H, premium
                                // in J–K and commission in L–M, one column left of the mainland
                                // futures totals.
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("E", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true);
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngBuyQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngSellQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                // As in the mainland futures case, a zero premium sum leaves J–K
                                // empty here.
                                if (lngRoyalty != 0)
                                {
                                    ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("J", uLineCount), ExcelFunction.getCellName("K", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngRoyalty, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED);
                                }
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("L", uLineCount), ExcelFunction.getCellName("M", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngMFee, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED);

                                uLineCount++;
                                // The closing row spans A to N for the 14-column layout.
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("N", uLineCount), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true);
                            }
                            else
                            {
                                // Stock-style tabs total only quantities; this layout has no
                                // premium or commission columns.
                                uLineCount++;
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("E", uLineCount), ExcelFunction.getCellName("F", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true);
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("G", uLineCount), ExcelFunction.getCellName("G", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngBuyQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("H", uLineCount), ExcelFunction.getCellName("H", uLineCount), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, lngSellQTY, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                                uLineCount++;
                                // The closing row spans A to J, matching the stock layout width.
                                ExcelFunction.SetRangeValue(excelSheet, ExcelFunction.getCellName("A", uLineCount), ExcelFunction.getCellName("J", uLineCount), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true);
                            }
                        }
                    }

                    // SaveAs runs only after every sheet is written. An exception from any sheet
                    // skips it and goes straight to the catch. xlNoChange keeps the workbook's
                    // access mode as it is.
                    excelWorkBook.SaveAs(fileName,
                                        Type.Missing,
                                        Type.Missing,
                                        Type.Missing,
                                        Type.Missing,
                                        Type.Missing,
                                        XlSaveAsAccessMode.xlNoChange,
                                        Type.Missing,
                                        Type.Missing,
                                        Type.Missing,
                                        Type.Missing,
                                        Type.Missing);


                    // The workbook is closed here with its save flag set and the same path. If an
                    // exception skips this line, the workbook is not closed here and is left to
                    // the Quit call in the finally block.
                    if (excelWorkBook != null) { excelWorkBook.Close(true, fileName, false); }
                    excelWorkBook = null;
                }
                catch (Exception ex)
                {
                    // Any failure while building or saving is logged and thrown on. The finally
                    // block still quits Excel, so no Excel process is left behind by this method.
                    GlobalFunctions.logException(ex);
                    // throw without an argument rethrows the same exception with its original
                    // stack trace, which the outer catch then logs a second time before rethrowing
                    // again.
                    throw;
                }
                finally
                {
                    int hWnd1 = 0;
                    // The generation is read while excelApp still refers to the application
                    // object; this code is only reached after the null check above, so the object
                    // is always there.
                    hWnd1 = GC.GetGeneration(excelApp);
                    if (excelApp != null)
                    {
                        // Clearing the variable after Quit leaves no reference from this method to
                        // the application object when the collection below runs.
                        excelApp.Quit();
                        excelApp = null;
                    }
                    // GC.Collect with the generation read above collects that generation and the
                    // younger ones, which gives the runtime a chance to reclaim the interop
                    // wrapper for the application now that nothing here refers to it.
                    GC.Collect(hWnd1);
                }
            }
            catch (Exception ex)
            {
                // The outer catch also covers the File.Delete above. A locked or read-only target
                // file is logged and thrown on, and no workbook is created.
                GlobalFunctions.logException(ex);
                // The caller receives the original exception here; the earlier null-application
                // return is the one way out of this method that neither throws nor saves a file.
                throw;
            }
        }
    }
}
