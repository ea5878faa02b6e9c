/*
 * Exports the filled-trade detail held in memory to one Excel workbook through COM interop, adding
 * one worksheet per top-level tab of the order search form. The futures tab adds one sheet each
 * for its detail and INE sub-tabs, and the stock tab adds one sheet per sub-tab. Walking the tabs
 * from last to first, with each new sheet placed in front of the active one, leaves the sheets in
 * tab order. Most sheets get a notice row, a bilingual title, user and date lines, two header
 * rows, trade rows from a per-market writer whose returned row index drives the layout, and a
 * total row. The Excel instance is quit in a finally block whether or not the save succeeds.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;

using Microsoft.Office.Interop.Excel;

using static VelnoVik.TradeSearch.FormTradeSearchBase;
using static VelnoVik.TradeSearch.FormTradeSearchFuturesCN;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        /// <summary>
        /// Builds one workbook with a sheet per market tab and saves it to fileName. Any failure is
        /// logged and thrown on, so the caller does not report a file that was not written. When
        /// creating the Excel application yields null, the method returns without writing anything.
        /// </summary>
        private void outportFilledDetailDataList2(string fileName)
        {
            // Two nested try blocks split the work: this outer one covers the file deletion and
            // Excel start-up, and the inner one covers every workbook step and owns the finally
            // block that quits Excel.
            try
            {
                // Any existing file is removed first so that SaveAs writes to a free path. If the
                // file is locked, Delete throws before Excel is started, and the outer catch logs
                // it and throws it on.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // The application is created before the inner try, so the inner finally block only
                // runs once an application object exists. The three false flags go to the helper
                // as they stand.
                Microsoft.Office.Interop.Excel.Application excelApp = ExcelFunction.CreateExcelApp(false, false, false);
                // When the helper yields null, the method returns normally without an exception.
                // The deletion above has already run by then, so after such a call the path holds
                // no file at all.
                if (excelApp == null)
                    return;
                // Everything that touches the workbook runs inside this try, so its finally block
                // quits Excel after a successful save, after a failure while building sheets, and
                // after a failed save alike.
                try
                {
                    // Type.Missing leaves out the optional template argument, so Excel makes a new
                    // blank workbook with its default starting sheets. None of those starting
                    // sheets is filled in; every report sheet is added by the loop below, and the
                    // last sheet is removed before saving.
                    Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Add(Type.Missing);
                    //倒序
                    for (int i = this.tabControl_OrderSearch.TabPages.Count - 1; i >= 0; i--)
                    {
                        // Index i runs from Count - 1 down to 0. Each Sheets.Add below inserts in
                        // front of the active sheet and makes the new sheet active, so the last
                        // tab's sheet ends up rightmost. Example with tabs X, Y, Z: Z is added
                        // first, then Y in front of Z, then X in front of Y, giving X, Y, Z.
                        XtraTabPage tabPage = this.tabControl_OrderSearch.TabPages[i];
                        // These running totals start at zero for each top-level tab. The futures
                        // branch resets them again for each sub-tab, and the stock branch keeps
                        // its own counters instead.
                        int sumVolume = 0;
                        int sumQuantity = 0;
                        // Premium and commission are summed as decimal, so adding many parsed
                        // amounts such as 0.1 keeps exact decimal results, while volume and
                        // quantity are whole counts held in int.
                        decimal sumPremium = 0;
                        decimal sumCommission = 0;
                        // These are the out targets for the row writers. Each writer call reports
                        // the volume and quantity it counted through them, and the loop adds those
                        // values to the running sums right after the call.
                        int volumeTemp = 0;
                        int quantityTemp = 0;
                        // The tab caption selects the branch below and usually becomes the sheet
                        // name. Captions are compared as strings, so a tab whose caption equals
                        // the futures CN caption takes the first branch even if it is a different
                        // page.
                        string name = tabPage.Text;
                        // Rows 1 to 3 are set aside: row 1 carries the notice and rows 2 and 3 get
                        // nothing. Worked layout: 4 Chinese title, 5 English title, 6 blank, 7
                        // user, 8 make date, 9 blank, 10 Chinese headers, 11 English headers,
                        // trade rows after that.
                        int rIndex = 4;
                        // The futures CN sheet is the widest here at 15 columns, A to O, because
                        // it has an Open/Close column at G that the other futures sheets lack.
                        // Every column after G shifts right by one compared with the futures
                        // layout.
                        if (name == this.tabPageFuturesCN.Text)
                        {
                            // The four Type.Missing arguments leave out Before, After, Count and
                            // Type, so exactly one worksheet is inserted ahead of the active
                            // sheet. The reverse loop depends on this placement for the final
                            // sheet order.
                            Worksheet sheet = workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Worksheet;
                            // Excel rejects a sheet name that repeats another in the workbook, is
                            // longer than 31 characters, or contains characters such as / \ ? * :
                            // [ ]. A tab caption like that makes this assignment throw, and the
                            // catch blocks then end the whole export.
                            sheet.Name = name;

                            // Row 1 spans the full table width A to O and carries the notice text
                            // looked up with the key Common_FilledReport_Notic. Only the row-1
                            // calls in this method pass the extra trailing true argument.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "O" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            // The Chinese title on row 4 and the English title on row 5 span the
                            // same A to O width as the table and are centered across it.
                            ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "O" + rIndex, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "O" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            // These two increments move rIndex from 5 to 7, which leaves row 6
                            // blank between the English title and the user line.
                            rIndex++;
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, "K" + rIndex, "M" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            // The value is the futures account code, one space, then the futures
                            // user name. The futures CN sheet prints the same futures pair as the
                            // futures detail and INE sheets.
                            ExcelFunction.SetRangeValue(sheet, "N" + rIndex, "O" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            rIndex++;
                            // The date label takes J to M, one column wider to the left than the
                            // user label, and its value sits in N to O directly under the user
                            // value.
                            ExcelFunction.SetRangeValue(sheet, "J" + rIndex, "M" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            // The make date is the local machine date at the moment this sheet is
                            // built, written as a four-digit year, month and day joined by
                            // hyphens. Sheets built on either side of midnight in one run can show
                            // different dates.
                            ExcelFunction.SetRangeValue(sheet, "N" + rIndex, "O" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            // Two more increments leave row 9 blank, so the Chinese header row
                            // lands on row 10 and the English header row lands on row 11.
                            rIndex++;
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            // In these header calls the argument after the text is true for the
                            // multi-column spans and false for the single columns from G onward.
                            // Column C is the single cell that still passes true.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "开/平", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            // The price, premium and commission headers are right-aligned, like
                            // the numeric totals written under them later. The other headers are
                            // centered.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", rIndex), ExcelFunction.getCellName("L", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", rIndex), ExcelFunction.getCellName("O", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            // rIndex moves to row 11, where the English header row repeats row
                            // 10's spans and alignments with English captions.
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Open/Close", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", rIndex), ExcelFunction.getCellName("L", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", rIndex), ExcelFunction.getCellName("O", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);

                            // Trades are read from GlobalValues.ChengJiaoDetailDataListFuturesCN
                            // as the list stands at export time. Each writer call is handed one
                            // trade and the current row index, and it reports that trade's volume
                            // and quantity through the out parameters.
                            foreach (ChengJiaoDetailInfo payment in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                            {
                                // Assigning the writer's return value to rIndex is what moves the
                                // table down the sheet. Nothing here assumes one row per trade;
                                // the next trade simply starts from whatever index comes back.
                                rIndex = WriteFilledInfoRowFuturesCN(payment, rIndex, sheet, out volumeTemp, out quantityTemp);
                                // Volume and quantity totals are built from the writer's out
                                // values rather than read from trade fields here, so the totals
                                // match what the writer counted for each row.
                                sumVolume += volumeTemp;
                                sumQuantity += quantityTemp;
                                // Premium and commission are summed straight from each trade's
                                // royalty and shouxufei fields through
                                // GlobalFunctions.PaseDecimal, separately from how the writer
                                // shows them. Example: commissions parsed as 1.5 and 2.25 give a
                                // total of 3.75.
                                sumPremium += GlobalFunctions.PaseDecimal(payment.royalty);
                                sumCommission += GlobalFunctions.PaseDecimal(payment.shouxufei);
                            }
                            // The total row goes one below the last index the writer returned.
                            // With an empty list rIndex is still 11 from the English header row,
                            // so the total lands on row 12 with volume, quantity and commission
                            // all 0.
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0);
                            // The volume and quantity totals use FORMAT_NUMBER with
                            // LINE_SOLID_DOTTED. The premium and commission totals are passed as
                            // decimals with FORMAT_STRING.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumVolume, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumQuantity, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                            // A premium total of exactly zero leaves K to L empty instead of
                            // showing 0. This covers a list with no premium at all and also
                            // premiums that net to zero, such as 5 and -5. Positive and negative
                            // totals are written.
                            if (sumPremium != 0)
                            {
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", rIndex), ExcelFunction.getCellName("L", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumPremium, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                            }
                            // The commission total is written on every futures CN sheet. It shows
                            // 0 when the list is empty or when the parsed commissions sum to zero.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumCommission, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);

                            // After the totals, rIndex moves one row down for a last row across
                            // the full table width.
                            rIndex++;

                            // This last row spans A to O and is written with empty text. Nothing
                            // else is written to this sheet after it.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("O", rIndex), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0);
                        }
                        else if (name == this.tabPageFutures.Text)
                        {

                            // The futures sub-tabs are also walked in reverse so their sheets land
                            // in sub-tab order. Only the detail and INE sub-tabs produce a sheet;
                            // any other sub-tab is passed over, and only its sums are reset.
                            for (int j = this.tabControl_futures.TabPages.Count - 1; j >= 0; j--)
                            {
                                XtraTabPage subTabPage = this.tabControl_futures.TabPages[j];
                                // The sums restart at zero for each sub-tab, so the detail and INE
                                // sheets each total their own list. volumeTemp and quantityTemp
                                // need no reset because the writer assigns every out parameter
                                // before it returns.
                                sumVolume = 0;
                                sumQuantity = 0;
                                sumPremium = 0;
                                sumCommission = 0;
                                // Sub-tabs are matched by object reference, not by caption as the
                                // top-level tabs are, so renaming a sub-tab does not change which
                                // branch runs for it.
                                if (subTabPage == this.tabPage_detail)
                                {
                                    // rIndex is shared across the sub-tab iterations, so it is set
                                    // back to 4 for each new sheet. Without this reset the INE
                                    // sheet would start below the detail sheet's last row.
                                    rIndex = 4;
                                    Worksheet sheet = workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Worksheet;
                                    // The detail sheet takes the top-level futures tab caption,
                                    // while the INE sheet below takes its own sub-tab caption. The
                                    // two captions must differ for Excel to accept both sheet
                                    // names.
                                    sheet.Name = name;

                                    // The futures table is 14 columns wide, A to N, so the notice,
                                    // the titles and the closing row all span A to N on this
                                    // sheet.
                                    ExcelFunction.SetRangeValue(sheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                    ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "N" + rIndex, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "N" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    rIndex++;
                                    rIndex++;
                                    // The user and date blocks end at column N, the right edge of
                                    // this narrower table. The labels take K to L and J to L, and
                                    // the values take M to N.
                                    ExcelFunction.SetRangeValue(sheet, "K" + rIndex, "L" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, "M" + rIndex, "N" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, "J" + rIndex, "L" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, "M" + rIndex, "N" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    rIndex++;
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    // Without an Open/Close column, Buy moves to G, Sell to H and
                                    // Price to I. Premium, commission and currency take J to K, L
                                    // to M and N.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("K", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", rIndex), ExcelFunction.getCellName("M", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("K", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", rIndex), ExcelFunction.getCellName("M", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);

                                    // The detail sheet reads GlobalValues.ChengJiaoDetailDataList.
                                    // It uses WriteFilledInfoRowFutures, the same writer the INE
                                    // sheet uses, instead of the futures CN writer.
                                    foreach (ChengJiaoDetailInfo payment in GlobalValues.ChengJiaoDetailDataList)
                                    {
                                        rIndex = WriteFilledInfoRowFutures(payment, rIndex, sheet, out volumeTemp, out quantityTemp);
                                        sumVolume += volumeTemp;
                                        sumQuantity += quantityTemp;
                                        sumPremium += GlobalFunctions.PaseDecimal(payment.royalty);
                                        sumCommission += GlobalFunctions.PaseDecimal(payment.shouxufei);
                                    }
                                    rIndex++;
                                    // The label spans E to F and ends before G, so the volume
                                    // total sits in G under Buy and the quantity total in H under
                                    // Sell. This call passes one more trailing false than the
                                    // futures CN label call.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumVolume, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumQuantity, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                    // As on the futures CN sheet, a zero premium total leaves J to
                                    // K blank, while the commission total in L to M is always
                                    // written.
                                    if (sumPremium != 0)
                                    {
                                        ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("K", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumPremium, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                    }
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", rIndex), ExcelFunction.getCellName("M", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumCommission, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);

                                    // One more row after the totals holds the empty closing row
                                    // across A to N.
                                    rIndex++;

                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0);
                                }
                                else if (subTabPage == this.tabPage_INE)
                                {
                                    // INE gets its own sheet, so rIndex starts again at 4 and the
                                    // same row plan, rows 4 to 11, applies here.
                                    rIndex = 4;
                                    Worksheet sheet = workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Worksheet;
                                    // In this branch subTabPage is tabPage_INE, so
                                    // tabPage_INE.Text is the same caption the loop variable
                                    // carries.
                                    sheet.Name = this.tabPage_INE.Text;

                                    // The INE sheet repeats the detail sheet's 14-column layout
                                    // exactly, from the notice row down to the closing row.
                                    ExcelFunction.SetRangeValue(sheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                    ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "N" + rIndex, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "N" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    rIndex++;
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, "K" + rIndex, "L" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, "M" + rIndex, "N" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, "J" + rIndex, "L" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, "M" + rIndex, "N" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                    rIndex++;
                                    rIndex++;
                                    // These header rows copy the detail sheet's column plan line
                                    // for line. A column change made in one of the two futures
                                    // blocks has to be made in the other for the two sheets to
                                    // stay alike.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("K", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", rIndex), ExcelFunction.getCellName("M", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    rIndex++;
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("K", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", rIndex), ExcelFunction.getCellName("M", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);

                                    // INE trades come from
                                    // GlobalValues.ChengJiaoDataListDetailIne, a list separate
                                    // from the detail list, so each futures sheet totals only its
                                    // own trades.
                                    foreach (ChengJiaoDetailInfo payment in GlobalValues.ChengJiaoDataListDetailIne)
                                    {
                                        rIndex = WriteFilledInfoRowFutures(payment, rIndex, sheet, out volumeTemp, out quantityTemp);
                                        sumVolume += volumeTemp;
                                        sumQuantity += quantityTemp;
                                        sumPremium += GlobalFunctions.PaseDecimal(payment.royalty);
                                        sumCommission += GlobalFunctions.PaseDecimal(payment.shouxufei);
                                    }
                                    rIndex++;
                                    // The INE total row uses the same columns as the detail sheet:
                                    // label E to F, volume G, quantity H, premium J to K when
                                    // nonzero, and commission L to M.
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumVolume, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumQuantity, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                    if (sumPremium != 0)
                                    {
                                        ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("K", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumPremium, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                    }
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", rIndex), ExcelFunction.getCellName("M", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumCommission, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);

                                    // The closing row after the INE totals spans A to N with empty
                                    // text, the same as on the detail sheet.
                                    rIndex++;

                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("N", rIndex), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0);
                                }
                            }
                        }
                        else if (name == this.tabPageStock.Text)
                        {
                            // Unlike the futures branch, every stock sub-tab gets a sheet named
                            // from its own caption, whether or not a trade list matches that
                            // caption. The reverse walk again gives sheets in sub-tab order.
                            for (int j = this.tabControl_OrderStockSearch.TabPages.Count - 1; j >= 0; j--)
                            {
                                XtraTabPage subTabPage = this.tabControl_OrderStockSearch.TabPages[j];
                                // Here the sheet is added before its name is known. The caption is
                                // read next and also picks the trade list further down.
                                Worksheet sheet = workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Worksheet;
                                string subTabPageName = subTabPage.Text;
                                sheet.Name = subTabPageName;
                                // rIndex is set back to 4 for each stock sheet because the
                                // variable is shared across sub-tab iterations.
                                rIndex = 4;

                                // Stock sheets are 10 columns wide, A to J, with no premium or
                                // commission columns, so the notice, the titles and the closing
                                // row span A to J.
                                ExcelFunction.SetRangeValue(sheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "J" + rIndex, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                rIndex++;
                                ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "J" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                rIndex++;
                                rIndex++;
                                ExcelFunction.SetRangeValue(sheet, "G" + rIndex, "H" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                // Every stock sheet prints GlobalValues.CurrentUserStockHK and
                                // CurrentStockUserName, joined by a space, whatever market its
                                // sub-tab covers.
                                ExcelFunction.SetRangeValue(sheet, "I" + rIndex, "J" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                rIndex++;
                                ExcelFunction.SetRangeValue(sheet, "F" + rIndex, "H" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                ExcelFunction.SetRangeValue(sheet, "I" + rIndex, "J" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                                rIndex++;
                                rIndex++;
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                rIndex++;
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);

                                // The stock totals use their own counters, declared fresh for each
                                // sub-tab sheet, so they start at zero on every sheet. The outer
                                // sums are not used in this branch.
                                int volume = 0;
                                int quantity = 0;
                                int volumeTemp2 = 0;
                                int quantityTemp2 = 0;
                                // The sub-tab caption is tested in the order HK, CN, AM, KRX, SGQ,
                                // ASX, and the first caption that matches wins. A caption that
                                // matches none writes no trade rows, and its sheet gets only
                                // headers and a zero total on row 12.
                                if (subTabPageName == this.tabPageStockHK.Text)
                                {
                                    // The HK sub-tab reads TradeDataManager.StockHKEX's list. The
                                    // CN sub-tab below reads a GlobalValues list instead, and the
                                    // other four read their own TradeDataManager markets.
                                    foreach (ChengJiaoDetailInfo payment in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                    {
                                        // All stock markets share WriteFilledInfoRow, the writer
                                        // that is not one of the futures-specific writers. Its
                                        // returned row index and out counts are used the same way
                                        // as in the futures loops.
                                        rIndex = WriteFilledInfoRow(payment, rIndex, sheet, out volumeTemp2, out quantityTemp2);
                                        volume += volumeTemp2;
                                        quantity += quantityTemp2;
                                    }
                                }
                                else if (subTabPageName == this.tabPageStockCN.Text)
                                {
                                    foreach (ChengJiaoDetailInfo payment in GlobalValues.ChengJiaoDetailDataListStockCN)
                                    {
                                        rIndex = WriteFilledInfoRow(payment, rIndex, sheet, out volumeTemp2, out quantityTemp2);
                                        volume += volumeTemp2;
                                        quantity += quantityTemp2;
                                    }
                                }
                                else if (subTabPageName == this.tabPageStockAM.Text)
                                {
                                    // The AM caption maps to TradeDataManager.StockNASD, and SGQ
                                    // below maps to StockSGXQ. A new stock sub-tab needs both a
                                    // caption test and its list added here to get trade rows.
                                    foreach (ChengJiaoDetailInfo payment in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                    {
                                        rIndex = WriteFilledInfoRow(payment, rIndex, sheet, out volumeTemp2, out quantityTemp2);
                                        volume += volumeTemp2;
                                        quantity += quantityTemp2;
                                    }
                                }
                                else if (subTabPageName == this.tabPageStockKRX.Text)
                                {
                                    foreach (ChengJiaoDetailInfo payment in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                                    {
                                        rIndex = WriteFilledInfoRow(payment, rIndex, sheet, out volumeTemp2, out quantityTemp2);
                                        volume += volumeTemp2;
                                        quantity += quantityTemp2;
                                    }
                                }
                                else if (subTabPageName == this.tabPageStockSGQ.Text)
                                {
                                    foreach (ChengJiaoDetailInfo payment in TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                                    {
                                        rIndex = WriteFilledInfoRow(payment, rIndex, sheet, out volumeTemp2, out quantityTemp2);
                                        volume += volumeTemp2;
                                        quantity += quantityTemp2;
                                    }
                                }
                                else if (subTabPageName == this.tabPageStockASX.Text)
                                {
                                    foreach (ChengJiaoDetailInfo payment in TradeDataManager.StockASX.ChengJiaoDetailDataList)
                                    {
                                        rIndex = WriteFilledInfoRow(payment, rIndex, sheet, out volumeTemp2, out quantityTemp2);
                                        volume += volumeTemp2;
                                        quantity += quantityTemp2;
                                    }
                                }

                                // The stock total row follows the same rule as futures: one row
                                // below the last index the writer returned, or row 12 when no
                                // trades were written.
                                rIndex++;
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false);
                                // Only volume and quantity are totaled, in G under Buy and H under
                                // Sell, because stock sheets have no premium or commission
                                // columns.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, volume, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, quantity, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0);

                                rIndex++;

                                // The closing row spans A to J with empty text and ends the stock
                                // sheet.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0);
                            }
                        }
                        else
                        {
                            // Any other top-level tab gets a stock-width sheet, A to J, with the
                            // notice, titles, user, date and both header rows, but no trade rows
                            // and no total row. This branch uses a direct cast where the other
                            // branches use as.
                            Worksheet sheet = (Worksheet)workbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            sheet.Name = name;

                            // rIndex is still 4 here from its setting at the top of this tab's
                            // iteration, because this branch never changes it before the title
                            // rows.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "J" + rIndex, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, "A" + rIndex, "J" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            rIndex++;
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, "G" + rIndex, "H" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            // This sheet also prints the stock user pair, the same one the stock
                            // sub-tab sheets show.
                            ExcelFunction.SetRangeValue(sheet, "I" + rIndex, "J" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, "F" + rIndex, "H" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            ExcelFunction.SetRangeValue(sheet, "I" + rIndex, "J" + rIndex, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false);
                            rIndex++;
                            rIndex++;
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            rIndex++;
                            // After the English header row on row 11 the branch ends, so the sheet
                            // stops at its headers.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", rIndex), ExcelFunction.getCellName("B", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", rIndex), ExcelFunction.getCellName("C", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", rIndex), ExcelFunction.getCellName("F", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", rIndex), ExcelFunction.getCellName("G", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", rIndex), ExcelFunction.getCellName("H", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", rIndex), ExcelFunction.getCellName("I", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", rIndex), ExcelFunction.getCellName("J", rIndex), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false);


                        }

                    }
                    // Worksheets is 1-based, so index Sheets.Count names the last sheet. Because
                    // each new sheet went in front of the active one, the last position holds a
                    // sheet that came with the new workbook. The Count > 1 test avoids deleting a
                    // workbook's only sheet, which Excel refuses.
                    if (workbook.Sheets.Count > 1)
                    {
                        ((Worksheet)workbook.Worksheets[workbook.Sheets.Count]).Delete();
                    }
                    // The save happens only after all sheets are built. An exception anywhere
                    // above skips it, no file is produced, and the catch below throws it on.
                    workbook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing);

                    // Close passes SaveChanges true, the same fileName, and false for routing.
                    // SaveAs has already written that path before this call.
                    if (workbook != null)
                    {
                        workbook.Close(true, fileName, false);
                    }
                    // Clearing the local drops this method's reference to the workbook wrapper
                    // before the finally block runs its collection.
                    workbook = null;
                }
                catch (Exception LMException)
                {
                    // Errors while building or saving are logged and thrown on, so the caller
                    // reports the failure instead of the export. The finally block still quits Excel.
                    GlobalFunctions.logException(LMException);
                    // A bare throw keeps the original stack trace. The outer catch then receives
                    // the same exception and logs it a second time before passing it on.
                    throw;
                }
                finally
                {
                    // excelApp is never null here because the null case returned before the inner
                    // try. Its generation is read while the reference is still live, so the
                    // Collect below can reach it.
                    int generation = 0;
                    generation = System.GC.GetGeneration(excelApp);
                    if (excelApp != null)
                    {
                        // Quit asks Excel to close. Setting the variable to null afterwards makes
                        // the application wrapper unreachable from this method.
                        excelApp.Quit();
                        excelApp = null;
                    }
                    // GC.Collect with this generation collects generations 0 up to that one. That
                    // lets the runtime release COM wrappers no longer referenced, such as the
                    // workbook and sheet objects from the loop; Excel may stay open until they are
                    // released.
                    System.GC.Collect(generation);
                }
            }
            catch (Exception LMException)
            {
                // This catches failures before Excel starts, such as a locked existing file that
                // cannot be deleted, and those of the workbook above; it logs them and throws them on.
                GlobalFunctions.logException(LMException);
                // A bare throw hands the exception to the caller unchanged, with its original
                // stack trace.
                throw;
            }
        }
    }
}
