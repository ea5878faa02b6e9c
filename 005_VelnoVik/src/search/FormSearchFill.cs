using System;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

using Microsoft.Office.Interop.Excel;

using static VelnoVik.TradeSearch.FormTradeSearchBase;
using static VelnoVik.TradeSearch.FormTradeSearchFuturesCN;

namespace VelnoVik.search
{
    public partial class FormSearchFill : DummyDoc
    {
        /// <summary>
        /// Builds the fill report workbook at fileName from the tab pages of both tab controls, one
        /// sheet per futures page and one per stock market. Any existing file at that path is
        /// replaced.
        /// </summary>
        private void outportFilledDetailDataList(String fileName)
        {
            try
            {
                // 如果已存在，则删除旧的报表
                if (System.IO.File.Exists(fileName))
                {
                    // The old report is removed first, so SaveAs below never finds a file at this
                    // path. If the file is locked, Delete throws and the outer catch only logs it.
                    // This runs before Excel is checked, so a failed start still leaves no report
                    // at the path.
                    System.IO.File.Delete(fileName);
                }

                // 定义工作簿
                Microsoft.Office.Interop.Excel.Application excelApp = ExcelFunction.CreateExcelApp(false, false, false);
                // No Excel instance means no report and no message. The previous file is already
                // gone at this point.
                if (excelApp == null)
                {
                    return;
                }
                try
                {
                    // Row is the current sheet row and is reset per sheet. RowTmp is the 1-based
                    // worksheet index shared by both loops.
                    Int32 row = 0;
                    Int32 rowTmp = 0;
                    Int32 sheetNum = 0;

                    Microsoft.Office.Interop.Excel.Workbook xlBook = excelApp.Workbooks.Add(Type.Missing);
                    // One sheet for every page of tabControl_FillSearch except the stock tab, plus
                    // one sheet per stock market page. Example: 3 main pages and 4 stock pages
                    // give 3 + 4 - 1 = 6 sheets. This count assumes exactly one main page carries
                    // the stock tab caption.
                    sheetNum = this.tabControl_FillSearch.TabPages.Count + this.tabControl_FillStockSearch.TabPages.Count - 1;

                    // 处理Sheet跳数超过三个的情况
                    for (int i = xlBook.Sheets.Count; i < sheetNum; i++)
                    {
                        // Added sheets are blank and are only reached later by index, with names
                        // assigned afterwards, so where Add places them does not matter. If the
                        // new workbook already has sheetNum or more sheets, nothing is added and
                        // any spare sheets stay in the saved file.
                        xlBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    foreach (TabPage page in this.tabControl_FillSearch.TabPages)
                    {
                        // rowTmp holds the worksheet index, not a row number. Worksheets is
                        // 1-based, so it is incremented before use and the first page gets sheet
                        // 1. Sheets are matched to pages by position, in the order the tab pages
                        // are listed.
                        Microsoft.Office.Interop.Excel.Worksheet sheet = xlBook.Worksheets[++rowTmp] as Microsoft.Office.Interop.Excel.Worksheet;
                        String pageName = page.Text;

                        // The tab caption becomes the sheet name. Excel rejects a duplicate or
                        // invalid sheet name with an exception. The catch below then logs it and
                        // the workbook is never saved.
                        sheet.Name = pageName;

                        // Every sheet restarts at row 4 for its title. Rows 2 and 3 stay empty
                        // below the notice in row 1. Layout: 4 Chinese title, 5 English title, 7
                        // user, 8 make date, 10 Chinese column titles, 11 English column titles,
                        // then the fill rows.
                        row = 4;

                        // Every branch here and below picks a layout and a data list by comparing
                        // captions. Two pages with the same caption would both take the first
                        // matching branch.
                        if (pageName == this.tabPageFuturesCN.Text)
                        {
                            // The FuturesCN sheet spans A to O, because only this layout has the
                            // open/close column.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "O" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + row, "O" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            // The English title goes directly under the Chinese one, then a blank
                            // row is left before the user line.
                            row++;

                            ExcelFunction.SetRangeValue(sheet, "A" + row, "O" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;
                            row++;

                            // The label spans K-M and the value spans N-O, so the pair
                            // right-aligns against the last column of the A to O sheet.
                            ExcelFunction.SetRangeValue(sheet, "K" + row, "M" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "N" + row, "O" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " +
                                GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "J" + row, "M" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            // This is the local date the report is made, not the trade date of the
                            // fills.
                            ExcelFunction.SetRangeValue(sheet, "N" + row, "O" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);

                            // A blank row is left between the make date and the column titles.
                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "开/平", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            // The English titles go on the next row with the same column spans as
                            // the Chinese ones.
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Open/Close", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (pageName == this.tabPageFutures.Text)
                        {
                            // The Futures sheet spans A to N, one column narrower than FuturesCN,
                            // because it has no open/close column.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + row, "N" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "A" + row, "N" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;
                            row++;

                            // The label and value sit one column left of FuturesCN, ending at N,
                            // the last column of this sheet.
                            ExcelFunction.SetRangeValue(sheet, "K" + row, "L" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "M" + row, "N" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " +
                                GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "J" + row, "L" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "M" + row, "N" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);

                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            // The English titles repeat the Chinese spans on the next row.
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (pageName == this.tabPageStock.Text)
                        {
                            // 股票按各市场分页输出
                            rowTmp = rowTmp - 1;

                            // The rowTmp step-back just above makes the first market reuse the
                            // worksheet the outer loop already took for the stock tab. Each later
                            // market then takes the next index. Example: the stock tab is the
                            // third page, so rowTmp was 3 and drops to 2. HK, CN, AM and KRX fill
                            // sheets 3, 4, 5 and 6, and the next outer page gets sheet 7. This is
                            // why sheetNum subtracts one.
                            foreach (TabPage pageStock in this.tabControl_FillStockSearch.TabPages)
                            {
                                // The index is stepped before the lookup, the same way as in the
                                // outer loop.
                                rowTmp++;
                                
                                Microsoft.Office.Interop.Excel.Worksheet sheetStock = xlBook.Worksheets[rowTmp] as Microsoft.Office.Interop.Excel.Worksheet;
                                String pageStockName = pageStock.Text;

                                // For the first market, this overwrites the name the outer loop
                                // gave this same sheet, so no sheet is left named after the stock
                                // tab.
                                sheetStock.Name = pageStockName;

                                // Each market sheet starts its own layout at row 4, independent of
                                // the sheet before it.
                                row = 4;
                                
                                ExcelFunction.SetRangeValue(sheetStock, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                    ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                ExcelFunction.SetRangeValue(sheetStock, "A" + row, "J" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                    ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, "A" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                    ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                row++;
                                row++;

                                // Every stock sheet shows the HK stock account id with the stock
                                // user name, whichever market the sheet is for.
                                ExcelFunction.SetRangeValue(sheetStock, "G" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " +
                                    GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, "F" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);

                                row++;
                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                // The English titles repeat the Chinese spans on the next row.
                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                // Totals restart for every market sheet. They are Int32, so in
                                // C#'s default unchecked context a sum above Int32.MaxValue wraps
                                // instead of failing.
                                Int32 buySum = 0;
                                Int32 soldSum = 0;
                                Int32 buyQty = 0;
                                Int32 soldQty = 0;

                                // The data list is chosen by caption. A market page matching none
                                // of the four captions still gets its header and a totals row of 0
                                // and 0, but no fill rows.
                                if (pageStockName == this.tabPageStockHK.Text)
                                {
                                    // 香港成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                    {
                                        // Row still points at the English header row when the
                                        // first fill is written. Each writer takes the current row
                                        // and returns the row to continue from. The quantities it
                                        // reports for that fill come back through the out
                                        // parameters.
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }
                                else if (pageStockName == this.tabPageStockCN.Text)
                                {
                                    // 中国成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in GlobalValues.ChengJiaoDetailDataListStockCN)
                                    {
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }
                                else if (pageStockName == this.tabPageStockAM.Text)
                                {
                                    // 美国成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                    {
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }
                                else if (pageStockName == this.tabPageStockKRX.Text)
                                {
                                    // 韩国成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                                    {
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }

                                // The totals go on the row after the one the writer returned.
                                row++;

                                // The label spans E-F so that buy and sell totals land in G and H,
                                // under the buy and sell titles.
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    buySum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                // The blank closing row spans A to J, the same width as the stock
                                // header. It must widen with the layout.
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                        }
                        else
                        {
                            // Any page that is neither a futures page nor the stock tab gets the
                            // stock-style A to J header. It also shows the HK stock account id.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + row, "J" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "A" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, "G" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " +
                                GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "F" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);

                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }

                        // The stock tab is skipped because its rows and totals were already
                        // written per market in the loop above. Every other page writes its fill
                        // rows and totals into the sheet taken at the top of this loop.
                        if (pageName != this.tabPageStock.Text)
                        {
                            // 总计金额
                            Int32 sum = 0;
                            Int32 soldSum = 0;
                            Decimal royaltySum = 0;
                            Decimal shouxufeiSum = 0;
                            Int32 buyQty = 0;
                            Int32 soldQty = 0;

                            // A page of tabControl_FillSearch reaches this branch, and the other
                            // stock branches below, only when its caption equals that stock tab's
                            // caption. It then gets the A to J stock header from the else branch
                            // above. A page matching none of these branches gets headers and zero
                            // totals with no fill rows.
                            if (pageName == this.tabPageStockHK.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                {
                                    row = WriteFilledInfoRow(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                }
                            }
                            else if (pageName == this.tabPageFutures.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataList)
                                {
                                    row = WriteFilledInfoRowFutures(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                    // Premium and commission totals are parsed from the fill's own
                                    // fields here, not taken from the row writer. Changing what
                                    // the writer prints does not change these sums.
                                    royaltySum += GlobalFunctions.PaseDecimal(info.royalty);
                                    shouxufeiSum += GlobalFunctions.PaseDecimal(info.shouxufei);
                                }
                            }
                            else if (pageName == this.tabPageStockCN.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListStockCN)
                                {
                                    row = WriteFilledInfoRow(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                }
                            }
                            else if (pageName == this.tabPageFuturesCN.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                                {
                                    row = WriteFilledInfoRowFuturesCN(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                    royaltySum += GlobalFunctions.PaseDecimal(info.royalty);
                                    shouxufeiSum += GlobalFunctions.PaseDecimal(info.shouxufei);
                                }
                            }
                            else if (pageName == this.tabPageStockAM.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                {
                                    row = WriteFilledInfoRow(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                }
                            }

                            // Each totals block must use the same columns as its page's header.
                            // FuturesCN puts buy and sell in H and I, premium in K-L and
                            // commission in M-N.
                            if (pageName == this.tabPageFuturesCN.Text)
                            {
                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        sum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                // Premium is written only when its total is non-zero, so a zero
                                // premium leaves K-L empty. Commission below is always written,
                                // even when it is zero.
                                if (royaltySum != Decimal.Zero)
                                {
                                    // Premium and commission totals are written with the string
                                    // format across a merged pair of columns. Buy and sell totals
                                    // use the number format.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                            royaltySum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        shouxufeiSum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                // The closing blank row spans A to O to match the FuturesCN width.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                            else if (pageName == this.tabPageFutures.Text)
                            {
                                row++;

                                // The Futures totals sit one column left of FuturesCN: G and H for
                                // quantities, J-K premium, L-M commission.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        sum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                if (royaltySum != Decimal.Zero)
                                {
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                            royaltySum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        shouxufeiSum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                // The closing blank row spans A to N to match the Futures width.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                            else
                            {
                                // Remaining pages get the stock-style totals: buy in G, sell in H,
                                // and no premium or commission.
                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        sum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                // The closing blank row spans A to J, the width of the stock-style
                                // header.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                        }
                    }

                    // 保存工作簿
                    xlBook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    if (xlBook != null)
                    {
                        // The workbook is closed after SaveAs so Excel holds no open book when it
                        // is told to quit in the finally block.
                        xlBook.Close(true, fileName, false);
                    }

                    xlBook = null;
                }
                catch (Exception ex)
                {
                    // A failure anywhere after Excel starts is only logged. Nothing is saved if it
                    // happens before SaveAs, and the finally block still shuts Excel down.
                    GlobalFunctions.logException(ex);
                }
                finally
                {
                    Int32 gen = 0;
                    // The generation is read while the application reference is still held,
                    // because GetGeneration needs the live object.
                    gen = GC.GetGeneration(excelApp);

                    if (excelApp != null)
                    {
                        // Quit runs whether the export succeeded or failed, so no Excel instance
                        // is left behind by this method.
                        excelApp.Quit();
                        excelApp = null;
                    }
                    // Only generations up to the one the application object was in are collected.
                    // This lets the runtime wrappers still held for the application, workbook and
                    // sheets be finalized so the Excel process can end.
                    GC.Collect(gen);
                }
            }
            catch (Exception ex)
            {
                // This catches failures in the delete and in starting Excel. Like the inner catch,
                // it only logs, so the caller never learns whether a file was written.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
