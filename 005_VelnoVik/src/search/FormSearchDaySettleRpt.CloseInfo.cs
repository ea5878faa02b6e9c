/*
 * Writes the closed-position section of a daily settlement report into an Excel worksheet, for one
 * client on one exchange. It reads records from SettleCoverList, or from SettleUnExpiredCoverList
 * when isUnExpiry is set, and groups them by contract. For each contract it writes every record as
 * two rows, the open leg and then the cover leg, followed by a total row and a blank spacer row.
 * The caller passes in the current row and gets back the last row used, so report sections can be
 * written one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        /// <summary>
        /// 输出平仓信息
        /// </summary>
        private int WriteCloseInfo(string clientNo, JiaoYiSuoInfo exChange, int currectRow, Excel.Worksheet wSheet, bool isUnExpiry = false)
        {
            try
            {
                // Both branches are deferred LINQ queries, so the list filter runs again each time
                // cList is enumerated by Count, Select and Where below.
                var cList = isUnExpiry ? SettleUnExpiredCoverList.Where(p => p.FClientNo == clientNo && p.FExchangeNo == exChange.code)
                    : SettleCoverList.Where(p => p.FClientNo == clientNo && p.FExchangeNo == exChange.code);
                // With no matching records, nothing is written and the row number comes back
                // unchanged.
                if (cList.Count() > 0)
                {
                    // The row is advanced before each write, so currectRow always holds the last
                    // row written.
                    currectRow++;
                    // The exchange label spans columns A to C, and the exchange name goes in D on
                    // the same row.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("C", currectRow),
                            ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("D", currectRow),
                           ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, exChange.name, false, ExcelFunction.FORMAT_STRING);
                    // The exchange is already fixed by the filter, so the ordering on the
                    // concatenated key is in effect a text ordering of contract codes.
                    var contractList = cList.Select(c => new { exchangeNo = c.FExchangeNo, contractNo = c.FCodeNo }).Distinct().OrderBy(p => p.exchangeNo + p.contractNo);  //获取有多少个合约不重复的报价
                    // The three accumulators are declared outside the loop but reset for each
                    // contract, so the totals cover one contract, not the whole exchange.
                    long tempSumVol = 0;
                    long tempSumOpenVol = 0;
                    //定义平仓损益临时累计变量
                    decimal tempSumProfit = 0;
                    foreach (var tempContract in contractList)
                    {
                        tempSumVol = 0;
                        tempSumOpenVol = 0;
                        tempSumProfit = 0;
                        // This takes the records of one contract; ToList gives a list that can be
                        // sorted in place.
                        List<SettleCover> tempCover = cList.Where(p => p.FExchangeNo == tempContract.exchangeNo && p.FCodeNo == tempContract.contractNo).ToList();//根据合约号筛选出合约名称，源源报价
                        //将对象的数组按照属性进行排序：升序
                        tempCover.Sort(delegate(SettleCover b, SettleCover a)
                        {
                            // The sort key joins the fields as text, so records compare lexically
                            // over the whole string rather than field by field.
                            string opation = b.FExchangeNo + b.FCodeNo + b.FOpenDate + b.FOpenNo + b.FCoverDate + b.FCoverNo;
                            string opation1 = a.FExchangeNo + a.FCodeNo + a.FOpenDate + a.FOpenNo + a.FCoverDate + a.FCoverNo;
                            // Comparing the first argument against the second gives ascending
                            // order.
                            return opation.CompareTo(opation1);
                        });
                        // Each record takes two rows: the open leg first, then the cover leg.
                        foreach (var tempRecord in tempCover)
                        {
                            // Open-leg row: it holds the open date, the contract name and code,
                            // the open match number and the open price, with no profit.
                            currectRow++;
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, tempRecord.FOpenDate.ToString("yyyyMMdd"));
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,  tempRecord.FCodeNm + " " + tempRecord.FCodeNo,true , ExcelFunction.FORMAT_STRING);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("F", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(tempRecord.FOpenNo, tempRecord.FExchangeNo),true , ExcelFunction.FORMAT_STRING);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FOpenDirectDisplay == "B" ? tempRecord.FCoverVol.ToString("#,##0"):"");
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FOpenDirectDisplay == "S" ? tempRecord.FCoverVol.ToString("#,##0"):"");
                             // The decimal places and the price step used to format the price come
                             // from getDotSize and getLowPick for this contract code.
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("K", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FOpenPrice , getDotSize(tempRecord.FCodeNo),
                                getLowPick(tempRecord.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", currectRow), ExcelFunction.getCellName("N", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, tempRecord.FCurrencyNo);

                            // Cover-leg row: it holds the same columns taken from the cover
                            // fields, and it also carries the profit in L to M.
                            currectRow++;
                            ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, tempRecord.FCoverDate.ToString("yyyyMMdd"));
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,  tempRecord.FCodeNm + " " + tempRecord.FCodeNo, true,ExcelFunction.FORMAT_STRING);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("F", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,ExcelFunction.GetMatchNo(tempRecord.FCoverNo, tempRecord.FExchangeNo), true, ExcelFunction.FORMAT_STRING);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FCoverDirectDisplay == "B" ? tempRecord.FCoverVol.ToString("#,##0"):"");
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FCoverDirectDisplay == "S" ? tempRecord.FCoverVol.ToString("#,##0"):"");
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("K", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FCoverPrice , getDotSize(tempRecord.FCodeNo),
                                getLowPick(tempRecord.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("M", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempRecord.FCoverProfit,true, ExcelFunction.FORMAT_MONEY);
                             ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", currectRow), ExcelFunction.getCellName("N", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, tempRecord.FCurrencyNo);

                            tempSumVol += tempRecord.FCoverVol;
                            tempSumOpenVol += tempRecord.FCoverVol;
                            // Profit is summed only from the cover legs.
                            tempSumProfit += tempRecord.FCoverProfit;
                        }
                        // The total row is written right after the contract's last cover row.
                        currectRow++;
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("G", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,"合计 Total:", true, ExcelFunction.FORMAT_STRING);
                        // The totals carry a dotted line style, which sets them apart from the
                        // detail rows.
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow),
                                ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempSumVol,false, ExcelFunction.FORMAT_NUMBER,ExcelFunction.LINE_SOLID_DOTTED);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempSumOpenVol,false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED);
                        ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("M", currectRow),
                               ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, tempSumProfit,true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED);

                        // An empty row is left after each contract total. The next contract, or
                        // the caller's next section, starts below it.
                        currectRow++;
                    }
                }
                // This is the last row used, which the caller continues from.
                return currectRow;
            }
            catch (ZDException)
            {
                // A ZDException passes through unchanged, so it is not wrapped twice.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an Excel interop error, is wrapped in a ZDException
                // for the caller.
                throw new ZDException(ex);
            }
        }

    }
}
