/*
 * Acts on positions and refreshes the data views of the trade search form. It can also export
 * filled trades to Excel and filter stop-loss records by contract. ClearPositionQuickKey nets the
 * held quantity for one code and sends a single opposite order to flatten it. RefreshData checks
 * login, then sends each data type to a refresh helper; most helpers only raise a refresh event,
 * and some first empty a shared global list. BindHoldCodeList rebuilds the hold-code combo as All,
 * Other, then each distinct held code, and CodeFilter reads that same order by index. Changing the
 * combo reloads the stop-loss list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BaseLib;
using System.Timers;
using FenneLio;
using System.Data;
using DevExpress.Utils;
using CommonClassLib;
using BaseLib.bean;
using BaseLib.Bean;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    {
        #region 止盈止损

        /// <summary>
        /// Sends one order that flattens the net position in the given code. Every exception is
        /// logged and swallowed, so a failure sends no order and the caller is not told.
        /// </summary>
        private void ClearPositionQuickKey(string code)
        {
            try
            {
                // These are declared outside the loop and start as empty strings. Fields the
                // branches below never set are passed to Order unchanged: legId always stays "",
                // and price stays "" when the market-order path is taken.
                string accountNo = "";
                string requestId = "";
                string command = "";
                BuySellDirection buySellDirection = BuySellDirection.Unknown;
                string price = "";
                string num = "";
                string priceType = "";
                string legId = "";
                string userType = "";
                // Takes only the detail rows for this code. The grouping below therefore yields at
                // most one group, so at most one order is sent per call.
                var dd = from x in GlobalValues.ChiCangDetailDataList where x.code == code select x;
                // For each group, num is summed as buyNum and matchNum as saleNum. Each value is
                // parsed from text with PaseInt before summing.
                var dc = from x in dd
                         group x by x.code into b
                         select new { code = b.Key, buyNum = b.Sum(obj => BaseLib.GlobalFunctions.PaseInt(obj.num)), saleNum = b.Sum(obj2 => BaseLib.GlobalFunctions.PaseInt(obj2.matchNum)) };

                foreach (var entity in dc)
                {
                    // The account comes from the stock info of the code. With no ZiJinInfo, or
                    // with the two sums equal, nothing is ordered.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(entity.code);
                    ZiJinInfo zjInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zjInfo != null && entity.buyNum != entity.saleNum)
                    {
                        accountNo = zjInfo.accountNo;
                        priceType = "1";
                        command = CommandCode.ORDER;
                        userType = FormTradeFutures.userType;
                        requestId = GlobalFunctions.getNextLocalNumberFutures();
                        // The order size is the absolute net. Example: buyNum 5 and saleNum 2 give
                        // num "3" with Sell; buyNum 2 and saleNum 5 give num "3" with Buy. The two
                        // ifs below cannot both match, because the quantities are already known to
                        // differ.
                        num = (Math.Abs(entity.buyNum - entity.saleNum)).ToString();
                        if (entity.buyNum > entity.saleNum)
                        {
                            buySellDirection = BuySellDirection.Sell;
                        }
                        if (entity.saleNum > entity.buyNum)
                        {
                            buySellDirection = BuySellDirection.Buy;
                        }
                        // Market order type "2" is used only when the quick-order clear option is
                        // the market setting and checkIsSupportOrderType accepts it for this
                        // exchange and commodity. In that case price stays "".
                        if (BaseLib.GlobalValues.ParameterConfig.QuickOrder.ClearPositionPriceOption == OrderPriceOption.触发市价.GetValue() && GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            priceType = "2";
                        }
                        else
                        {
                            // Otherwise the order stays a limit order (type "1"). Its price comes
                            // from the market data of the stock, using the configured price option
                            // and offset for the direction computed above.
                            price = stockInfo.GetMarketPrice(buySellDirection, (OrderPriceOption)GlobalValues.ParameterConfig.QuickOrder.ClearPositionPriceOption.Int(), GlobalValues.ParameterConfig.QuickOrder.ClearPositionPriceOffset);
                        }
                        Order(stockInfo, accountNo, command, requestId, buySellDirection, price, num, priceType, userType, legId);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Only acts when the futures account or the HK stock account is logged in. If neither is,
        /// a localized message is shown and nothing is refreshed. A type with no branch below does
        /// nothing.
        /// </summary>
        protected override void RefreshData(DataSourceType type)
        {
            try
            {
                // Both login flags must be false to stop here, so a single logged-in account is
                // enough to go on.
                if (!AccountManager.Futures.IsLoggedIn && !AccountManager.StockHK.IsLoggedIn)
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    return;
                }

                if (type == DataSourceType.Weituo || type == DataSourceType.WeiTuoRequestLog)
                {
                    // Both the order view and the order request log are refreshed through the same
                    // order refresh.
                    this.RefreshWeituo();
                }
                else if (type == DataSourceType.Filled)
                {
                    this.RefreshFill();
                }
                else if (type == DataSourceType.Hold)
                {
                    this.RefreshHold();
                }
                else if (type == DataSourceType.Account)
                {
                    this.RefreshAccount();
                }
                else if (type == DataSourceType.ConditionOrder)
                {
                    this.RefreshCondition();
                }
                else if (type == DataSourceType.StopLoss)
                {
                    this.RefreshStopLoss();
                }
            }
            catch (Exception ex)
            {
                // An exception from any helper is logged here. Each helper also catches its own
                // exceptions, so this mainly guards the login check and the message box.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Asks listeners to reload orders, passing this form as sender and Operator as the user
        /// type.
        /// </summary>
        private void RefreshWeituo()
        {
            try
            {
                FormOperationEvents.TradeDataEvents.OnRefreshOrders(this, new ZDOperationEventArgs(ZDUserType.Operator));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void RefreshFill()
        {
            try
            {
                FormOperationEvents.TradeDataEvents.OnRefreshFills(this, new ZDOperationEventArgs(ZDUserType.Operator));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the holds kept in TradeDataInfo before the refresh event is raised. The reload
        /// therefore starts from an empty hold set instead of adding to stale entries.
        /// </summary>
        private void RefreshHold()
        {
            try
            {
                TradeDataInfo.ClearHolds();
                FormOperationEvents.TradeDataEvents.OnRefreshHolds(this, new ZDOperationEventArgs(ZDUserType.Operator));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void RefreshAccount()
        {
            try
            {
                FormOperationEvents.TradeDataEvents.OnRefreshFunds(this, new ZDOperationEventArgs(ZDUserType.Operator));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void RefreshCondition()
        {
            try
            {
                // The list is cleared while locked on itself. Any other code that locks the same
                // list sees it either before or after the clear, never partway through.
                lock (GlobalValues.conditionDataList)
                {
                    GlobalValues.conditionDataList.Clear();
                }
                // After the list is emptied, listeners are notified through DummyDoc with this
                // form as sender.
                DummyDoc.TriggerEvent(this, 1162);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void RefreshStopLoss()
        {
            try
            {
                // Same pattern as the condition refresh: empty the shared stop-loss list under its
                // own lock, then notify listeners. Here the list name is also passed.
                lock (GlobalValues.yingsunsetDataList)
                {
                    GlobalValues.yingsunsetDataList.Clear();
                }
                DummyDoc.TriggerEvent(this, 1112, "yingsunsetDataList");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raises the same order refresh event as RefreshWeituo, but with a generic argument that
        /// carries false.
        /// </summary>
        protected override void LoadAllOrderList()
        {
            try
            {
                FormOperationEvents.TradeDataEvents.OnRefreshOrders(this, new ZDOperationEventArgs<bool>(false, ZDUserType.Operator));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region Excel

        /// <summary>
        /// Adds a new sheet to the workbook and writes the client filled-trade report for every
        /// entry in GlobalValues.ChengJiaoDetailDataList. Layout: a notice in row 1; Chinese and
        /// English titles in rows 4 and 5; user in row 7; make date in row 8; bilingual column
        /// headers in rows 10 and 11; then the detail rows, a totals row and a trailing blank row,
        /// all across columns A to N.
        /// </summary>
        public static void CreateWorksheet(Microsoft.Office.Interop.Excel.Workbook wBook)
        {
            //客户成交报告
            try
            {
                // num1 and num2 collect the up and down counts returned per detail row, which are
                // written under Buy and Sell in the totals. royalty and shouxufei collect the
                // parsed premium and commission.
                int num1 = 0, num2 = 0;
                decimal royalty = 0, shouxufei = 0;
                int up1 = 0, down1 = 0;
                // The sheet is named from the text configured for the option trade type.
                string sheetName = BaseLib.ZDExtensionMethods.GetTradeTypeConfig(TradeType.期权).Text;
                int iRow = 4;
                iRow = 4;
                // The sheet is added before any content is written. If an exception occurs later,
                // it is logged, and the partly written sheet stays in the workbook.
                Microsoft.Office.Interop.Excel.Worksheet ws = wBook.Sheets.Add() as Microsoft.Office.Interop.Excel.Worksheet;
                ws.Name = sheetName;
                //写标题
                ExcelFunction.SetRangeValue(ws, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT,
                    GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: true);

                ExcelFunction.SetRangeValue(ws, "A" + iRow, "N" + iRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                iRow++;
                ExcelFunction.SetRangeValue(ws, "A" + iRow, "N" + iRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                iRow++;

                // The second increment leaves row 6 empty; the user line then goes in row 7.
                iRow++;
                ExcelFunction.SetRangeValue(ws, "K" + iRow, "L" + iRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：",
                    fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: 0, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                // The user cell joins the current futures user code and user name with a space.
                ExcelFunction.SetRangeValue(ws, "M" + iRow, "N" + iRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, BaseLib.GlobalValues.CurrentUserFutures + " " + BaseLib.GlobalValues.CurrentFuturesUserName,
                    fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: 0, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);

                iRow++;
                ExcelFunction.SetRangeValue(ws, "J" + iRow, "L" + iRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：",
                    fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: 0, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                ExcelFunction.SetRangeValue(ws, "M" + iRow, "N" + iRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"),
                    fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: 0, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                // After the make-date row (8), iRow moves to 9. The increment below skips row 9,
                // so the Chinese header lands in row 10.
                iRow++;
                //写表头
                iRow++;
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("A", iRow), ExcelFunction.getCellName("B", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("C", iRow), ExcelFunction.getCellName("C", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("D", iRow), ExcelFunction.getCellName("F", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("G", iRow), ExcelFunction.getCellName("G", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("H", iRow), ExcelFunction.getCellName("H", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("I", iRow), ExcelFunction.getCellName("I", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("J", iRow), ExcelFunction.getCellName("K", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("L", iRow), ExcelFunction.getCellName("M", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("N", iRow), ExcelFunction.getCellName("N", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                //Title2
                iRow++;
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("A", iRow), ExcelFunction.getCellName("B", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("C", iRow), ExcelFunction.getCellName("C", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("D", iRow), ExcelFunction.getCellName("F", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("G", iRow), ExcelFunction.getCellName("G", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("H", iRow), ExcelFunction.getCellName("H", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("I", iRow), ExcelFunction.getCellName("I", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);

                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("J", iRow), ExcelFunction.getCellName("K", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("L", iRow), ExcelFunction.getCellName("M", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("N", iRow), ExcelFunction.getCellName("N", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", fontIsBold: false, fontFormat: ExcelFunction.FORMAT_STRING,
                    topLineStyle: ExcelFunction.LINE_NONE, bottomLineStyle: ExcelFunction.LINE_NONE, leftLineStyle: ExcelFunction.LINE_NONE, rightLineStyle: ExcelFunction.LINE_NONE, vmerge: true, cellHeight: 0, colorBg: false, wrapText: false);


                // Each detail row is written by WriteFilledInfoRowFutures. The returned row index
                // is used by the next call and, after the loop, by the totals row. Its out values
                // add to the buy and sell totals.
                foreach (ChengJiaoDetailInfo chengJiaoDetailInfo in GlobalValues.ChengJiaoDetailDataList)
                {
                    iRow = FormTradeSearchTELNORIO.WriteFilledInfoRowFutures(chengJiaoDetailInfo, iRow, ws, out up1, out down1);

                    num1 = num1 + up1;
                    num2 = num2 + down1;
                    // Premium and commission are parsed from the detail text with PaseDecimal
                    // before being added.
                    royalty += BaseLib.GlobalFunctions.PaseDecimal(chengJiaoDetailInfo.royalty);
                    shouxufei += BaseLib.GlobalFunctions.PaseDecimal(chengJiaoDetailInfo.shouxufei);
                }
                // Moves past the last row index returned, so the totals row comes after the detail
                // rows. With an empty list, the totals row follows the header rows and shows
                // zeros.
                iRow++;
                // 总汇总
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("E", iRow), ExcelFunction.getCellName("F", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：",
                    fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: 0, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                // The buy and sell totals get a dotted top border as a visual rule above them.
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("G", iRow), ExcelFunction.getCellName("G", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, num1,
                    fontIsBold: false, fontFormat: ExcelFunction.FORMAT_NUMBER, topLineStyle: ExcelFunction.LINE_SOLID_DOTTED, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("H", iRow), ExcelFunction.getCellName("H", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, num2,
                    fontIsBold: false, fontFormat: ExcelFunction.FORMAT_NUMBER, topLineStyle: ExcelFunction.LINE_SOLID_DOTTED, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);

                // The premium total is written only when it is nonzero, so a report without
                // premium leaves J:K blank. The commission total below is always written, even
                // when it is 0.
                if (royalty != 0)
                {
                    ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("J", iRow), ExcelFunction.getCellName("K", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, royalty,
                        fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: ExcelFunction.LINE_SOLID_DOTTED, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                }
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("L", iRow), ExcelFunction.getCellName("M", iRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, shouxufei,
                    fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: ExcelFunction.LINE_SOLID_DOTTED, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
                iRow++;
                //空行
                ExcelFunction.SetRangeValue(ws, ExcelFunction.getCellName("A", iRow), ExcelFunction.getCellName("N", iRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "",
                    fontIsBold: true, fontFormat: ExcelFunction.FORMAT_STRING, topLineStyle: 0, bottomLineStyle: 0, leftLineStyle: 0, rightLineStyle: 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the hold-code filter combo from the current holdings. It keeps the selection if
        /// possible, reloads the stop-loss list once, and updates the stop-loss tab caption.
        /// </summary>
        private void BindHoldCodeList()
        {
            try
            {
                // When called from a non-UI thread, the method re-runs itself on the UI thread
                // through Invoke and returns. All control access below therefore happens on the UI
                // thread.
                if (this.InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        BindHoldCodeList();
                    }));
                    return;
                }

                // The current selection is saved so it can be restored after the items are
                // replaced.
                string code = "";
                if (this.cmbHoldFilterList.EditValue != null)
                {
                    code = this.cmbHoldFilterList.EditValue.ToString();
                }
                // The change handler is detached while the items are cleared and the selection is
                // restored. This keeps the reload from firing on each intermediate change; one
                // reload runs at the end instead.
                cmbHoldFilterList.EditValueChanged -= new EventHandler(cmbFilterList_SelectedIndexChanged);

                // Distinct contract codes from the hold list. Inserting Other and then All at
                // index 0 gives the order All (0), Other (1), then the codes. CodeFilter depends
                // on this order.
                List<string> jiaoYiSuoList = (from x in GlobalValues.ChiCangDataList select x.code).Distinct().ToList();
                jiaoYiSuoList.Insert(0, BaseLib.GlobalFunctions.getTxtByKey("Common_Other"));
                jiaoYiSuoList.Insert(0, BaseLib.GlobalFunctions.getTxtByKey("Common_All"));
                this.cmbHoldFilterList.Properties.Items.Clear();
                this.cmbHoldFilterList.Properties.Items.AddRange(jiaoYiSuoList);
                // When the saved value counts as empty under IsNull, the combo falls back to All.
                // Otherwise it restores the saved code.
                if (code.IsNull())
                {
                    this.cmbHoldFilterList.SelectedIndex = 0;
                }
                else
                {
                    this.cmbHoldFilterList.EditValue = code;
                }
                cmbHoldFilterList.EditValueChanged += new EventHandler(cmbFilterList_SelectedIndexChanged);

                // The handler is called once directly, after it is reattached, so the stop-loss
                // data reloads exactly once for the rebuilt list. Its arguments are ignored, so
                // passing null is accepted.
                cmbFilterList_SelectedIndexChanged(null, null);

                // The tab caption is the localized stop-loss title plus the count of stop-loss
                // records whose status is TRADE_STATUS_WEICHUFA. Example: two such records show as
                // the title followed by "(2)".
                this.tabPage_yingsun.Text = BaseLib.ZDExtensionMethods.ResourceValue("tab_subMenu_tabPage_yingsun") + string.Format("({0})", (from x in GlobalValues.yingsunsetDataList where x.status == GlobalConstants.TRADE_STATUS_WEICHUFA select x).Count());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Ignores sender and the event arguments. Any change of the hold filter reloads the
        /// stop-loss and take-profit data through GlobalFunctions.
        /// </summary>
        private void cmbFilterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.LoadStopLossProfitDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Decides whether a stop-loss record passes the hold-code combo filter. The result depends
        /// on the combo index, using the order set up in BindHoldCodeList.
        /// </summary>
        private bool CodeFilter(YingSunSetInfo record)
        {
            try
            {
                // A null record never passes.
                if (record == null)
                {
                    return false;
                }
                int index = this.cmbHoldFilterList.SelectedIndex;
                // Index 0 (All) passes every record. So does -1, when nothing is selected.
                if (index < 1)
                {
                    return true;
                }
                // Index 1 (Other) passes a record only when no hold in ChiCangDataList has its
                // contract code. Example: with holds on A and B, a record on C passes and a record
                // on A does not.
                if (index == 1)
                {
                    return (from x in GlobalValues.ChiCangDataList where x.code == record.contractNo select x).Count() == 0;
                }
                // Any higher index is a specific held code, and the record passes only when its
                // contractNo equals the selected text exactly.
                string code = this.cmbHoldFilterList.EditValue.ToString();
                return record.contractNo == code;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the record is excluded from the view.
                GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
