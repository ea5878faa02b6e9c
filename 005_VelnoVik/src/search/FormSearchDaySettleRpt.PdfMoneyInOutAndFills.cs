/*
 * Writes a client's cash movements and trade fills onto an Excel worksheet, and can export a
 * workbook to PDF through Excel interop. Both row writers take the last used row, advance it
 * before every write, and return the row they end on, so a caller chains them by feeding each
 * result into the next call. Their data comes from the form's ClientCashList, SettleMatchList and
 * SettleTyHoldList, filtered by client and, for fills, by exchange. Cash movements are grouped by
 * currency with a signed subtotal. Fills are grouped by contract and marked as opening or closing
 * by tracking a running position seeded from the settled holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using ZalveVia.Trading.CTP;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using GroupTradeLib;
using FenneLio;

using Microsoft.Office.Interop.Excel;

namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt : ZDBaseForm, FormInterface
    {


        /// <summary>
        /// 转PDF
        /// </summary>
        public bool SaveAsToPDF(Workbook wBook, string targetPath)
        {
            // Standard quality with document properties included and print areas respected
            // (IgnorePrintAreas is false), so only the workbook's print area is exported when one
            // is set.
            try
            {
                ((_Workbook)wBook).ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, targetPath, XlFixedFormatQuality.xlQualityStandard, true, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // True only means the interop call returned without throwing.
                return true;
            }
            catch (Exception e)
            {
                // Failures are logged and reported as false instead of being thrown, so the caller
                // must check the return value.
                GlobalFunctions.logException(e);
                return false;
            }
        }

        /// <summary>
        /// Rows are laid out as date in A-B, currency in C-E, in/out label in F-H, amount in I-J
        /// and remark in K-O, with a subtotal row closing each currency group. Returns the last row
        /// written, or the row it was given when the client has no records.
        /// </summary>
        private int WriteMoneyInOutInfo(string clientNo, int currectRow, Worksheet wSheet)
        {
            try
            {
                // Deferred query over ClientCashList, so Count() and OrderBy below each enumerate
                // the source again.
                var closeList = from p in ClientCashList
                                where p.FClientNo == clientNo
                                select p;
                if (closeList.Count() > 0)
                {
                    // Sorting on currency first keeps each currency's records together so the
                    // group-change test in the loop can emit one subtotal per currency. The key is
                    // a concatenated string, so serial IDs compare as text within a currency.
                    var currenctList = closeList.OrderBy(p => p.FCurrencyNo + p.FSerialID);
                    // Empty means no group has started yet. A record whose own currency is empty
                    // leaves it empty, so such records fold into the next group's subtotal without
                    // a break of their own.
                    string New_FCurrencyNo = "";
                    // Running signed total for the current currency: deposits add and withdrawals
                    // subtract.
                    decimal moneySmall = 0;

                    foreach (ClientCash t in currenctList)
                    {
                        if (New_FCurrencyNo == "")
                        {
                            New_FCurrencyNo = t.FCurrencyNo;
                        }
                        else if (New_FCurrencyNo != t.FCurrencyNo)
                        {

                            // On a currency change the previous group's subtotal goes on the next
                            // row, a blank row follows, and the new record goes on the row after
                            // that. For example, starting at row 10 with HKD in 100 and out 30
                            // followed by USD in 50: details go on rows 11 and 12, the HKD
                            // subtotal of 70 on row 13, row 14 stays blank, USD goes on row 15 and
                            // its subtotal on row 16, which is returned.
                            currectRow++;
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "小计 Total:", true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, New_FCurrencyNo, true, ExcelFunction.FORMAT_STRING);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, moneySmall, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);


                            // The subtotal is reset only after it has been written for the old
                            // currency, and New_FCurrencyNo is updated only after the label has
                            // been written for it.
                            moneySmall = 0;
                            New_FCurrencyNo = t.FCurrencyNo;

                            currectRow++;
                        }

                        currectRow++;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, t.FDate.ToString("yyyyMMdd"), true, ExcelFunction.FORMAT_STRING);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, t.FCurrencyNo, true, ExcelFunction.FORMAT_STRING);
                        // Only type "I" counts as a deposit; every other type is shown and summed
                        // as a withdrawal.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, t.FType.ToString() == "I" ? "入金" : "出金", true, ExcelFunction.FORMAT_STRING);

                        if (t.FType.ToString() == "I")
                        {
                            moneySmall += t.FMoney;
                        }
                        else
                        {
                            moneySmall -= t.FMoney;
                        }

                        // The amount column shows the unsigned FMoney; the sign only affects the
                        // subtotal.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, t.FMoney, true, ExcelFunction.FORMAT_MONEY);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, t.FRemark, true, ExcelFunction.FORMAT_STRING);

                    }

                    // The last group never meets a currency change inside the loop, so its
                    // subtotal is written here.
                    currectRow++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "小计 Total:", true, ExcelFunction.FORMAT_STRING);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, New_FCurrencyNo, true, ExcelFunction.FORMAT_STRING);

                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, moneySmall, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);

                }
                return currectRow;

            }
            catch (ZDException ze)
            {
                // ZDException is passed on unchanged, and any other exception is wrapped in one,
                // so callers only need to handle ZDException.
                throw ze;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }


        // 写成交信息
        private int WriteFilledInfo(string clientNo, Exchange exchange, int currectRow, Worksheet wSheet)
        {
            // For each contract of the client on this exchange, writes an exchange header, one row
            // per fill in match-number order, and a total row followed by a blank row. Returns the
            // row it ends on, or the incoming row when there are no fills.
            try
            {
                var closeList = from p in SettleMatchList
                                where p.FClientNo == clientNo
                                && p.FExchangeNo == exchange.FExchangeNo
                                select p;
                if (closeList.Count() > 0)
                {
                    // The exchange header is written once, before all contracts, and only when the
                    // exchange has fills.
                    currectRow++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, exchange.FName, false, ExcelFunction.FORMAT_STRING);

                    int buyVol = 0;
                    int sellVol = 0;
                    decimal SumClientFee = 0;
                    decimal SumMatchPrice = 0;

                    // The distinct key uses the same fields as the fill lookup and hold lookup
                    // below, so each contract is listed once whatever its fill dates.
                    var distinctCont = (from c in closeList
                                        select new { c.FClientNo, c.FExchangeNo, c.FCommodityNo, c.FContractNo, c.FDeliveryPeriod }).Distinct();
                    // cDirect and tVol hold the open position's direction and size for the
                    // contract being written. Empty cDirect means flat.
                    string cDirect = "";
                    int tVol = 0;

                    // Set when a closing fill is larger than the open position, so the fill is
                    // split into a closing row and an opening row for the excess.
                    bool hasNot = false;

                    foreach (var p in distinctCont.OrderBy(p => p.FClientNo + p.FExchangeNo + p.FCommodityNo + p.FContractNo + p.FDeliveryPeriod))
                    {
                        // Selects the fills of one contract, using the same five-field key the
                        // distinct list was built from.
                        var closeList2 = closeList.Where(c => c.FClientNo == p.FClientNo &&
                            c.FExchangeNo == p.FExchangeNo &&
                            c.FCommodityNo == p.FCommodityNo &&
                            c.FContractNo == p.FContractNo &&
                            c.FDeliveryPeriod == p.FDeliveryPeriod).ToList<SettleMatch>();
                        // Totals are per contract, so they are cleared before each contract.
                        buyVol = 0; sellVol = 0; SumClientFee = 0; SumMatchPrice = 0;
                        // Ascending by match number, which sets the order used to track the
                        // position below.
                        closeList2.Sort(delegate(SettleMatch b, SettleMatch a)
                        {
                            return b.FMatchNo.CompareTo(a.FMatchNo);
                        });

                        // Settled holds for the same contract set the starting position: their
                        // volumes are summed, and the first hold's direction gives the side, with
                        // "1" as buy ("B") and anything else as sell ("S").
                        var SettleTyHolds = SettleTyHoldList.Where(c => c.FClientNo == p.FClientNo
                            && c.FExchangeNo == p.FExchangeNo
                            && c.FCommodityNo == p.FCommodityNo
                            && c.FContractNo == p.FContractNo
                            && c.FDeliveryPeriod == p.FDeliveryPeriod).ToList<SettleTyHold>();
                        if (SettleTyHolds.Count() > 0)
                        {
                            tVol = SettleTyHolds.Sum(y => y.FholdVol);
                            cDirect = SettleTyHolds[0].FDirect == "1" ? "B" : "S";
                        }
                        else
                        {
                            // No holds means the contract starts flat, so its first fill is
                            // treated as opening.
                            tVol = 0;
                            cDirect = "";
                        }


                        foreach (SettleMatch item in closeList2)
                        {
                            currectRow++;
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item.FMatchDate, true, ExcelFunction.FORMAT_STRING);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(item.FMatchNo, item.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, (item.FCodeNm + " " + item.FCodeNo), true, ExcelFunction.FORMAT_STRING);

                            // The carry-trade flag takes precedence over the risk-order flag. At
                            // most one suffix is appended to the O/C marker.
                            string strIsCarryTrade = "";
                            if (item.FIsCarryTrade == "C")
                            {
                                strIsCarryTrade = "(CC)";
                            }
                            else if (item.FIsCarryTrade == "T")
                            {
                                strIsCarryTrade = "(CO)";
                            }
                            else if (item.FIsRiskOrder == "R")
                            {
                                strIsCarryTrade = "(R)";
                            }
                            else if (item.FIsRiskOrder == "D")
                            {
                                strIsCarryTrade = "(D)";
                            }
                            // A fill on the same side as the position, or any fill while flat,
                            // opens or adds: it is marked "O" and its full volume is added to the
                            // position.
                            if (item.FDirect == cDirect || cDirect == "")
                            {
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "O" + strIsCarryTrade, false, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FMatchVol, false, ExcelFunction.FORMAT_NUMBER);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FClientFee, true, ExcelFunction.FORMAT_MONEY);

                                cDirect = item.FDirect;
                                tVol = tVol + item.FMatchVol;
                            }
                            else
                            {
                                // A fill against the position is marked "C" (close).
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "C" + strIsCarryTrade, false, ExcelFunction.FORMAT_STRING);
                                // Only the open amount can be closed. The fee is split in
                                // proportion to volume, so, for example, with 3 open and a 5-lot
                                // fill carrying a fee of 10, this row shows 3 lots and a fee of 6,
                                // and the extra row below shows 2 lots and a fee of 4.
                                if (tVol < item.FMatchVol)
                                {
                                    hasNot = true;
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tVol, false, ExcelFunction.FORMAT_NUMBER);
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FClientFee * tVol / item.FMatchVol, true, ExcelFunction.FORMAT_MONEY);
                                }
                                else
                                {
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FMatchVol, false, ExcelFunction.FORMAT_NUMBER);
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FClientFee, true, ExcelFunction.FORMAT_MONEY);
                                }
                            }
                            // Price is shown with formatting chosen per instrument code by
                            // getDotSize and getLowPick.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FMatchPrice, getDotSize(item.FCodeNo), getLowPick(item.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);

                            // The extra row puts the fill's excess beyond the closed volume as a
                            // new opening in the opposite direction, dated with the match date
                            // plus up to the first eight characters of STime.
                            if (hasNot)
                            {
                                currectRow++;
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item.FMatchDate + " " + (item.STime != null ? (item.STime.Length > 8 ? item.STime.Substring(0, 8) : item.STime) : item.STime), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(item.FMatchNo, item.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, (item.FCodeNm + " " + item.FCodeNo), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "O" + strIsCarryTrade, false, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.getCellName(item.FDirect == "B" ? "I" : "J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FMatchVol - tVol, false, ExcelFunction.FORMAT_NUMBER);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FMatchPrice, getDotSize(item.FCodeNo), getLowPick(item.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item.FClientFee * (item.FMatchVol - tVol) / item.FMatchVol, true, ExcelFunction.FORMAT_MONEY);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);
                            }



                            // Only closing fills reach this, because an opening fill has just set
                            // cDirect to its own side. A 5-lot sell against a 3-lot long leaves
                            // -2.
                            if (item.FDirect != cDirect && cDirect != "")
                            {
                                tVol = tVol - item.FMatchVol;
                            }
                            // The split flag applies to one fill only.
                            hasNot = false;
                            // Zero means the position was closed exactly and the next fill starts
                            // from flat.
                            if (tVol == 0)
                            {
                                cDirect = "";
                            }
                            else if (tVol < 0)
                            {
                                // A negative result means the fill reversed the position, so the
                                // remainder becomes a position on the fill's own side: -2 becomes
                                // 2 lots short after a sell.
                                tVol = Math.Abs(tVol);
                                cDirect = item.FDirect;
                            }

                            // Buy and sell totals count every fill's full volume, whether it
                            // opened or closed.
                            if (item.FDirect == "B")
                            {
                                buyVol += item.FMatchVol;
                            }
                            else
                            {
                                sellVol += item.FMatchVol;
                            }
                            // The fee total adds full fees, which equals the sum of the split
                            // rows' prorated parts.
                            SumClientFee += item.FClientFee;
                            SumMatchPrice += item.FMatchPrice * item.FMatchVol;

                        }
                        // Total row for the contract: buy volume in I, sell volume in J and fee in
                        // M-N.
                        currectRow++;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "合计 Total：", true, ExcelFunction.FORMAT_STRING);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.FORMAT_STRING, SumClientFee, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);

                        // Leaves a blank row after each contract's total, and that row is the one
                        // returned after the last contract.
                        currectRow++;
                    }
                }

                return currectRow;

            }
            catch (ZDException ze)
            {
                // Same exception handling as the cash writer: ZDException is passed on and any
                // other exception is wrapped.
                throw ze;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }
    }
}
