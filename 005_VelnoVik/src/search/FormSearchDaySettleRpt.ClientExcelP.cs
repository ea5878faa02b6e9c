/*
 * Builds one client's settlement statement on an Excel worksheet from top to bottom: a header
 * block, then optional detail sections, then a closing account summary and notes. One running row
 * index is threaded through the whole method. Each section advances the index, writes a bilingual
 * title and bilingual column headers, then passes the index to a per-exchange writer that returns
 * where it stopped. Which detail sections appear depends on whether the form's shared settlement
 * lists hold any record for the client number. Most sections call their writer once per exchange
 * in the order of the exchange list. Page setup comes last because the print area needs the final
 * row, and any exception stops the layout and is only logged.
 */
namespace VelnoVik.search
{
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.TelnoRio.Controls;
    using CommonClassLib;
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class FormSearchDaySettleRpt : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Writes the statement for clientNo onto wSheet, using the exchanges in exList to group
        /// the detail rows. name and address fill the client block. A non-blank month switches to
        /// the monthly titles and shows month as the period; otherwise dateFrom and dateTo form the
        /// period. dateTo must parse as a DateTime or nothing is written. The method returns
        /// nothing: all output goes into the sheet and its page setup, and failures are logged
        /// rather than passed to the caller.
        /// </summary>
        private void SaveClientExcelP(Worksheet wSheet, List<JiaoYiSuoInfo> exList, string clientNo, string name, string dateFrom, string dateTo, string month, string address)
        {
            // Everything, including page setup, sits inside this try. A failure at any step leaves
            // the rows already written on the sheet, skips the remaining sections and the print
            // settings, and never reaches the caller.
            try
            {
                // buyTotal and sellTotal are running sums of the buy and sell figures across all
                // exchanges for the transaction section. buyCount and sellCount receive the
                // per-exchange figures that each writer call reports.
                int buyTotal;
                int sellTotal;
                int buyCount;
                int sellCount;
                // deliveries and baseInfo are assigned further down. deliveries only feeds the
                // emptiness test that decides whether the transaction section is shown.
                IEnumerable<SettleDelivery> deliveries;
                SettleClientBaseInfo baseInfo;
                // The parsed value is not kept, but the call still matters. A null dateTo throws
                // ArgumentNullException, and a string that cannot be parsed under the current
                // culture throws FormatException. Either one sends control straight to the catch
                // before the title or any other cell is written. So dateTo must be a valid date
                // string even for monthly reports, where it is never displayed.
                DateTime.Parse(dateTo);
                // A month that is null, empty or only whitespace counts as absent, so the sheet
                // gets the daily titles. Any other value selects the monthly titles in rows 7 and
                // 8, both spanning columns A to O. The same test is repeated below to choose the
                // period label, so both places must change together.
                if ((month != null) && (month.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "A7", "O7", ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户交易结算月报", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, "A8", "O8", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT MONTHLY STATEMENT", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                }
                else
                {
                    ExcelFunction.SetRangeValue(wSheet, "A7", "O7", ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户交易结算日报", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, "A8", "O8", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT DAILY STATEMENT", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                }
                // getCurrentDir() and logPath are joined by plain string concatenation, so any
                // separator between directory and file name has to be part of one of them. The
                // logo is anchored at A1 and sized by logWidth and logHeight.
                string fileName = CommonFunction.getCurrentDir() + this.logPath;
                ExcelFunction.InsertPicture(wSheet, "A1", fileName, this.logWidth, this.logHeight);
                // Each company detail is written only when its field is non-null and not blank,
                // and it is trimmed first. A missing field leaves its row empty rather than
                // shifting the rows below. The English name, Chinese name, address and central
                // number take rows 1, 2, 3 and 5 across L to O.
                if ((this.companyNmEn != null) && (this.companyNmEn.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "L1", "O1", ExcelFunction.FONT_LITTLE_SIZE2, ExcelFunction.ALIGN_LEFT, this.companyNmEn.Trim(), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                if ((this.companyNmCn != null) && (this.companyNmCn.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "L2", "O2", ExcelFunction.FONT_LITTLE_SIZE2, ExcelFunction.ALIGN_LEFT, this.companyNmCn.Trim(), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                if ((this.companyAddress != null) && (this.companyAddress.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "L3", "O3", ExcelFunction.FONT_LITTLE_SIZE2, ExcelFunction.ALIGN_LEFT, this.companyAddress.Trim(), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                if ((this.companyTelphone != null) && (this.companyTelphone.Trim().Length > 0))
                {
                    // Telephone and fax share row 4: telephone spans L:M and fax spans N:O, so
                    // either one can appear without the other. Each gets a fixed bilingual prefix
                    // in front of the trimmed value.
                    ExcelFunction.SetRangeValue(wSheet, "L4", "M4", ExcelFunction.FONT_LITTLE_SIZE2, ExcelFunction.ALIGN_LEFT, "电话Tel：" + this.companyTelphone.Trim(), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                if ((this.companyFax != null) && (this.companyFax.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "N4", "O4", ExcelFunction.FONT_LITTLE_SIZE2, ExcelFunction.ALIGN_LEFT, "传真Fax：" + this.companyFax.Trim(), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                if ((this.companyCenterNo != null) && (this.companyCenterNo.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "L5", "O5", ExcelFunction.FONT_LITTLE_SIZE2, ExcelFunction.ALIGN_LEFT, "证监会中央编号 SFC CE No：" + this.companyCenterNo.Trim(), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                // The client block uses rows 12 to 15. The account label sits in K12:M12 and the
                // number in N12:O12, the name goes to B12:E12, and the address gets the three-row
                // range B13:E15.
                ExcelFunction.SetRangeValue(wSheet, "K12", "M12", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "帐户编号 A/C No：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                // clientNo is written exactly as passed. The same value is used below as the
                // exact-match filter on every settlement list and in the left footer, so a padded
                // or differently cased number would show here but match no records.
                ExcelFunction.SetRangeValue(wSheet, "N12", "O12", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, clientNo, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                // This sets the period label on row 13. With a month, the label names a settlement
                // month. Otherwise a settlement date is shown only when both dateFrom and dateTo
                // are non-null; if neither branch applies, row 13 stays empty.
                if ((month != null) && (month.Trim().Length > 0))
                {
                    ExcelFunction.SetRangeValue(wSheet, "J13", "M13", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "结算月份 Settlement Month：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    // month is written untrimmed, as passed, even though the test above trims it
                    // before checking its length.
                    ExcelFunction.SetRangeValue(wSheet, "N13", "O13", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, month, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                else if ((dateFrom != null) && (dateTo != null))
                {
                    ExcelFunction.SetRangeValue(wSheet, "J13", "M13", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "结算日期 Settlement Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    // This is exact string equality. A single-day run shows one value, while
                    // different strings give a range: dateFrom "X" and dateTo "Y" are written as
                    // "X To Y". Two strings naming the same day in different formats are still
                    // treated as a range.
                    if (dateFrom == dateTo)
                    {
                        ExcelFunction.SetRangeValue(wSheet, "N13", "O13", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, dateFrom, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    }
                    else
                    {
                        ExcelFunction.SetRangeValue(wSheet, "N13", "O13", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, dateFrom + " To " + dateTo, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    }
                }
                ExcelFunction.SetRangeValue(wSheet, "J14", "M14", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                // The make date is the local clock at the moment the sheet is built, formatted
                // year-month-day. It is independent of the settlement period shown above it.
                ExcelFunction.SetRangeValue(wSheet, "N14", "O14", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, "B12", "E12", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, name, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, "B13", "E15", ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, address, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, ExcelFunction.NONE_BACKGROUND, true, false);
                // row always holds the last row already used, and every section below increments
                // it before writing. Starting from 21, the first section's title lands on row 22.
                // This method writes nothing in rows 16 to 21.
                int row = 0x15;
                // The money in/out section appears only if ClientCashList has at least one record
                // whose FClientNo equals clientNo exactly. The query is counted in full, though
                // only whether the result is non-zero matters.
                if (Enumerable.Count<ClientCash>(from p in ClientCashList where p.FClientNo == clientNo select p) > 0)
                {
                    row++;
                    // Every section opens the same way. It writes a Chinese and an English title
                    // row across A:O on the title background, then a Chinese and an English
                    // column-header row, then data rows from a writer method. That is four rows
                    // before any data. For a first section starting from 21, the titles land on 22
                    // and 23 and the headers on 24 and 25.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "出入金明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Money In Out Details", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    // The money columns are A:B date, C:E currency, F:H direction, I:J amount and
                    // K:O summary.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "日期", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "方向", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "金额", true, ExcelFunction.FORMAT_DECIMAL, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "摘要", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    // The English header row repeats the Chinese row's spans cell for cell, which
                    // keeps the two header rows aligned. A span changed in one row needs the same
                    // change in the other; this holds for every section below.
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Date", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Direction", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Amount", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Summary", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    // WriteMoneyInOutInfo receives the English header row and returns the row to
                    // treat as last used. Assigning its result back to row is what keeps later
                    // sections from overwriting its rows.
                    row = this.WriteMoneyInOutInfo(clientNo, row, wSheet);
                    row++;
                    // A blank A:O row closes the section and leaves a one-row gap before the next
                    // one. The same closing step follows each section below.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                // Both queries are lazy LINQ sequences over the shared lists. They are evaluated
                // only when counted in the test below, so they see the lists as they are at that
                // moment.
                IEnumerable<SettleMatch> source = from p in SettleMatchList
                                                  where p.FClientNo == clientNo
                                                  select p;
                // Only deliveries whose FIsFailed is exactly "A" count toward showing the
                // transaction section. Records marked "F" drive the option expiration section
                // further down, and any other flag value appears in neither test.
                deliveries = Enumerable.Where<SettleDelivery>(SettleDeliveryList, delegate (SettleDelivery p)
                {
                    return (p.FClientNo == clientNo) && (p.FIsFailed == "A");
                });
                // The section is shown if the client has any match record or any "A" delivery. So
                // a client with such deliveries but no matches still gets the transaction headers
                // and a totals row.
                if ((Enumerable.Count<SettleMatch>(source) > 0) || (Enumerable.Count<SettleDelivery>(deliveries) > 0))
                {
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Transaction Details", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交日期时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "开/平", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Date Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Fill No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Open/Close", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    // Totals restart at zero for each call of this method. buyCount and sellCount
                    // are out parameters, so the callee assigns them and the zeros set here are
                    // replaced on the first call.
                    buyTotal = 0;
                    sellTotal = 0;
                    buyCount = 0;
                    sellCount = 0;
                    // Each exchange in exList gets its own call, in list order, so rows for the
                    // first exchange come first. An empty exList leaves only the headers and a
                    // totals row of zeros.
                    foreach (JiaoYiSuoInfo filledInfo in exList)
                    {
                        // WriteFilledInfoP returns the new last-used row and reports that
                        // exchange's buy and sell figures through the out parameters. Those
                        // figures are added to the running totals right after. For example,
                        // exchanges reporting 3 and 1, then 2 and 0, give a totals row of 5 in H
                        // and 1 in I.
                        row = this.WriteFilledInfoP(clientNo, filledInfo, row, wSheet, out buyCount, out sellCount);
                        buyTotal += buyCount;
                        sellTotal += sellCount;
                    }
                    row++;
                    // The totals row comes directly after the last data row, with no gap. The
                    // label sits in F:G, right-aligned so it reads into the buy and sell columns.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    // The totals are passed as int values with FORMAT_NUMBER and a
                    // LINE_SOLID_DOTTED line argument, unlike the text cells around them.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                if (Enumerable.Count<SettleCover>(from p in SettleCoverList
                                                  where p.FClientNo == clientNo
                                                  select p) > 0)
                {
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "平仓明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Closed Position", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "交易日期", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "平仓盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Date", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Fill Code", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Realised P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    foreach (JiaoYiSuoInfo closeInfo in exList)
                    {
                        // WriteCloseInfoP is called for every exchange, and each call's returned
                        // row is passed to the next call.
                        row = this.WriteCloseInfoP(clientNo, closeInfo, row, wSheet);
                    }
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                // This section tests SettleUnExpiredCoverList, a separate list from the one above,
                // so a client can have either section without the other. Its headers put the code
                // in E:F, buy and sell in H and I, price in J:K, unsettled P/L in L:M and currency
                // in N.
                if (Enumerable.Count<SettleCover>(from p in SettleUnExpiredCoverList
                                                  where p.FClientNo == clientNo
                                                  select p) > 0)
                {
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "未到期平仓明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Unsettle Closed Position", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "交易日期", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "未到期平仓盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Date", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Transaction Code", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Unsettle P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    // Unlike the other sections, data rows here come from at most one exchange.
                    // The loop looks for the entry whose code is "LME" and stops after writing it.
                    // If exList has no such entry, the title and header rows are still written but
                    // no data follows them.
                    foreach (JiaoYiSuoInfo unExpiredInfo in exList)
                    {
                        // string.Compare with two arguments is case-sensitive, so a code stored as
                        // "lme" or with surrounding spaces would not match.
                        if (string.Compare(unExpiredInfo.code, "LME") == 0)
                        {
                            // This calls WriteCloseInfo, not the P-suffixed writer used for closed
                            // positions, and passes true as its final argument. Its returned row
                            // becomes the new last-used row.
                            row = this.WriteCloseInfo(clientNo, unExpiredInfo, row, wSheet, true);
                            // break ends the search at the first match, so duplicate "LME" entries
                            // in exList still produce a single call.
                            break;
                        }
                    }
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                // Option expiration uses the deliveries flagged "F", the counterpart of the "A"
                // test that gates the transaction section. The columns are A opening date, B:D
                // contract, E long, F short, G:H trading price, I:J settlement price and K note.
                if (Enumerable.Count<SettleDelivery>(from p in SettleDeliveryList
                                                     where (p.FClientNo == clientNo) && (p.FIsFailed == "F")
                                                     select p) > 0)
                {
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "期权过期明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Option Expiration", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "开仓日期", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "开仓价格", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "官方结算价", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "注释", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Date", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Long", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Short", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Trading Price", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Settlement Price", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Note", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    foreach (JiaoYiSuoInfo deliveryInfo in exList)
                    {
                        // WriteDeliveryFailedP runs once per exchange and threads the row through
                        // like the other writers.
                        row = this.WriteDeliveryFailedP(clientNo, deliveryInfo, row, wSheet);
                    }
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                // Holdings produce two blocks under one condition: an open-position detail block,
                // then a positions summary. Both appear only if SettleTHoldList has a record for
                // the client. The detail columns are A date, B:D contract, E long, F short, G:H
                // trading price, I:J settlement price, K:L floating P/L, M:N option value and O
                // currency.
                if (Enumerable.Count<SettleTHold>(from p in SettleTHoldList
                                                  where p.FClientNo == clientNo
                                                  select p) > 0)
                {
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "持仓明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Open Position", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交日期", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买持仓", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖持仓", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "结算价", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "浮动盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "期权价值", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Date", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("E", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Long", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Short", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Trading Price", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Settlement Price", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Floating P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Option Value", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    foreach (JiaoYiSuoInfo holdInfo in exList)
                    {
                        // WriteHoldInfoP writes the detail rows for each exchange. The last
                        // returned row is where the summary block begins, after one blank line.
                        row = this.WriteHoldInfoP(clientNo, holdInfo, row, wSheet);
                    }
                    // Only a single blank row separates detail from summary, so the summary's
                    // Chinese title sits two rows below the last detail row.
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "持仓汇总", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Positions Summary", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                    row++;
                    // The summary headers use A for exchange, B:D for contract, G for long and H
                    // for short. Columns E, F and those after H get no header here.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "市场", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买持仓", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖持仓", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("A", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Exchange", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", row), ExcelFunction.getCellName("D", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Long", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Short", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    foreach (JiaoYiSuoInfo holdTotalInfo in exList)
                    {
                        // WriteHoldTotalInfoP runs once per exchange, so the summary lists
                        // exchanges in the same order as the detail block above it.
                        row = this.WriteHoldTotalInfoP(clientNo, holdTotalInfo, row, wSheet);
                    }
                    row++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                // The account summary is written unconditionally, so a client with no cash, trade,
                // cover or holding records still gets this block. In that case its title lands on
                // row 22, just after the starting row of 21.
                row++;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "资金信息汇总", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                row++;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "Account Summary", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, ExcelFunction.TITLE_BACKGROUND, false, false);
                row++;
                // pageNumber is fixed at 70 and passed straight to WriteMoneyInfoP; nothing else
                // in this method reads it.
                int pageNumber = 0x46;
                // WriteMoneyInfoP gets the row just after the English title, together with the
                // fixed 70. Its result becomes the running row.
                row = this.WriteMoneyInfoP(clientNo, row, pageNumber, wSheet);
                // The returned row is advanced by a further 18 before the blank separator is
                // written. For example, if WriteMoneyInfoP returns 60, the separator goes on row
                // 78 and everything after starts below it.
                row += 0x12;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                // Looks up the client's record whose FCurrencyNo is exactly "基币" in
                // SettleClientBaseInfoList. List.Find returns the first match or null, so if there
                // are several such records only the first is used.
                baseInfo = SettleClientBaseInfoList.Find((SettleClientBaseInfo q) => (q.FClientNo == clientNo) && (q.FCurrencyNo == "基币"));
                if (baseInfo != null)
                {
                    // When the record exists, WriteAppendDepositNoticeInfo writes from the current
                    // row using that record and returns the new last-used row.
                    row = this.WriteAppendDepositNoticeInfo(row, baseInfo, wSheet);
                }
                else
                {
                    // Without such a record no notice is written and row is unchanged, so the
                    // closing lines sit directly below the account summary block.
                    Console.Write("");
                }
                // The closing block uses fixed steps: two rows for the English end marker, the
                // next row for the Chinese marker, two more for a blank row and two more for the
                // important-information title. From a row of 100, the markers land on 102 and 103,
                // the blank row on 105 and the title on 107.
                row += 2;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "*** End of Report ***", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                row++;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "*** 完 ***", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                row += 2;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                row += 2;
                // The title text is looked up at run time through GlobalFunctions.GetValue, with
                // section "Important" and key "Title" from GlobalValues.CompanyConfig, and written
                // left-aligned into A:B.
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.GetValue("Important", "Title", GlobalValues.CompanyConfig, false), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                row++;
                // WriteImportantInfo starts on the row after the title and returns the last row
                // used. That row fixes the bottom of the print area.
                row = this.WriteImportantInfo(clientNo, row, wSheet);
                // The print area runs from A1 to column O of the final row, so it must be set
                // after every section is written. Anything added to the sheet later would fall
                // outside the printed pages.
                wSheet.PageSetup.PrintArea = ExcelFunction.getCellName("A", 1) + ":" + ExcelFunction.getCellName("O", row);
                // Zoom takes this.size as the print scaling percentage for this sheet.
                wSheet.PageSetup.Zoom = this.size;
                // Rows 1 to 9 repeat at the top of every printed page. They hold the logo, the
                // company details and the report titles.
                wSheet.PageSetup.PrintTitleRows = "$1:$9";
                // These are Excel footer codes: &9 sets a 9-point font, &P is the page number and
                // &N the total page count. The result is, for example, 2/5 at the bottom centre.
                wSheet.PageSetup.CenterFooter = "&9&P/&N";
                // The left footer repeats the client number in 9-point text on every page, so
                // loose pages can be matched to the account.
                wSheet.PageSetup.LeftFooter = "&9 " + clientNo;
                // &d inserts the date at print time, which can differ from the make date in N14 if
                // the file is printed later.
                wSheet.PageSetup.RightFooter = "&9&d";
            }
            catch (Exception exception)
            {
                // Any exception, including the DateTime.Parse failure at the top, is passed to
                // logException and swallowed. The caller gets no signal that the statement may be
                // incomplete or lack its page setup.
                GlobalFunctions.logException(exception);
            }
        }
    }
}
