/*
 * Writes two sections of a client's daily settlement report into an Excel worksheet: open holdings
 * for one exchange, and failed deliveries for one exchange. Each writer filters a shared in-memory
 * list (SettleTHoldList or SettleDeliveryList) by client and exchange and writes an exchange
 * heading row. Then, for every distinct contract group, it writes one detail row per open date and
 * code, followed by a total row and a spacer row. Both writers take the last used row number and
 * return the new one, so a caller can chain sections on one sheet. Errors leave every method as
 * ZDException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using Microsoft.Office.Interop.Excel;
using BaseLib.Bean;
using System.Collections;

namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt : ZDBaseForm, FormInterface
    {




        /// <summary>
        /// 生成持仓部分
        /// </summary>
        /// <param name="clientNo"></param>
        /// <param name="exchange"></param>
        /// <param name="currectRow"></param>
        /// <param name="wSheet"></param>
        /// <returns></returns>
        private int WriteHoldInfo(String clientNo, Exchange exchange, int currectRow, Worksheet wSheet)
        {
            try
            {
                // This is a deferred LINQ query, run again by Count and by each later enumeration,
                // so the holdings list should not change while this section is being written.
                IEnumerable<SettleTHold> iholds = SettleTHoldList.Where(p => p.FClientNo == clientNo
                   && p.FExchangeNo == exchange.FExchangeNo);
                // With no holdings for this client and exchange, nothing is written, not even the
                // heading, and the row number comes back unchanged.
                if (iholds.Count() > 0)
                {
                    // The row number is advanced before each write, so the incoming value is
                    // treated as the last row already used; the heading goes on the next row.
                    currectRow++;
                    // Heading row: the exchange label spans A:C and the exchange name goes in D.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow),
                    ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                    ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);

                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow),
                    ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                    ExcelFunction.ALIGN_LEFT, exchange.FName, false, ExcelFunction.FORMAT_STRING);

                    // These are group totals. They are declared here but reset at the start of
                    // every contract group below, so each total row covers one group only.
                    int SubTotalBVol = 0;
                    int SubTotalSVol = 0;
                    decimal SubTotalHoldProfit = 0;
                    decimal SubTotalDeposit = 0;
                    decimal SubTotalHoldPrice = 0;

                    // Distinct on the anonymous type compares all of its fields by value, giving
                    // one entry per unique combination. The order key is a plain string
                    // concatenation of date, exchange, contract and delivery period, so groups
                    // sort lexically on that text.
                    foreach (var code in iholds
                        .Select(p => new { FDate = p.FDate, FClientNo = p.FClientNo, FExchangeNo = p.FExchangeNo, FCommodityNo = p.FCommodityNo, FContractNo = p.FContractNo, FDeliveryPeriod = p.FDeliveryPeriod, FCodeNo = p.FCodeNo })
                        .Distinct().OrderBy(p => p.FDate + p.FExchangeNo + p.FContractNo + p.FDeliveryPeriod))
                    {
                        SubTotalBVol = 0;
                        SubTotalSVol = 0;
                        SubTotalHoldProfit = 0;
                        SubTotalDeposit = 0;
                        SubTotalHoldPrice = 0;

                        // Selects this group's records, matched on date, exchange, commodity,
                        // contract and delivery period. ToList materialises them once, so the
                        // nested queries below scan only these records and not the whole holdings
                        // list.
                        var idelivery = iholds.Where(p => p.FDate.Equals(code.FDate)
                             && p.FExchangeNo.Equals(code.FExchangeNo) && p.FCommodityNo.Equals(code.FCommodityNo) && p.FContractNo.Equals(code.FContractNo)
                             && p.FDeliveryPeriod.Equals(code.FDeliveryPeriod)).ToList();

                        // Produces one detail row per distinct combination of these fields. Rows
                        // are ordered by date and open date as yyyyMMdd text, then by exchange and
                        // code, which keeps them chronological within the group.
                        foreach (var holda in idelivery
                            .Select(c => new { FDate = c.FDate, FOpenDate = c.FOpenDate, FCodeNo = c.FCodeNo, FCodeNm = c.FCodeNm, FClientNo = c.FClientNo, FExchangeNo = c.FExchangeNo, FCommodityNo = c.FCommodityNo, FContractNo = c.FContractNo, FDeliveryPeriod = c.FDeliveryPeriod, FDirect = c.FDirect, FHoldPrice = c.FHoldPrice, FSettlePrice = c.FSettlePrice, FCurrencyNo = c.FCurrencyNo }).Distinct()
                            .OrderBy(p => p.FDate.ToString("yyyyMMdd") + p.FOpenDate.ToString("yyyyMMdd") + p.FExchangeNo + p.FCodeNo))
                        {
                            currectRow++;

                            // Collects all records sharing the detail row's date, open date,
                            // exchange and code; their volumes and profits are summed into that
                            // one row.
                            IEnumerable<SettleTHold> iholdds = idelivery
                                .Where(p => p.FDate.Equals(holda.FDate) && p.FOpenDate.Equals(holda.FOpenDate)
                                    && p.FExchangeNo.Equals(holda.FExchangeNo) && p.FCodeNo.Equals(holda.FCodeNo));

                            // FDirect "1" counts as buy volume and "2" as sell volume; any other
                            // value adds to neither total.
                            SubTotalBVol += holda.FDirect == "1" ? iholdds.Sum(q => q.FholdVol) : 0;
                            SubTotalSVol += holda.FDirect == "2" ? iholdds.Sum(q => q.FholdVol) : 0;
                            SubTotalHoldProfit += iholdds.Sum(q => q.FHoldProfit);
                            SubTotalDeposit += iholdds.Sum(q => q.FClientDeposit);
                            // Builds the price weight for the group average: the row's total
                            // volume times its real price from GetPriceValue. Example: 2 lots at
                            // real price 100 and 3 lots at 110 add 200 and 330, giving 530.
                            SubTotalHoldPrice += iholdds.Sum(q => q.FholdVol) * GetPriceValue(holda.FHoldPrice, holda.FExchangeNo, holda.FCodeNo);

                            // The open date value is passed to the sheet as is here, whereas the
                            // failed-delivery section formats it as yyyyMMdd text first.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow),
                              ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                              ExcelFunction.ALIGN_CENTER, holda.FOpenDate, false, ExcelFunction.FORMAT_STRING);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow),
                               ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                               ExcelFunction.ALIGN_CENTER, holda.FCodeNm + " " + holda.FCodeNo, true, ExcelFunction.FORMAT_STRING);

                            // Columns E and F repeat the direction test used for the totals, so a
                            // row shows its volume in one of them, or zeros in both.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow),
                                ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                ExcelFunction.ALIGN_RIGHT, holda.FDirect == "1" ? iholdds.Sum(q => q.FholdVol) : 0,
                                false, ExcelFunction.FORMAT_NUMBER);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow),
                                ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                ExcelFunction.ALIGN_RIGHT, holda.FDirect == "2" ? iholdds.Sum(q => q.FholdVol) : 0,
                                false, ExcelFunction.FORMAT_NUMBER);

                            // The hold price goes in G:H and the settlement price in I:J; decimal
                            // formatting for both comes from getDotSize and getLowPick for the
                            // row's code.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow),
                               ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                               ExcelFunction.ALIGN_RIGHT, holda.FHoldPrice, getDotSize(holda.FCodeNo),
                               getLowPick(holda.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow),
                                ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                ExcelFunction.ALIGN_RIGHT, holda.FSettlePrice, getDotSize(holda.FCodeNo),
                                getLowPick(holda.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);

                            // Holding profit in K:L is the sum over all records collected for this
                            // row.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow),
                                ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                ExcelFunction.ALIGN_RIGHT, iholdds.Sum(q => q.FHoldProfit),
                                true, ExcelFunction.FORMAT_MONEY);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow),
                              ExcelFunction.getCellName("M", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                              ExcelFunction.ALIGN_CENTER, holda.FCurrencyNo, false, ExcelFunction.FORMAT_STRING);
                        }
                        // The total row sits directly under the last detail row of the group.
                        currectRow++;

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow),
                            ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                            ExcelFunction.ALIGN_CENTER, "合计 Total：", true, ExcelFunction.FORMAT_STRING);

                        // The extra LINE_SOLID_DOTTED argument is passed only for the total cells,
                        // which sets them apart from the detail rows.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow),
                            ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                            ExcelFunction.ALIGN_RIGHT, SubTotalBVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow),
                            ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                            SubTotalSVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);

                        // Volume-weighted average hold price: the summed weight divided by the
                        // combined buy and sell volume, then converted for display. Continuing the
                        // example, 530 / (2 + 3) = 106 before GetDisplayPriceValue. The division
                        // needs that combined volume to be nonzero.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow),
                            ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                            ExcelFunction.ALIGN_RIGHT, GetDisplayPriceValue(SubTotalHoldPrice / (SubTotalBVol + SubTotalSVol),
                            code.FExchangeNo, code.FCodeNo), getDotSize(code.FCodeNo), getLowPick(code.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow),
                            ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                            ExcelFunction.ALIGN_RIGHT, SubTotalHoldProfit, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);

                        // Leaves one unwritten row after each total, separating groups from each
                        // other and from whatever the caller writes next.
                        currectRow++;
                    }



                }
                // Returns the last row index consumed, including the trailing spacer row, or the
                // input unchanged if nothing matched.
                return currectRow;
            }
            catch (ZDException zdEx)
            {
                // A ZDException passes up as is, and any other exception is wrapped in one, so
                // callers deal with a single exception type.
                throw zdEx;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }

        private decimal GetPriceValue(decimal price, String exchangeNo, String commodityNo)
        {
            try
            {
                // Looks up the instrument's StockInfo by code and exchange; callers pass the
                // record's code number as commodityNo.
                StockInfo sf = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(commodityNo, exchangeNo);
                // getRealPrice turns the quoted price into the value that WriteHoldInfo multiplies
                // by volume for its weighted totals.
                return GlobalFunctions.getRealPrice(sf, price);
            }
            catch (ZDException zdEx)
            {
                throw zdEx;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }

        private decimal GetDisplayPriceValue(decimal price, String exchangeNo, String commodityNo)
        {
            try
            {
                // Uses the same lookup as GetPriceValue, but getDisplayPrice converts in the other
                // direction, so an averaged real price can be shown in the price column.
                StockInfo sf = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(commodityNo, exchangeNo);
                return GlobalFunctions.getDisplayPrice(sf, price);
            }
            catch (ZDException zdEx)
            {
                throw zdEx;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }


        /// <summary>
        /// 生成交收违约部分
        /// </summary>
        /// <param name="clientNo"></param>
        /// <param name="exchange"></param>
        /// <param name="currectRow"></param>
        /// <param name="wSheet"></param>
        /// <returns></returns>
        private int WriteDeliveryFailedP(String clientNo, JiaoYiSuoInfo exchange, int currectRow, Worksheet wSheet)
        {
            try
            {
                // Only records whose FIsFailed is exactly "F" are listed. The exchange is matched
                // on JiaoYiSuoInfo.code rather than on an Exchange object.
                IEnumerable<SettleDelivery> ideliverys = SettleDeliveryList.Where(p => p.FClientNo == clientNo
                    && p.FExchangeNo == exchange.code && p.FIsFailed == "F");
                // As in the holdings section, an empty match writes nothing and returns the row
                // number unchanged.
                if (ideliverys.Count() > 0)
                {
                    currectRow++;
                    // Heading row in the same layout as the holdings section, using the exchange's
                    // name field.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow),
                    ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                    ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);

                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow),
                    ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                    ExcelFunction.ALIGN_LEFT, exchange.name, false, ExcelFunction.FORMAT_STRING);

                    int SubTotalBVol = 0;
                    int SubTotalSVol = 0;
                    decimal SubTotalSPrice = 0;
                    // Group key for failed deliveries, with commodity type added. Records for each
                    // group are then selected by date, exchange, contract and delivery period.
                    foreach (var code in ideliverys
                        .Select(p => new { FDate = p.FDate, FClientNo = p.FClientNo, FExchangeNo = p.FExchangeNo, FCommodityNo = p.FCommodityNo, FContractNo = p.FContractNo, FDeliveryPeriod = p.FDeliveryPeriod, FCommodityType = p.FCommodityType })
                        .Distinct().OrderBy(p => p.FDate + p.FExchangeNo + p.FContractNo + p.FDeliveryPeriod))
                    {
                        SubTotalBVol = 0;
                        SubTotalSVol = 0;
                        SubTotalSPrice = 0;
                        // ToList keeps the nested queries below working on this group's records
                        // only.
                        var idelivery = ideliverys.Where(p => p.FDate.Equals(code.FDate)
                             && p.FExchangeNo.Equals(code.FExchangeNo) && p.FContractNo.Equals(code.FContractNo)
                             && p.FDeliveryPeriod.Equals(code.FDeliveryPeriod)).ToList();

                        // Produces one detail row per distinct combination of these fields, with
                        // the same chronological ordering as the holdings rows.
                        foreach (var holda in idelivery
                            .Select(c => new {
                                FDate = c.FDate, FOpenDate = c.FOpenDate, FCodeNo = c.FCodeNo, FCodeNm = c.FCodeNm,
                                FClientNo = c.FClientNo, FExchangeNo = c.FExchangeNo, FCommodityNo = c.FCommodityNo, FContractNo = c.FContractNo,
                                FDeliveryPeriod = c.FDeliveryPeriod, FDirect = c.FDirect, FHoldPrice = c.FHoldPrice, FSettlePrice = c.FSettlePrice,
                                FCurrencyNo = c.FCurrencyNo, FCommodityType = c.FCommodityType})
                            .Distinct().OrderBy(p => p.FDate.ToString("yyyyMMdd") + p.FOpenDate.ToString("yyyyMMdd") + p.FExchangeNo + p.FCodeNo))
                        {

                            currectRow++;
                            // Collects the records summed into one detail row, matched on date,
                            // open date, exchange and code.
                            IEnumerable<SettleDelivery> ideliverdd = idelivery.Where(p => p.FDate.Equals(holda.FDate) && p.FOpenDate.Equals(holda.FOpenDate)
                                    && p.FExchangeNo.Equals(holda.FExchangeNo) && p.FCodeNo.Equals(holda.FCodeNo));

                            // Same direction rule as the holdings section: "1" is buy, "2" is
                            // sell, and other values go into neither total.
                            SubTotalBVol += holda.FDirect == "1" ? ideliverdd.Sum(q => q.FHoldVol) : 0;
                            SubTotalSVol += holda.FDirect == "2" ? ideliverdd.Sum(q => q.FHoldVol) : 0;
                            SubTotalSPrice +=  ideliverdd.Sum(q => q.FHoldVol) * GetPriceValue(holda.FHoldPrice, holda.FExchangeNo, holda.FCodeNo);

                            // The open date is written as eight-digit yyyyMMdd text in column A.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow),
                               ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                               ExcelFunction.ALIGN_CENTER, holda.FOpenDate.ToString("yyyyMMdd"), false, ExcelFunction.FORMAT_STRING);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow),
                                ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                ExcelFunction.ALIGN_CENTER, holda.FCodeNm + " " + holda.FCodeNo, true, ExcelFunction.FORMAT_STRING);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow),
                                ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                 ExcelFunction.ALIGN_RIGHT, holda.FDirect == "1" ? ideliverdd.Sum(q => q.FHoldVol) : 0,
                                 false, ExcelFunction.FORMAT_NUMBER);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow),
                               ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                               ExcelFunction.ALIGN_RIGHT, holda.FDirect == "2" ? ideliverdd.Sum(q => q.FHoldVol) : 0,
                               false, ExcelFunction.FORMAT_NUMBER);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow),
                                ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                ExcelFunction.ALIGN_RIGHT, holda.FHoldPrice, getDotSize(holda.FCodeNo),
                                getLowPick(holda.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);

                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow),
                               ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                   ExcelFunction.ALIGN_RIGHT, holda.FSettlePrice, getDotSize(holda.FCodeNo),
                                getLowPick(holda.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);


                            // Column K holds a fixed status text on every failed-delivery row
                            // instead of a profit figure, centred in a single cell.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow),
                                ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                    ExcelFunction.ALIGN_CENTER,
                                "已作废", false, ExcelFunction.FORMAT_MONEY);

                        }
                        // The total row here shows only buy and sell volume; no price or profit
                        // cell is written.
                        currectRow++;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow),
                            ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                            ExcelFunction.ALIGN_CENTER, "合计 Total：", true, ExcelFunction.FORMAT_STRING);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow),
                            ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                            ExcelFunction.ALIGN_RIGHT, SubTotalBVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);

                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow),
                            ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                            SubTotalSVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);

                        // Spacer row after each group, as in WriteHoldInfo.
                        currectRow++;
                    }



                }
                // Same row contract as WriteHoldInfo: the last row consumed, including the spacer,
                // or the input unchanged when no failed delivery matched.
                return currectRow;
            }
            catch (ZDException zdEx)
            {
                // Exceptions are handled as in the other methods: ZDException is passed on and
                // others are wrapped.
                throw zdEx;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }
    }
}
