/*
 * Writes, into an Excel worksheet, the closed-position section of a day settlement report for one
 * client on one exchange. It filters the form's SettleCoverList by client number and exchange code
 * and writes an exchange header row. It then groups the matching records by contract. For each
 * record it writes an opening row and a closing row, and after each contract it writes a total row
 * of buy volume, sell volume and profit. The row cursor currectRow moves down as rows are written,
 * and its final value is returned so the caller can keep writing below.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.search
{
	public partial class FormSearchDaySettleRpt : ZDBaseForm, FormInterface
	{
		/// <summary>
		/// Returns the row index after the last row written, which is one past the last contract's
		/// total row. If no record matches the client and exchange, nothing is written and
		/// currectRow comes back unchanged. Example: called with row 10 and one contract holding
		/// one record, the header goes on 11, the open row on 12, the cover row on 13 and the total
		/// on 14, and 15 is returned.
		/// </summary>
		private int WriteCloseInfoP(string clientNo, JiaoYiSuoInfo exChange, int currectRow, Worksheet wSheet)
		{
			int result;
			try
			{
				// This is a deferred query, so every later Count or Where on source runs the
				// filter over SettleCoverList again. It sees whatever the list holds at that
				// moment.
				IEnumerable<SettleCover> source = from p in this.SettleCoverList
				where p.FClientNo == clientNo && p.FExchangeNo == exChange.code
				select p;
				// Count enumerates the filter once only to decide whether the section is needed,
				// so an empty result writes no header at all.
				if (source.Count<SettleCover>() > 0)
				{
					// The header goes one row below the incoming row, so the row the caller passed
					// in is left as it is.
					currectRow++;
					ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, "交易所（Market Exchange）:", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
					ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_LEFT, exChange.name, false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
					// Distinct on the anonymous type compares both properties by value, so each
					// exchange/contract pair appears once. Because source is already limited to
					// exChange.code, sorting by the concatenated string in practice orders the
					// groups by contract code.
					var orderedEnumerable = from p in (from c in source
					select new
					{
						exchangeNo = c.FExchangeNo,
						contractNo = c.FCodeNo
					}).Distinct()
					orderby p.exchangeNo + p.contractNo
					select p;
					// These accumulators are declared outside the loop but reset for each
					// contract, so every total row covers only its own contract's records.
					long buyVolume = 0L;
					long sellVolume = 0L;
					decimal totalProfit = 0m;
					using (var enumerator = orderedEnumerable.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							var t = enumerator.Current;
							buyVolume = 0L;
							sellVolume = 0L;
							totalProfit = 0m;
							// Runs the filter over SettleCoverList again for each contract. The
							// result is copied into a list so that it can be sorted in place.
							List<SettleCover> list = source.Where(p => p.FExchangeNo == t.exchangeNo && p.FCodeNo == t.contractNo).ToList<SettleCover>();
							// Orders the contract's records ascending by a culture-sensitive
							// comparison of the concatenated text of exchange, contract, open
							// date, open number, cover date and cover number. The dates contribute
							// their default ToString text, so the order follows that text.
							list.Sort((SettleCover b, SettleCover a) => string.Concat(new object[] { b.FExchangeNo, b.FCodeNo, b.FOpenDate, b.FOpenNo, b.FCoverDate, b.FCoverNo }).CompareTo(string.Concat(new object[] { a.FExchangeNo, a.FCodeNo, a.FOpenDate, a.FOpenNo, a.FCoverDate, a.FCoverNo })));
							foreach (SettleCover current in list)
							{
								// Each record starts on a fresh row, and its cover row goes
								// directly beneath it.
								currectRow++;
								// Records with commodity type "O" use the open and cover direction
								// fields to choose columns and accumulators. Every other type goes
								// to the else branch, which ignores direction.
								if (current.FCommodityType == "O")
								{
									// Open row: open date as yyyyMMdd in A, name and code in B–D,
									// and GetMatchNo of the open number in E. The closed volume
									// FCoverVol goes in F when the open direction is "B" or in G
									// when it is "S", and the other cell gets an empty string.
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FOpenDate.ToString("yyyyMMdd"), false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCodeNm + " " + current.FCodeNo, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(current.FOpenNo, current.FExchangeNo), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FOpenDirectDisplay == "B") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FOpenDirectDisplay == "S") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									// The price is written across H–I. The decimal places and the
									// tick value come from getDotSize and getLowPick for the
									// contract code.
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, current.FOpenPrice, this.getDotSize(current.FCodeNo), this.getLowPick(current.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCurrencyNo, false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									// Any open direction other than "B" adds to sellVolume,
									// including values other than "S" whose F and G cells were
									// left blank.
									if (current.FOpenDirectDisplay == "B")
									{
										buyVolume += current.FCoverVol;
									}
									else
									{
										sellVolume += current.FCoverVol;
									}
									// Cover row: the same layout, using cover date, cover number,
									// cover direction and cover price.
									currectRow++;
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCoverDate.ToString("yyyyMMdd"), false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCodeNm + " " + current.FCodeNo, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(current.FCoverNo, current.FExchangeNo), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FCoverDirectDisplay == "B") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FCoverDirectDisplay == "S") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, current.FCoverPrice, this.getDotSize(current.FCodeNo), this.getLowPick(current.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCurrencyNo, false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									// The volume is counted once on each row, so a "B" open
									// followed by an "S" cover of 2 lots adds 2 to buyVolume and 2
									// to sellVolume.
									if (current.FCoverDirectDisplay == "B")
									{
										buyVolume += current.FCoverVol;
									}
									else
									{
										sellVolume += current.FCoverVol;
									}
									// A zero profit leaves J–K empty on the cover row, but it is
									// still added to totalProfit, where it changes nothing.
									if (current.FCoverProfit != 0m)
									{
										ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, current.FCoverProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false, 0, false, false);
									}
									totalProfit += current.FCoverProfit;
								}
								else
								{
									// The non-"O" open row has the same cells as the "O" branch. F
									// and G still depend on the open direction text, even though
									// the totals below do not.
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FOpenDate.ToString("yyyyMMdd"), false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCodeNm + " " + current.FCodeNo, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(current.FOpenNo, current.FExchangeNo), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FOpenDirectDisplay == "B") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FOpenDirectDisplay == "S") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, current.FOpenPrice, this.getDotSize(current.FCodeNo), this.getLowPick(current.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCurrencyNo, false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									currectRow++;
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("A", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCoverDate.ToString("yyyyMMdd"), false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("B", currectRow), ExcelFunction.getCellName("D", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCodeNm + " " + current.FCodeNo, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(current.FCoverNo, current.FExchangeNo), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FCoverDirectDisplay == "B") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, (current.FCoverDirectDisplay == "S") ? current.FCoverVol.ToString("#,##0") : "", false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, current.FCoverPrice, this.getDotSize(current.FCodeNo), this.getLowPick(current.FCodeNo), true, ExcelFunction.FORMAT_DECIMAL, 0, 0, 0, 0, false, 0, false, false);
									// Unlike the "O" branch, profit is written here even when it
									// is zero.
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, current.FCoverProfit, true, ExcelFunction.FORMAT_MONEY, 0, 0, 0, 0, false, 0, false, false);
									ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("L", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, current.FCurrencyNo, false, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
									// Both sides count the full closed volume whatever the
									// direction. Example: FCoverVol 3 adds 3 to buyVolume and 3 to
									// sellVolume.
									buyVolume += current.FCoverVol;
									sellVolume += current.FCoverVol;
									totalProfit += current.FCoverProfit;
								}
							}
							// The total row follows the contract's last cover row. The label spans
							// D–E, the volumes go in F and G, and the profit in J–K, with the
							// dotted line style on the figures.
							currectRow++;
							ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("E", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合计 Total:", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
							ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("F", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyVolume, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
							ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellVolume, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
							ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalProfit, true, ExcelFunction.FORMAT_MONEY, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
							// Leaves one empty row after each total, because the next contract's
							// first record increments again before writing. After the last
							// contract this row is the value returned.
							currectRow++;
						}
					}
				}
				result = currectRow;
			}
			catch (ZDException ex)
			{
				// A ZDException passes through to the caller unchanged.
				throw ex;
			}
			catch (System.Exception e)
			{
				// Any other failure, such as an Excel interop error, is wrapped in a ZDException.
				// Callers therefore see a single exception type.
				throw new ZDException(e);
			}
			return result;
		}
	}
}
