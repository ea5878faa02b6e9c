/*
 * Lays out a per-currency money summary for one client on an Excel worksheet, as part of the day
 * settlement report form. WriteMoneyInfoP takes the client's records from the form's
 * SettleClientBaseInfoList, sorts them by currency code and drops any whose FBalance is zero. The
 * remaining currencies are placed five to a block. Each block gets 18 caption rows, Chinese in A:B
 * and English in C:E, and each currency fills a two-column slot to the right of them with one
 * value per caption row. The caller supplies the starting row and the first slot's column as a
 * character code, and gets back the top row of the last block written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Excel=Microsoft.Office.Interop.Excel;
using DataTable=System.Data.DataTable;

using BaseLib;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;


namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt : ZDBaseForm,FormInterface
	{
        /// <summary>
        /// 写币种信息
        /// </summary>
        /// <param name="clientNo">客户号</param>
        /// <param name="currectRow">当前输出行</param>
        /// <param name="currentCol">当前输出列</param>
        /// <param name="wSheet">EXCEL表</param>
        /// <returns>行号</returns>
        private int WriteMoneyInfoP(string clientNo, int currectRow, int currentCol, Excel.Worksheet wSheet)
        {
            // Every failure leaves this method as a ZDException. One that is already of that type
            // is rethrown, and any other exception is wrapped, so callers only need to catch
            // ZDException.
            try
            {
                // The LINQ query is deferred, so it is evaluated against SettleClientBaseInfoList
                // each time it is enumerated: once by Count below and again by the foreach. The
                // list must not change between those two points, or the check and the loop would
                // see different records.
                IEnumerable<SettleClientBaseInfo> lstClients = from p in this.SettleClientBaseInfoList where p.FClientNo == clientNo select p;
                // finitCol keeps the first slot's column, so each new block of five restarts at
                // that column instead of continuing to the right of the previous block.
                int finitCol = currentCol;
                // When the client has no records at all, nothing is written and the incoming row
                // is returned unchanged.
                if (lstClients.Count() > 0)
                {
                    // Sorting by currency code fixes the left-to-right order of the slots, so the
                    // same data always produces the same layout.
                    lstClients = lstClients.OrderBy(p => p.FCurrencyNo);
                    // intCount is the 1-based position of the next currency that will actually be
                    // written. It advances only after a write, so skipped records leave no empty
                    // slot and do not shift block boundaries.
                    int intCount = 1;
                    // Each pass writes one two-column slot for a currency with non-zero equity,
                    // and opens a new caption block first when that currency is the first of a
                    // group of five.
                    foreach (var item in lstClients)
                    {
                        // Currencies with zero equity are left out of the report entirely. Because
                        // of this check, FBalance is never zero when the risk ratio is computed
                        // further down.
                        if (item.FBalance == 0)
                        {
                            continue;
                        }
                        // Positions 1, 6, 11 and so on start a new block of five currencies, and
                        // each such block needs its captions written first.
                        if (intCount % 5 == 1)
                        {
                            // The first block (position 1, where 1 / 5 = 0) is drawn at the row
                            // the caller passed. Later blocks (6 / 5 = 1, 11 / 5 = 2) move down
                            // first.
                            if (intCount / 5 >= 1)
                            {
                                // 19 rows are the 18 caption rows of a block plus one blank
                                // separator row. For example, a first block at row 10 uses rows 10
                                // to 27, so the sixth written currency opens the next block at row
                                // 29.
                                currectRow = currectRow + 19;
                            }

                            // Chinese captions go into A:B, one per row from currectRow to
                            // currectRow + 17. The value rows written below use the same offsets.
                            // Adding or moving a caption therefore means changing the matching
                            // offset in both caption sets and in the value rows.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "币种", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 1), ExcelFunction.getCellName("B", currectRow + 1), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "汇率", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 2), ExcelFunction.getCellName("B", currectRow + 2), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "承上结存", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 3), ExcelFunction.getCellName("B", currectRow + 3), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "存款/提款", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 4), ExcelFunction.getCellName("B", currectRow + 4), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 5), ExcelFunction.getCellName("B", currectRow + 5), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 6), ExcelFunction.getCellName("B", currectRow + 6), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "平仓盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 7), ExcelFunction.getCellName("B", currectRow + 7), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "交割盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 8), ExcelFunction.getCellName("B", currectRow + 8), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "资金调整", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 9), ExcelFunction.getCellName("B", currectRow + 9), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "当日结存", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 10), ExcelFunction.getCellName("B", currectRow + 10), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "持仓盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 11), ExcelFunction.getCellName("B", currectRow + 11), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "未到期平仓盈亏", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 12), ExcelFunction.getCellName("B", currectRow + 12), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "当日权益", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 13), ExcelFunction.getCellName("B", currectRow + 13), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "客户基本保证金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 14), ExcelFunction.getCellName("B", currectRow + 14), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "客户维持保证金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 15), ExcelFunction.getCellName("B", currectRow + 15), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "保证金剩余/(不足)", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 16), ExcelFunction.getCellName("B", currectRow + 16), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "风险", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow + 17), ExcelFunction.getCellName("B", currectRow + 17), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "期权价值", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);


                            // English captions for the same 18 rows go into C:E, beside the
                            // Chinese ones. The first currency slot passed in by the caller
                            // therefore has to start to the right of column E, or the values would
                            // overwrite these captions.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Currency", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 1), ExcelFunction.getCellName("E", currectRow + 1), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Ref Exch Rate", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 2), ExcelFunction.getCellName("E", currectRow + 2), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Opening Balance", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 3), ExcelFunction.getCellName("E", currectRow + 3), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Deposit/Withdrawal", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 4), ExcelFunction.getCellName("E", currectRow + 4), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 5), ExcelFunction.getCellName("E", currectRow + 5), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Total Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 6), ExcelFunction.getCellName("E", currectRow + 6), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Realised P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 7), ExcelFunction.getCellName("E", currectRow + 7), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Delivery P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 8), ExcelFunction.getCellName("E", currectRow + 8), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Fund Adjustment", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 9), ExcelFunction.getCellName("E", currectRow + 9), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Closing Balance", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 10), ExcelFunction.getCellName("E", currectRow + 10), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Floating P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 11), ExcelFunction.getCellName("E", currectRow + 11), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Unsettle P/L", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 12), ExcelFunction.getCellName("E", currectRow + 12), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Equity", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 13), ExcelFunction.getCellName("E", currectRow + 13), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Initial Margin", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 14), ExcelFunction.getCellName("E", currectRow + 14), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Maintenance Margin", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 15), ExcelFunction.getCellName("E", currectRow + 15), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Margin Excess/(Call)", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 16), ExcelFunction.getCellName("E", currectRow + 16), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Value-at-Risk", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow + 17), ExcelFunction.getCellName("E", currectRow + 17), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "Option Value", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true);

                            // Resetting to the saved first column puts the first currency of each
                            // new block back at the left edge of the slot area, under the fresh
                            // captions.
                            currentCol = finitCol;
                        }
                        // Column letters come from casting the numeric column to char, so
                        // currentCol is a character code (for example 'F' is 70), and each slot
                        // spans currentCol and currentCol + 1. The heading shows the currency
                        // code, a space and the name. For the record whose code is 基币, the name is
                        // put in parentheses right after the code instead.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (item.FCurrencyNo != "基币" ? item.FCurrencyNo + " " + item.CurrencyName : item.FCurrencyNo + "(" + item.CurrencyName + ")"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, true);
                        // The exchange rate row uses the rate format. The value rows from offset 2
                        // through 15, and offset 17, use the money format instead.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 1), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 1), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FExchangeRate, true, ExcelFunction.FORMAT_RATE, 0, 0, 0, 0, false);
                        // Offsets here must line up with the caption rows: offset 2 is the opening
                        // balance and is filled from FyMoney.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 2), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 2), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FyMoney, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        // Net movement is money in minus money out. For example, FIn 1000 and FOut
                        // 300 show 700, and a withdrawal larger than the deposits shows as a
                        // negative figure.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 3), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 3), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FIn - item.FOut, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 4), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 4), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FPremium, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        // Offset 5 (commission) takes FClientFee, and offsets 6 and 7 take the
                        // realised and delivery profit fields in the same order as their captions.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 5), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 5), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FClientFee, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 6), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 6), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FCoverProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 7), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 7), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FDelivProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 8), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 8), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FAdjust, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        // The closing balance row (offset 9) shows FMoney. The equity row (offset
                        // 12) shows FBalance, which is the same field the zero filter above tests.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 9), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 9), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FMoney, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 10), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 10), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FHoldProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 11), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 11), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FUnExpiredProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 12), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 12), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FBalance, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        // Offsets 13 to 15 are the margin rows: FClientDeposit for initial margin,
                        // FKeepClientDeposit for maintenance margin, and FAvailable for the excess
                        // or call. The risk ratio in the next row reuses FClientDeposit.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 13), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 13), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FClientDeposit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 14), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 14), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FKeepClientDeposit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 15), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 15), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FAvailable, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        // Risk is FClientDeposit divided by FBalance and is written in the percent
                        // format. With no deposit the result is 0. With a negative balance (zero
                        // balances were skipped earlier) it is fixed at 9.9999. Otherwise the
                        // plain ratio is used: for example, 5000 / 20000 gives 0.25. The decimal
                        // division cannot divide by zero, because FBalance is checked before it is
                        // used.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 16), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 16), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.FORMAT_STRING, (item.FClientDeposit == 0 ? 0 : (item.FBalance <= 0 ? Convert.ToDecimal("9.9999") : item.FClientDeposit / item.FBalance)), true, ExcelFunction.FORMAT_PERCENT, 0, 0, 0, 0, false);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(((char)currentCol).ToString(), currectRow + 17), ExcelFunction.getCellName(((char)(currentCol + 1)).ToString(), currectRow + 17), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FDelivProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false);
                        // Each currency uses two columns, so the next slot starts two character
                        // codes further right. For example, starting from 'F', the five slots of a
                        // block begin at F, H, J, L and N.
                        currentCol = currentCol + 2;
                        // The position advances only here, after all 18 values of a currency are
                        // written, so the next block test at the top of the loop sees the count of
                        // written slots.
                        intCount = intCount + 1;
                    }
                }

                // The returned row is the top row of the last block written, not the row after it.
                // For example, with seven currencies starting at row 10, it returns 29. The caller
                // must add the block height itself to place anything below.
                return currectRow;
            }
            catch (ZDException ex)
            {
                // A ZDException raised by the Excel helpers is passed on as it is instead of being
                // wrapped a second time.
                throw ex;
            }
            catch (Exception err)
            {
                // Any other exception is wrapped in a ZDException, so the caller deals with a
                // single exception type whatever failed while writing the sheet.
                throw new ZDException(err);
            }
        }
	}
}
