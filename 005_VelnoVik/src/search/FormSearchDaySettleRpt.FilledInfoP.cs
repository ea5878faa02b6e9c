/*
 * Writes one client's filled trades on one exchange into a daily settlement worksheet, using
 * ExcelFunction.SetRangeValue for every cell. WriteFilledInfoP reads the form's SettleMatchList,
 * SettleDeliveryList and SettleTyHoldList. It groups trades by client, exchange, commodity,
 * contract and delivery period. Each group's trades are replayed against a running position,
 * starting from the matching SettleTyHoldList holdings, so that every row is labelled opening or
 * closing and a reversing trade is split across two rows. Each group ends with a total row and a
 * blank row. The method returns the row it has reached and adds each group's buy and sell volumes
 * to its out totals.
 */
#region 
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Base;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using GroupTradeLib;
using BaseLib.TelnoRio.Controls;
using Microsoft.Office.Interop.Excel;
using System.Linq;
#endregion



namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt :ZDBaseForm,FormInterface
    {
        /// <summary>
        /// Returns currectRow after it has been advanced past everything written. Every write first
        /// moves down a row, so the first row used is currectRow + 1. If the client has no matches
        /// on this exchange and no deliveries flagged "A", nothing is written, the row comes back
        /// unchanged and both totals are 0.
        /// </summary>
        private int WriteFilledInfoP(string clientNo, JiaoYiSuoInfo exchange, int currectRow, Microsoft.Office.Interop.Excel.Worksheet wSheet, out int totalBuy, out int totalSell)
        {
            try
            {
                // These filtered lists are working copies. Matches and deliveries are removed from
                // them as they are written further down, so each one is printed at most once.
                List<SettleMatch> tSettleMatchList = SettleMatchList.FindAll(s => s.FClientNo == clientNo && s.FExchangeNo == exchange.code);
                // Only deliveries whose FIsFailed is "A" take part in the report.
                List<SettleDelivery> tSettleDeliveryList = SettleDeliveryList.FindAll(s => s.FClientNo == clientNo && s.FExchangeNo == exchange.code && s.FIsFailed == "A");
                // The out totals are set before any work is done, so every normal return has them
                // assigned. Each group adds its own counts at the end of its pass.
                totalBuy = 0; totalSell = 0;
                if (tSettleMatchList.Count > 0 || tSettleDeliveryList.Count > 0)
                {
                    // Writes the exchange header row: the label across A to C and the exchange
                    // name in D.
                    currectRow = currectRow + 1;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, exchange.name, false, ExcelFunction.FORMAT_STRING);

                    // holdVol and fDirect track the running position while a group's trades are
                    // replayed. The other variables are per-group totals.
                    int buyCount = 0, sellCount = 0, holdVol = 0; decimal matchFee = 0, matchTotal = 0, chlcChgTotal = 0;

                    // Builds one key per match, with no de-duplication, so equal keys can repeat.
                    // A repeat is harmless, because the first pass for a key removes all of its
                    // matches and later equal keys find none.
                    List<FilledDetailInfo> matchInfoList = new List<FilledDetailInfo>();
                    foreach (var match in tSettleMatchList)
                    {
                        FilledDetailInfo fInfo = new FilledDetailInfo { FClientNo = match.FClientNo, FExchangeNo = match.FExchangeNo, FCommodityNo = match.FCommodityNo, FContractNo = match.FContractNo, FDeliveryPeriod = match.FDeliveryPeriod, FCommodityType = match.FCommodityType, FDirect = match.FDirect };
                        matchInfoList.Add(fInfo);
                    }

                    foreach (var delivery in tSettleDeliveryList)
                    {
                        // A delivery's period is formatted as yyyyMMdd text so it compares with
                        // the match keys. The key is added only when Contains finds no equal entry
                        // already in the list.
                        FilledDetailInfo fInfo = new FilledDetailInfo { FClientNo = delivery.FClientNo, FExchangeNo = delivery.FExchangeNo, FCommodityNo = delivery.FCommodityNo, FContractNo = delivery.FContractNo, FDeliveryPeriod = delivery.FDeliveryPeriod.ToString("yyyyMMdd"), FCommodityType = delivery.FCommodityType, FDirect = delivery.FDirect };
                        if (!matchInfoList.Contains(fInfo))
                        {
                            matchInfoList.Add(fInfo);
                        }
                    }
                    string fDirect = ""; 
                    bool isFirst = false;


                    // Orders keys by the concatenated text of client, exchange, commodity,
                    // contract and period, so groups appear in that combined string order.
                    foreach (var detailItem in matchInfoList.OrderBy(p => p.FClientNo + p.FExchangeNo + p.FCommodityNo + p.FContractNo + p.FDeliveryPeriod))
                    {
                        // Direction is not part of this filter, so a group's buys and sells are
                        // replayed together against one position.
                        List<SettleMatch> detailSubList = tSettleMatchList.Where(f => f.FClientNo == detailItem.FClientNo && f.FExchangeNo == detailItem.FExchangeNo && f.FCommodityNo == detailItem.FCommodityNo
                                                                           && f.FContractNo == detailItem.FContractNo && f.FDeliveryPeriod == detailItem.FDeliveryPeriod).ToList();
                        // Skips keys with no remaining matches. These are repeats of a key already
                        // written, and keys that came only from deliveries, so deliveries are
                        // printed only under a group that also has matches.
                        if (detailSubList.Count == 0)
                        {
                            continue;
                        }
                        // Resets the per-group totals. holdVol and fDirect are set just below from
                        // the holdings.
                        buyCount = 0; sellCount = 0; matchFee = 0; matchTotal = 0; chlcChgTotal = 0;
                        // Sorts ascending by FDate + FMatchNo compared as text. The open and close
                        // labels below depend on this order, because each trade is judged against
                        // the position left by the trades before it.
                        detailSubList.Sort(delegate(SettleMatch b, SettleMatch a)
                        {
                            return (b.FDate + b.FMatchNo).CompareTo(a.FDate + a.FMatchNo);
                        });

                        // Gets the starting position for this client and key from
                        // SettleTyHoldList. Volumes are summed, and the direction comes from the
                        // first row: "1" means B and anything else means S.
                        List<SettleTyHold> ctySubList = SettleTyHoldList.Where(y => y.FClientNo == clientNo && y.FExchangeNo == detailItem.FExchangeNo && y.FCommodityNo == detailItem.FCommodityNo && y.FContractNo == detailItem.FContractNo && y.FDeliveryPeriod == detailItem.FDeliveryPeriod).ToList();
                        if (ctySubList.Count > 0)
                        {
                            holdVol = ctySubList.Sum(y => y.FholdVol);
                            fDirect = ctySubList[0].FDirect == "1" ? "B" : "S";
                        }
                        else
                        {
                            holdVol = 0;
                            // With no holding, the position starts at 0 lots in the key's
                            // direction. A first trade in the other direction then takes the
                            // reversal path below: it gets a closing row of 0 lots and an opening
                            // row of its full volume.
                            fDirect = detailItem.FDirect;
                        }

                        foreach (var match in detailSubList)
                        {
                            currectRow = currectRow + 1;
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, match.FMatchDate, true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(match.FMatchNo, match.FExchangeNo), false, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, match.FCodeNm + " " + match.FCodeNo, true, ExcelFunction.FORMAT_STRING);

                            // nm collects the trade's flag suffix. The carry flags "C" and "T"
                            // both give "(C)", and they are checked before the risk flags "R" and
                            // "D", so at most one suffix is used.
                            string nm = "";
                            if (match.FIsCarryTrade == "C")
                            {
                                nm = "(C)";
                            }
                            else if (match.FIsCarryTrade == "T")
                            {
                                nm = "(C)";
                            }
                            else if (match.FIsRiskOrder == "R")
                            {
                                nm = "(R)";
                            }
                            else if (match.FIsRiskOrder == "D")
                            {
                                nm = "(D)";
                            }
                            // FEtsDis is always put in front of the suffix, whether or not a flag
                            // matched.
                            nm = match.FEtsDis + nm;
                            ////开平仓量
                            if (match.FDirect == fDirect || fDirect == "")
                            {
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "O" + nm, false, ExcelFunction.FORMAT_STRING);
                                ////开平仓量
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FMatchVol, false, ExcelFunction.FORMAT_NUMBER);
                                ////手续费
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FClientFee, true, ExcelFunction.FORMAT_MONEY);
                                // The position takes on this trade's direction and grows by its
                                // volume.
                                fDirect = match.FDirect;
                                holdVol = holdVol + match.FMatchVol;
                                ////平仓盈亏
                                if (match.FCommodityType == "O")
                                {
                                    // For options, K–L shows FMatchTotal, negative for buys and
                                    // positive for sells.
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (match.FDirect == "B" ? -1 : 1) * match.FMatchTotal, true, ExcelFunction.FORMAT_MONEY);
                                }
                            }
                            else
                            {
                                // Runs when the trade goes against the position: it is a closing
                                // trade, labelled "C" in column G.
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "C" + nm, false, ExcelFunction.FORMAT_STRING);
                                ////开平仓量
                                if (holdVol < match.FMatchVol)
                                {
                                    // The trade is larger than the position, so it reverses the
                                    // position. Only holdVol lots are closed on this row, and the
                                    // fee is prorated. Example: fee 10, volume 5, holding 2 gives
                                    // 2 lots and fee 4 here; the remaining 3 lots and fee 6 go on
                                    // an opening row below.
                                    isFirst = true;
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, holdVol, false, ExcelFunction.FORMAT_NUMBER);
                                    ////手续费
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FClientFee * holdVol / match.FMatchVol, true, ExcelFunction.FORMAT_MONEY);
                                    ////平仓盈亏
                                    if (match.FCommodityType == "O")
                                    {
                                        // The closed part's premium is price × FProductDot × lots
                                        // closed, because FMatchTotal covers the whole trade.
                                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (match.FDirect == "B" ? -1 : 1) * match.FMatchPrice * match.FProductDot * holdVol, true, ExcelFunction.FORMAT_MONEY);
                                    }
                                }
                                else
                                {
                                    ////开平仓量
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FMatchVol, false, ExcelFunction.FORMAT_NUMBER);
                                    ////手续费
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FClientFee, true, ExcelFunction.FORMAT_MONEY);
                                    ////平仓盈亏
                                    if (match.FCommodityType == "O")
                                    {
                                        // When the trade closes no more than the position holds,
                                        // its full volume, fee and option premium are shown.
                                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (match.FDirect == "B" ? -1 : 1) * match.FMatchTotal, true, ExcelFunction.FORMAT_MONEY);
                                    }
                                }
                            }

                            ////成交价
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FMatchPrice, getDotSize(match.FCodeNo), getLowPick(match.FCodeNo), false, ExcelFunction.FORMAT_DECIMAL);
                            ////币种
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, match.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);


                            // For a reversal, writes a second row for the opened remainder of
                            // FMatchVol − holdVol lots. Here holdVol is still the amount before
                            // this trade. The date cell adds the first 8 characters of STime and
                            // leaves a null STime as it is.
                            if (isFirst)
                            {
                                currectRow = currectRow + 1;
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, match.FMatchDate + " " + (match.STime != null ? (match.STime.Length > 8 ? match.STime.Substring(0, 8) : match.STime) : match.STime), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(match.FMatchNo, match.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, match.FCodeNm + " " + match.FCodeNo, true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "O" + nm, false, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(match.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (match.FMatchVol - holdVol), false, ExcelFunction.FORMAT_NUMBER);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FMatchPrice, getDotSize(match.FCodeNo), getLowPick(match.FCodeNo), false, ExcelFunction.FORMAT_DECIMAL);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, match.FClientFee * (match.FMatchVol - holdVol) / match.FMatchVol, true, ExcelFunction.FORMAT_MONEY);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, match.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);
                                if (match.FCommodityType == "O")
                                {
                                    // Writes the option premium for the opened remainder into the
                                    // K–L cells, signed the same way as the closing row.
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (match.FDirect == "B" ? -1 : 1) * match.FMatchPrice * match.FProductDot * (match.FMatchVol - holdVol), true, ExcelFunction.FORMAT_MONEY);
                                }
                            }

                            // A closing trade reduces the position. An opening trade has already
                            // set fDirect to its own direction, so it never enters this branch.
                            // Example: holding 2 B, selling 5 gives −3.
                            if (match.FDirect != fDirect && fDirect != "")
                            {
                                holdVol = holdVol - match.FMatchVol;
                            }

                            // Clears the reversal flag so that only the trade that set it gets the
                            // extra row.
                            isFirst = false;
                            // A flat position clears the direction, so the next trade in either
                            // direction counts as opening.
                            if (holdVol == 0)
                            {
                                fDirect = "";
                            }
                            else if (holdVol < 0)
                            {
                                // A negative result means the trade reversed the position. In the
                                // example above, the position becomes 3 lots S.
                                holdVol = Math.Abs(holdVol);
                                fDirect = match.FDirect;
                            }

                            // Group totals count each trade's full volume, even when it was split
                            // across two rows.
                            if (match.FDirect == "B")
                            {
                                buyCount = buyCount + match.FMatchVol;
                            }
                            else
                            {
                                sellCount = sellCount + match.FMatchVol;
                            }
                            matchFee = matchFee + match.FClientFee;
                            matchTotal = matchTotal + match.FMatchPrice * match.FMatchVol;
                            // Sums option premiums with buys subtracted, matching the sign shown
                            // on each row.
                            if (match.FCommodityType == "O")
                            {
                                if (match.FDirect == "B")
                                {
                                    chlcChgTotal = chlcChgTotal - match.FMatchTotal;
                                }
                                else
                                {
                                    chlcChgTotal = chlcChgTotal + match.FMatchTotal;
                                }
                            }
                            // Removes the match from the working list, not from detailSubList, so
                            // this loop is unaffected while any repeat of the key finds no
                            // matches.
                            tSettleMatchList.Remove(match);
                        }
                        // Matches deliveries to the key by formatting their period as yyyyMMdd.
                        List<SettleDelivery> deliverySubList = tSettleDeliveryList.Where(f => f.FClientNo == detailItem.FClientNo && f.FExchangeNo == detailItem.FExchangeNo && f.FCommodityNo == detailItem.FCommodityNo
                       && f.FContractNo == detailItem.FContractNo && f.FDeliveryPeriod.ToString("yyyyMMdd") == detailItem.FDeliveryPeriod).ToList();

                        // Sorts deliveries ascending by date text (yyyyMMdd) followed by FHoldNo.
                        deliverySubList.Sort(delegate(SettleDelivery b, SettleDelivery a)
                        {
                            return (b.FDate.ToString("yyyyMMdd") + b.FHoldNo).CompareTo(a.FDate.ToString("yyyyMMdd") + a.FHoldNo);
                        });

                        foreach (var delivery in deliverySubList)
                        {
                            currectRow = currectRow + 1;
                            // Deliveries carry no trade time, so the open date is shown with a
                            // fixed time placeholder.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, delivery.FOpenDate.ToString("yyyyMMdd") + " XX:XX:XX", true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(delivery.FHoldNo, delivery.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, delivery.FCodeNm + " " + delivery.FCodeNo, true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "CS", false, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(delivery.FDirect == "1" ? "H" : "I", currectRow), ExcelFunction.getCellName(delivery.FDirect == "1" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, delivery.FHoldVol, false, ExcelFunction.FORMAT_NUMBER);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, delivery.FHoldPrice, getDotSize(delivery.FCodeNo), getLowPick(delivery.FCodeNo), false, ExcelFunction.FORMAT_DECIMAL);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, delivery.FFee, true, ExcelFunction.FORMAT_MONEY);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, delivery.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);
                            if (delivery.FDirect == "1")
                            {
                                buyCount = buyCount + delivery.FHoldVol;
                            }
                            else
                            {
                                sellCount = sellCount + delivery.FHoldVol;
                            }
                            matchFee = matchFee + delivery.FFee;
                            matchTotal = matchTotal + delivery.FHoldPrice * delivery.FHoldVol;
                            // Removes the written delivery from the working list so it is printed
                            // only once.
                            tSettleDeliveryList.Remove(delivery);
                        }

                        // Writes the group's total row: buy and sell counts, the fee sum and, for
                        // options only, the premium total.
                        currectRow = currectRow + 1;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "合计 Total：", true, ExcelFunction.FORMAT_STRING);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyCount, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellCount, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        if (detailItem.FCommodityType == "O")
                        {
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, chlcChgTotal, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);
                        }
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.FORMAT_STRING, matchFee, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);

                        // Leaves a blank row after each group. The value returned at the end is
                        // therefore this blank row's index.
                        currectRow = currectRow + 1;
                        // Adds the group's volumes, including delivery volumes, into the out
                        // totals.
                        totalBuy = totalBuy + buyCount;
                        totalSell = totalSell + sellCount;
                    }
                }
                return currectRow;
            }
            catch (ZDException ex)
            {
                // A ZDException is thrown again as it is.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a ZDException, so callers receive only that
                // type.
                throw new ZDException(ex);
            }
        }
    }
}
