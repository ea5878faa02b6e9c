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
        /// Writes one exchange's section for a client: a heading row, then for each contract its
        /// trades, its delivery settlements and a total row. Returns the last row used, or the
        /// unchanged currectRow when the client has no trades or deliveries on this exchange. The
        /// buy and sell totals of all contracts written come back through totalBuy and totalSell.
        /// </summary>
        private int WriteFilledInfoP(string clientNo, JiaoYiSuoInfo exchange, int currectRow, Microsoft.Office.Interop.Excel.Worksheet wSheet, out int totalBuy, out int totalSell)
        {
            try
            {
                List<SettleMatch> tSettleMatchList = SettleMatchList.FindAll(s => s.FClientNo == clientNo && s.FExchangeNo == exchange.code);
                // Only deliveries whose FIsFailed is "A" are listed.
                List<SettleDelivery> tSettleDeliveryList = SettleDeliveryList.FindAll(s => s.FClientNo == clientNo && s.FExchangeNo == exchange.code && s.FIsFailed == "A");
                totalBuy = 0; totalSell = 0;
                if (tSettleMatchList.Count > 0 || tSettleDeliveryList.Count > 0)
                {
                    currectRow = currectRow + 1;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, exchange.name, false, ExcelFunction.FORMAT_STRING);

                    int buyCount = 0, sellCount = 0, holdVol = 0; decimal matchFee = 0, matchTotal = 0, chlcChgTotal = 0;

                    List<FilledDetailInfo> matchInfoList = new List<FilledDetailInfo>();
                    foreach (var item1 in tSettleMatchList)
                    {
                        FilledDetailInfo fInfo = new FilledDetailInfo { FClientNo = item1.FClientNo, FExchangeNo = item1.FExchangeNo, FCommodityNo = item1.FCommodityNo, FContractNo = item1.FContractNo, FDeliveryPeriod = item1.FDeliveryPeriod, FCommodityType = item1.FCommodityType, FDirect = item1.FDirect };
                        matchInfoList.Add(fInfo);
                    }

                    foreach (var item1 in tSettleDeliveryList)
                    {
                        FilledDetailInfo fInfo = new FilledDetailInfo { FClientNo = item1.FClientNo, FExchangeNo = item1.FExchangeNo, FCommodityNo = item1.FCommodityNo, FContractNo = item1.FContractNo, FDeliveryPeriod = item1.FDeliveryPeriod.ToString("yyyyMMdd"), FCommodityType = item1.FCommodityType, FDirect = item1.FDirect };
                        // A delivery adds a contract key only when that key is not already in the
                        // list from the trades. Its DateTime period is formatted as yyyyMMdd to
                        // match the string period of trades.
                        if (!matchInfoList.Contains(fInfo))
                        {
                            matchInfoList.Add(fInfo);
                        }
                    }
                    string fDirect = ""; 
                    bool isFirst = false;


                    // Contracts are written in the string order of the concatenated keys, so the
                    // sheet is grouped by commodity, then contract, then delivery period.
                    foreach (var detailItem in matchInfoList.OrderBy(p => p.FClientNo + p.FExchangeNo + p.FCommodityNo + p.FContractNo + p.FDeliveryPeriod))
                    {
                        List<SettleMatch> detailSubList = tSettleMatchList.Where(f => f.FClientNo == detailItem.FClientNo && f.FExchangeNo == detailItem.FExchangeNo && f.FCommodityNo == detailItem.FCommodityNo
                                                                           && f.FContractNo == detailItem.FContractNo && f.FDeliveryPeriod == detailItem.FDeliveryPeriod).ToList();
                        // Keys that have no trades are skipped entirely, so their deliveries and
                        // total row are not written here.
                        if (detailSubList.Count == 0)
                        {
                            continue;
                        }
                        buyCount = 0; sellCount = 0; matchFee = 0; matchTotal = 0; chlcChgTotal = 0;
                        // Trades are replayed in date-then-match-number order as strings, because
                        // the open/close marking depends on the running position.
                        detailSubList.Sort(delegate(SettleMatch b, SettleMatch a)
                        {
                            return (b.FDate + b.FMatchNo).CompareTo(a.FDate + a.FMatchNo);
                        });

                        // The starting position for the contract comes from SettleTyHoldList,
                        // summed over all its rows. The direction is taken from the first row
                        // only, where "1" maps to B and anything else to S. With no hold rows, the
                        // position starts at zero and takes the direction of the first trade or
                        // delivery seen for this key.
                        List<SettleTyHold> ctySubList = SettleTyHoldList.Where(y => y.FClientNo == clientNo && y.FExchangeNo == detailItem.FExchangeNo && y.FCommodityNo == detailItem.FCommodityNo && y.FContractNo == detailItem.FContractNo && y.FDeliveryPeriod == detailItem.FDeliveryPeriod).ToList();
                        if (ctySubList.Count > 0)
                        {
                            holdVol = ctySubList.Sum(y => y.FholdVol);
                            fDirect = ctySubList[0].FDirect == "1" ? "B" : "S";
                        }
                        else
                        {
                            holdVol = 0;
                            fDirect = detailItem.FDirect;
                        }

                        foreach (var item1 in detailSubList)
                        {
                            currectRow = currectRow + 1;
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FMatchDate, true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(item1.FMatchNo, item1.FExchangeNo), false, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FCodeNm + " " + item1.FCodeNo, true, ExcelFunction.FORMAT_STRING);

                            // Tag appended to the O or C mark. Carry and risk flags are checked in
                            // this order, so only the first one that matches is shown, after
                            // FEtsDis.
                            string nm = "";
                            if (item1.FIsCarryTrade == "C")
                            {
                                nm = "(C)";
                            }
                            else if (item1.FIsCarryTrade == "T")
                            {
                                nm = "(C)";
                            }
                            else if (item1.FIsRiskOrder == "R")
                            {
                                nm = "(R)";
                            }
                            else if (item1.FIsRiskOrder == "D")
                            {
                                nm = "(D)";
                            }
                            nm = item1.FEtsDis + nm;
                            ////开平仓量
                            if (item1.FDirect == fDirect || fDirect == "")
                            {
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "O" + nm, false, ExcelFunction.FORMAT_STRING);
                                ////开平仓量
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FMatchVol, false, ExcelFunction.FORMAT_NUMBER);
                                ////手续费
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FClientFee, true, ExcelFunction.FORMAT_MONEY);
                                // Records the direction and grows the position, so later trades in
                                // the opposite direction are treated as closing.
                                fDirect = item1.FDirect;
                                holdVol = holdVol + item1.FMatchVol;
                                ////平仓盈亏
                                if (item1.FCommodityType == "O")
                                {
                                    // Option premium is shown as negative for buys and positive
                                    // for sells.
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (item1.FDirect == "B" ? -1 : 1) * item1.FMatchTotal, true, ExcelFunction.FORMAT_MONEY);
                                }
                            }
                            else
                            {
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "C" + nm, false, ExcelFunction.FORMAT_STRING);
                                ////开平仓量
                                if (holdVol < item1.FMatchVol)
                                {
                                    isFirst = true;
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, holdVol, false, ExcelFunction.FORMAT_NUMBER);
                                    ////手续费
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FClientFee * holdVol / item1.FMatchVol, true, ExcelFunction.FORMAT_MONEY);
                                    ////平仓盈亏
                                    if (item1.FCommodityType == "O")
                                    {
                                        // On a split close, the premium is recomputed from price
                                        // times FProductDot times the closed volume, rather than
                                        // taken from FMatchTotal.
                                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (item1.FDirect == "B" ? -1 : 1) * item1.FMatchPrice * item1.FProductDot * holdVol, true, ExcelFunction.FORMAT_MONEY);
                                    }
                                }
                                else
                                {
                                    ////开平仓量
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FMatchVol, false, ExcelFunction.FORMAT_NUMBER);
                                    ////手续费
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FClientFee, true, ExcelFunction.FORMAT_MONEY);
                                    ////平仓盈亏
                                    if (item1.FCommodityType == "O")
                                    {
                                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (item1.FDirect == "B" ? -1 : 1) * item1.FMatchTotal, true, ExcelFunction.FORMAT_MONEY);
                                    }
                                }
                            }

                            ////成交价
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FMatchPrice, getDotSize(item1.FCodeNo), getLowPick(item1.FCodeNo), false, ExcelFunction.FORMAT_DECIMAL);
                            ////币种
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);


                            if (isFirst)
                            {
                                currectRow = currectRow + 1;
                                // The time is cut to its first 8 characters. A null STime is
                                // passed through as it is.
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FMatchDate + " " + (item1.STime != null ? (item1.STime.Length > 8 ? item1.STime.Substring(0, 8) : item1.STime) : item1.STime), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(item1.FMatchNo, item1.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FCodeNm + " " + item1.FCodeNo, true, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "O" + nm, false, ExcelFunction.FORMAT_STRING);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.getCellName(item1.FDirect == "B" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (item1.FMatchVol - holdVol), false, ExcelFunction.FORMAT_NUMBER);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FMatchPrice, getDotSize(item1.FCodeNo), getLowPick(item1.FCodeNo), false, ExcelFunction.FORMAT_DECIMAL);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FClientFee * (item1.FMatchVol - holdVol) / item1.FMatchVol, true, ExcelFunction.FORMAT_MONEY);
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);
                                if (item1.FCommodityType == "O")
                                {
                                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (item1.FDirect == "B" ? -1 : 1) * item1.FMatchPrice * item1.FProductDot * (item1.FMatchVol - holdVol), true, ExcelFunction.FORMAT_MONEY);
                                }
                            }

                            // A closing trade reduces the held volume. This runs after the rows
                            // are written, because the split rows above need holdVol as it was
                            // before the trade.
                            if (item1.FDirect != fDirect && fDirect != "")
                            {
                                holdVol = holdVol - item1.FMatchVol;
                            }

                            isFirst = false;
                            // A volume of zero leaves the position flat, so the next trade counts
                            // as opening. A negative volume means the trade went past flat: the
                            // excess becomes a new position in this trade's direction. For
                            // example, holding 3 and selling 5 gives -2, which becomes 2 held
                            // short.
                            if (holdVol == 0)
                            {
                                fDirect = "";
                            }
                            else if (holdVol < 0)
                            {
                                holdVol = Math.Abs(holdVol);
                                fDirect = item1.FDirect;
                            }

                            if (item1.FDirect == "B")
                            {
                                buyCount = buyCount + item1.FMatchVol;
                            }
                            else
                            {
                                sellCount = sellCount + item1.FMatchVol;
                            }
                            matchFee = matchFee + item1.FClientFee;
                            matchTotal = matchTotal + item1.FMatchPrice * item1.FMatchVol;
                            // The option premium total uses the same sign rule as the per-row
                            // premium: buys subtract, sells add.
                            if (item1.FCommodityType == "O")
                            {
                                if (item1.FDirect == "B")
                                {
                                    chlcChgTotal = chlcChgTotal - item1.FMatchTotal;
                                }
                                else
                                {
                                    chlcChgTotal = chlcChgTotal + item1.FMatchTotal;
                                }
                            }
                            // Each written trade is taken out of the exchange list, so it cannot
                            // be matched again under another key.
                            tSettleMatchList.Remove(item1);
                        }
                        List<SettleDelivery> deliverySubList = tSettleDeliveryList.Where(f => f.FClientNo == detailItem.FClientNo && f.FExchangeNo == detailItem.FExchangeNo && f.FCommodityNo == detailItem.FCommodityNo
                       && f.FContractNo == detailItem.FContractNo && f.FDeliveryPeriod.ToString("yyyyMMdd") == detailItem.FDeliveryPeriod).ToList();

                        deliverySubList.Sort(delegate(SettleDelivery b, SettleDelivery a)
                        {
                            return (b.FDate.ToString("yyyyMMdd") + b.FHoldNo).CompareTo(a.FDate.ToString("yyyyMMdd") + a.FHoldNo);
                        });

                        foreach (var item1 in deliverySubList)
                        {
                            currectRow = currectRow + 1;
                            // Delivery rows carry an open date but no time, so the time part is
                            // filled with placeholder text.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FOpenDate.ToString("yyyyMMdd") + " XX:XX:XX", true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(item1.FHoldNo, item1.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FCodeNm + " " + item1.FCodeNo, true, ExcelFunction.FORMAT_STRING);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "CS", false, ExcelFunction.FORMAT_STRING);
                            // Deliveries use "1" for buy, written to column H, while trades use
                            // "B".
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName(item1.FDirect == "1" ? "H" : "I", currectRow), ExcelFunction.getCellName(item1.FDirect == "1" ? "H" : "I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FHoldVol, false, ExcelFunction.FORMAT_NUMBER);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FHoldPrice, getDotSize(item1.FCodeNo), getLowPick(item1.FCodeNo), false, ExcelFunction.FORMAT_DECIMAL);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, item1.FFee, true, ExcelFunction.FORMAT_MONEY);
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, item1.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);
                            if (item1.FDirect == "1")
                            {
                                buyCount = buyCount + item1.FHoldVol;
                            }
                            else
                            {
                                sellCount = sellCount + item1.FHoldVol;
                            }
                            matchFee = matchFee + item1.FFee;
                            matchTotal = matchTotal + item1.FHoldPrice * item1.FHoldVol;
                            // Each written delivery is taken out of the list, in the same way as
                            // trades.
                            tSettleDeliveryList.Remove(item1);
                        }

                        // Total row for the contract. The premium total is shown only for options,
                        // decided by the commodity type of the key.
                        currectRow = currectRow + 1;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "合计 Total：", true, ExcelFunction.FORMAT_STRING);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyCount, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellCount, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        if (detailItem.FCommodityType == "O")
                        {
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, chlcChgTotal, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);
                        }
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.FORMAT_STRING, matchFee, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);

                        // Leaves a blank row after each contract total.
                        currectRow = currectRow + 1;
                        totalBuy = totalBuy + buyCount;
                        totalSell = totalSell + sellCount;
                    }
                }
                return currectRow;
            }
            catch (ZDException ex)
            {
                // A ZDException is passed on as it is, and any other exception is wrapped, so
                // callers only ever see ZDException.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }
    }
}
