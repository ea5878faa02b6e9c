/*
 * Writes the open-position sections of a daily settlement report into an Excel worksheet through
 * ExcelFunction, reading the form's SettleTHoldList and narrowing it to one client and one
 * exchange. WriteHoldInfoP writes an exchange heading, then one line per holding, grouped by
 * contract and delivery period, with a total line after each group. WriteHoldTotalInfo and
 * WriteHoldTotalInfoP write one summary line for each contract and direction. Each method advances
 * the row it was given before writing each line and returns the row it ended on, so a caller can
 * chain the calls down the sheet. When the client has no holdings on the exchange, nothing is
 * written and the row comes back unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonClassLib;
using System.Linq;
using BaseLib;
using Microsoft.Office.Interop.Excel;


namespace VelnoVik.search
{
    /// <summary>
    /// 结算日报表
    /// </summary>
    public partial class FormSearchDaySettleRpt : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// Writes one client's holdings detail on one exchange below currectRow. The columns are: A
        /// open date, B–D name and code, E buy volume, F sell volume, G–H holding price, I–J
        /// settlement price, K–L or M–N floating profit, and O currency. Each group ends with a
        /// total line followed by one skipped row.
        /// </summary>
        private int WriteHoldInfoP(string clientNo, BaseLib.Bean.JiaoYiSuoInfo exchange, int currectRow, Worksheet wSheet)
        {
            // A ZDException is rethrown as it is. Any other exception, including a
            // DivideByZeroException from the group average price, is wrapped in a ZDException, so
            // callers only deal with that type.
            try
            {
                //基本信息
                var query1 = from p in SettleTHoldList
                             where p.FClientNo == clientNo && p.FExchangeNo == exchange.code
                             select p;
                //交易所
                if (query1.Count() > 0)
                {
                    // The heading goes on the row after the one passed in, because every write in
                    // this method advances the row first.
                    currectRow++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);

                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_LEFT, exchange.name, false, ExcelFunction.FORMAT_STRING);
                    // These accumulators live outside the group loop and are reset at the start of
                    // each group. As a result, each total line covers only its own group.
                    int fholdVol_B = 0, fholdVol_S = 0;
                    // sumPrice holds a volume-weighted sum of GetPriceValue results. The total
                    // line divides it by the group's volume to get the average price.
                    decimal sumHoldProfit = 0, sumDeposit = 0, sumPrice = 0;
                    // Distinct on the anonymous type compares all eight properties by value. Each
                    // group is therefore one combination of date, client, exchange, commodity,
                    // contract, delivery period, commodity type and code. Groups are ordered by a
                    // string key joining date, exchange, contract and delivery period.
                    foreach (var item1 in (from p in query1
                                           select new
                                           {
                                               p.FDate,
                                               p.FClientNo,
                                               p.FExchangeNo,
                                               p.FCommodityNo,
                                               p.FContractNo,
                                               p.FDeliveryPeriod,
                                               p.FCommodityType,
                                               p.FCodeNo
                                           }).Distinct().OrderBy(p => p.FDate + p.FExchangeNo + p.FContractNo + p.FDeliveryPeriod))
                    {
                        //单个客户交易数据
                        fholdVol_B = 0;
                        // Clearing the totals here keeps one group's volumes, profit and price sum
                        // from leaking into the next group's total line.
                        fholdVol_S = 0;
                        sumHoldProfit = 0;
                        sumDeposit = 0;
                        sumPrice = 0;

                        // Rows are matched on date, client, exchange, commodity, contract and
                        // delivery period; commodity type is not part of this match.
                        var query2 = from c in query1
                                     where c.FDate == item1.FDate && c.FClientNo == item1.FClientNo && c.FExchangeNo == item1.FExchangeNo
                                                         && c.FCommodityNo == item1.FCommodityNo && c.FContractNo == item1.FContractNo
                                                         && c.FDeliveryPeriod == item1.FDeliveryPeriod
                                     select c;
                        // ToList materialises the group's rows once. The projection then keeps
                        // opening date, direction, prices and currency, so Distinct yields one
                        // detail line per such combination.
                        var query3 = from p in query2.ToList()
                                     select new
                                     {
                                         p.FDate,
                                         p.FOpenDate,
                                         p.FCodeNo,
                                         p.FCodeNm,
                                         p.FClientNo,
                                         p.FExchangeNo,
                                         p.FCommodityNo,
                                         p.FContractNo,
                                         p.FDeliveryPeriod,
                                         p.FDirect,
                                         p.FHoldPrice,
                                         p.FSettlePrice,
                                         p.FCurrencyNo,
                                         p.FCommodityType
                                     };


                        // Both dates are formatted as yyyyMMdd inside the sort key. This makes the
                        // string order chronological by settlement date and then by opening date,
                        // with exchange and code breaking ties.
                        foreach (var item in query3.Distinct().OrderBy(p => p.FDate.ToString("yyyyMMdd") + p.FOpenDate.ToString("yyyyMMdd") + p.FExchangeNo + p.FCodeNo))
                        {
                            // Each detail line takes its own new row.
                            currectRow++;

                            //筛选出来的本次结算后的持仓数据
                            var query = from c in query2
                                        where c.FDate == item.FDate && c.FOpenDate == item.FOpenDate
                                                            && c.FExchangeNo == item.FExchangeNo && item.FDeliveryPeriod == c.FDeliveryPeriod
                                                            && c.FCommodityNo == item.FCommodityNo && c.FContractNo == item.FContractNo
                                        select c;

                            // The per-line query matches on dates, exchange, delivery period,
                            // commodity and contract only. Its volume therefore covers every row
                            // sharing this opening date. The volume is added to the buy total when
                            // FDirect is "1" and to the sell total when it is "2"; any other
                            // direction adds to neither.
                            fholdVol_B += item.FDirect == "1" ? query.Sum(q => q.FholdVol) : 0;
                            fholdVol_S += item.FDirect == "2" ? query.Sum(q => q.FholdVol) : 0;
                            // Profit and deposit are added regardless of direction. The deposit
                            // total is accumulated but is not written on the total line.
                            sumHoldProfit += query.Sum(q => q.FHoldProfit);
                            sumDeposit += query.Sum(q => q.FClientDeposit);
                            // Worked example: two lines with volumes 2 and 3, whose GetPriceValue
                            // results are 100 and 110, give sumPrice 2*100 + 3*110 = 530. The
                            // total line then divides by 5 to get 106 and passes that through
                            // GetDisplayPriceValue.
                            sumPrice = sumPrice + (query.Sum(q => q.FholdVol) * GetPriceValue(item.FHoldPrice, item.FExchangeNo, item.FCodeNo));

                            //成交日期
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_CENTER, item.FOpenDate);
                            //品种代码
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_CENTER, item.FCodeNm + " " + item.FCodeNo, true);


                            //买持量
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_RIGHT, item.FDirect == "1" ? query.Sum(q => q.FholdVol) : 0, false, ExcelFunction.FORMAT_NUMBER);
                            //卖持量
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_RIGHT, item.FDirect == "2" ? query.Sum(q => q.FholdVol) : 0, false, ExcelFunction.FORMAT_NUMBER);
                            //成交均价
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_RIGHT, item.FHoldPrice, getDotSize(item.FCodeNo), getLowPick(item.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);


                            //结算均价
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_RIGHT, item.FSettlePrice, getDotSize(item.FCodeNo), getLowPick(item.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);

                            //浮动盈亏
                            if (item.FCommodityType != "O")
                            {
                                // Lines whose commodity type is not "O" put floating profit in
                                // K–L. Lines of type "O" use M–N instead, so the two kinds never
                                // share a column.
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                     ExcelFunction.ALIGN_RIGHT, query.Sum(q => q.FHoldProfit), true, ExcelFunction.FORMAT_MONEY);
                            }
                            else
                            {
                                // Lines of commodity type "O" write their floating profit here, in
                                // M–N.
                                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_RIGHT, query.Sum(q => q.FHoldProfit), true, ExcelFunction.FORMAT_MONEY);
                            }
                            //币种
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("O", currectRow), ExcelFunction.getCellName("O", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_CENTER, item.FCurrencyNo);
                        }

                        // The total line follows the group's last detail line. If the buy and sell
                        // totals are both zero, the average price division on this line throws
                        // DivideByZeroException, which leaves the method as a ZDException.
                        currectRow++;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                   ExcelFunction.ALIGN_CENTER, "合计 Total：", true, ExcelFunction.FORMAT_STRING);
                        //买持量
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, fholdVol_B, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        //卖持量
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, fholdVol_S, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        //成交均价
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, GetDisplayPriceValue(sumPrice / (fholdVol_B + fholdVol_S), item1.FExchangeNo, item1.FCodeNo), getDotSize(item1.FCodeNo), getLowPick(item1.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);
                        //浮动盈亏
                        if (item1.FCommodityType != "O")
                        {
                            // The total line chooses its profit column from the group's commodity
                            // type, using the same "O" rule as the detail lines. This keeps a
                            // total under its detail figures.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                 ExcelFunction.ALIGN_RIGHT, sumHoldProfit, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);
                        }
                        else
                        {
                            // Groups of commodity type "O" write their profit total in M–N with
                            // the dotted line style, matching their detail lines.
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                                 ExcelFunction.ALIGN_RIGHT, sumHoldProfit, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);
                        }
                        // Leaves one blank row after each total. After the last group, this blank
                        // row is the value returned.
                        currectRow++;
                    }
                }

                // The returned row is unchanged when the client has no holdings on this exchange.
                // Otherwise it is the blank row after the last total.
                return currectRow;
            }
            catch (ZDException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new ZDException(ex);
            }
        }
        /// <summary>
        /// 输出当前持仓交易所小计
        /// </summary>
        /// <param name="clientNo"></param>
        /// <param name="exchange"></param>
        /// <param name="currectRow"></param>
        /// <param name="wSheet"></param>
        private int WriteHoldTotalInfo(string clientNo, Exchange exchange, int currectRow, Worksheet wSheet)
        {
            // The exchange is matched by Exchange.FName here, whereas WriteHoldTotalInfoP matches
            // by JiaoYiSuoInfo.code. query1 is a deferred query, so SettleTHoldList is re-filtered
            // on each Count, enumeration and Sum.
            var query1 = from p in SettleTHoldList
                         where p.FClientNo == clientNo && p.FExchangeNo == exchange.FName
                         select p;
            // The projection drops dates and prices. Distinct then merges holdings from different
            // dates into one line per client, exchange, commodity, contract, direction, currency,
            // delivery period and code.
            var query2 = from c in query1
                         select new
                         {
                             FClientNo = c.FClientNo,
                             FExchangeNo = c.FExchangeNo,
                             FCommodityNo = c.FCommodityNo,
                             FContractNo = c.FContractNo,
                             FDirect = c.FDirect,
                             FCurrencyNo = c.FCurrencyNo,
                             FDeliveryPeriod = c.FDeliveryPeriod,
                             FCodeNo = c.FCodeNo,
                             FCodeNm = c.FCodeNm
                         };
            // When the client has nothing on this exchange, no line is written and currectRow is
            // returned as given.
            if (query2.Count() > 0)
            {

                // Sorting on exchange, then code, then direction puts a contract's direction "1"
                // line before its direction "2" line.
                query2 = query2.Distinct().OrderBy(p => p.FExchangeNo + p.FCodeNo + p.FDirect);

                foreach (var item in query2)
                {
                    // The volume and deposit are summed over every holding of the contract for
                    // this client and exchange, matched by direction but not delivery period.
                    var query = from c in query1
                                where c.FClientNo == item.FClientNo && c.FExchangeNo == item.FExchangeNo
                                                    && c.FCommodityNo == item.FCommodityNo && c.FContractNo == item.FContractNo
                                                    && c.FDirect == item.FDirect
                                select c;
                    //数量
                    int fholdVol = query.Sum(q => q.FholdVol);
                    // Each summary line takes a new row. The columns differ from the detail
                    // layout: A exchange, B–D name and code, G buy, H sell, K–L deposit and M
                    // currency.
                    currectRow++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_CENTER, item.FExchangeNo);
                    //品种代码
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_CENTER, item.FCodeNm + " " + item.FCodeNo, true);
                    //买持量
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, item.FDirect == "1" ? fholdVol : 0, false, ExcelFunction.FORMAT_NUMBER);
                    //卖持量
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, item.FDirect == "2" ? fholdVol : 0, false, ExcelFunction.FORMAT_NUMBER);

                    //保证金
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("K", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, query.Sum(q => q.FClientDeposit), true, ExcelFunction.FORMAT_MONEY);
                    //币种
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("M", currectRow), ExcelFunction.getCellName("M", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_CENTER, item.FCurrencyNo);
                }
            }
            // The result is the last row written, or the input row when nothing was written.
            return currectRow;
        }
        /// <summary>
        /// Summarises one client's holdings on one exchange per contract and direction, matching
        /// the exchange by JiaoYiSuoInfo.code. Unlike WriteHoldTotalInfo, it writes only the
        /// exchange, name and code, and buy and sell volumes, without deposit or currency.
        /// </summary>
        private int WriteHoldTotalInfoP(string clientNo, BaseLib.Bean.JiaoYiSuoInfo exchange, int currectRow, Worksheet wSheet)
        {
            // This deferred filter is evaluated again by each Count, enumeration and Sum below.
            var query1 = from p in SettleTHoldList
                         where p.FClientNo == clientNo && p.FExchangeNo == exchange.code
                         select p;
            var query2 = from c in query1
                         select new
                         {
                             FClientNo = c.FClientNo,
                             FExchangeNo = c.FExchangeNo,
                             FCommodityNo = c.FCommodityNo,
                             FContractNo = c.FContractNo,
                             FDirect = c.FDirect,
                             FCurrencyNo = c.FCurrencyNo,
                             FDeliveryPeriod = c.FDeliveryPeriod,
                             FCodeNo = c.FCodeNo,
                             FCodeNm = c.FCodeNm
                         };
            // An empty selection writes nothing, so the caller gets currectRow back as given.
            if (query2.Count() > 0)
            {

                // Distinct merges rows that differ only in date or price. Sorting by exchange,
                // code and direction keeps a contract's two directions adjacent.
                query2 = query2.Distinct().OrderBy(p => p.FExchangeNo + p.FCodeNo + p.FDirect);

                foreach (var item in query2)
                {
                    // fholdVol is summed over the contract's holdings matched by client, exchange,
                    // commodity, contract and direction.
                    var query = from c in query1
                                where c.FClientNo == item.FClientNo && c.FExchangeNo == item.FExchangeNo
                                                    && c.FCommodityNo == item.FCommodityNo && c.FContractNo == item.FContractNo
                                                    && c.FDirect == item.FDirect
                                select c;
                    //数量
                    int fholdVol = query.Sum(q => q.FholdVol);
                    // The volume goes in G when the direction is "1" and in H when it is "2". The
                    // other column gets zero, so a line with any other direction shows zero in
                    // both.
                    currectRow++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_CENTER, item.FExchangeNo);
                    //品种代码
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_CENTER, item.FCodeNm + " " + item.FCodeNo, true);
                    //买持量
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, item.FDirect == "1" ? fholdVol : 0, false, ExcelFunction.FORMAT_NUMBER);
                    //卖持量
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE,
                                               ExcelFunction.ALIGN_RIGHT, item.FDirect == "2" ? fholdVol : 0, false, ExcelFunction.FORMAT_NUMBER);
                }
            }
            // The value is the last row written, which the caller uses as the starting row for the
            // next section.
            return currectRow;
        }
    }
}
