/*
 * Loads contract lists from local text files, picks the fastest usable server in three kinds of
 * server list, and provides assorted trading helpers for the UI. The three contract loaders each
 * skip the header line, parse every non-blank line into a contract object and pass it to a
 * matching add-or-update method; only the domestic futures loader also drops contracts whose last
 * trade day is before the current trade date. The three server pickers keep entries whose speed
 * text carries the "KB/S" suffix that getNetSpeed writes, sort them with SortBySpeed, and select
 * by status priority. The remaining helpers read shared GlobalValues state (order, fill, position
 * and fund lists, package type flags) to decide deletability, sellable option quantity,
 * withdrawable money and maximum order size, or they adjust combo boxes, grids and drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using BaseLib.Bean;
using BaseLib.bean;

#pragma warning disable

namespace BaseLib
{
    public partial class GlobalFunctions
    {

        /// <summary>
        /// 加载本地国内期货合约数据INNER
        /// </summary>
        /// <param name="fileName"></param>
        public static void loadLocalContractDataFuturesInner(string fileName)
        {
            try
            {
                // The start time is taken before the existence check, but the elapsed time is only
                // logged when the file is actually read.
                DateTime time1 = DateTime.Now;

                if (!File.Exists(fileName))
                {
                    return;
                }

                // A null result from getFileContent is treated like a missing file: the method
                // returns without logging a count.
                string[] fileContent = getFileContent(fileName);
                if (fileContent == null)
                {
                    return;
                }

                int nums = 0;
                //由第二行开始读取，所以t为1
                for (int t = 1; t < fileContent.Length; t++)
                {
                    // Each line is trimmed, so lines holding only whitespace count as blank and
                    // are skipped without being logged.
                    string strData = fileContent[t].Trim();
                    if (string.IsNullOrEmpty(strData))
                    {
                        continue;
                    }
                    UseContract tmp = new UseContract();
                    try
                    {
                        // A parse failure is logged but the partly filled object is still checked
                        // for expiry, passed on and counted.
                        tmp.MyReadString(strData);
                    }
                    catch (Exception ex)
                    {
                        logOperation("加载本地国内期货合约数据异常：" + strData);
                    }
                    // The last trade day is compared to the trade date as text, so the order is
                    // only chronological when both use the same fixed-width digit format. An empty
                    // last trade day is never treated as expired.
                    if (!isNull(tmp.FLastTradeDay) && nvl(tmp.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
                    {
                        logOperation("加载本地国内期货合约数据已过期：" + strData);
                        continue;
                    }

                    // The false argument is passed through unchanged to the add-or-update method
                    // for every loaded contract.
                    addOrUpdateContractAndStockInfoByUseContractInner(tmp, false);
                    // nums counts every contract passed on, including those whose parse threw, but
                    // not the blank or expired lines.
                    nums++;
                }
                DateTime time2 = DateTime.Now;
                // Subtracting the two tick-based spans gives the same interval as time2 minus
                // time1.
                TimeSpan ts = new TimeSpan(time2.Ticks).Subtract(new TimeSpan(time1.Ticks));
                logOperation("总共加载本地国内期货合约数据：" + nums + "条");
                logOperation("总共用时：" + ts.TotalSeconds + "秒");
            }
            catch (Exception ex)
            {
                // Any exception outside the per-line parse, such as one from the add-or-update
                // call, stops the whole load; contracts already added stay added and no count is
                // logged.
                logException(ex);
            }
        }


        /// <summary>
        /// 加载本地期货合约数据
        /// </summary>
        /// <param name="fileName"></param>
        public static void loadLocalContractDataFutures(string fileName)
        {
            try
            {
                // Same flow as the domestic loader, but with no expiry check: every non-blank line
                // after the header is passed on.
                DateTime time1 = DateTime.Now;

                if (!File.Exists(fileName))
                {
                    return;
                }

                string[] fileContent = getFileContent(fileName);
                if (fileContent == null)
                {
                    return;
                }
                int nums = 0;
                //由第二行开始读取，所以t为1
                for (int t = 1; t < fileContent.Length; t++)
                {
                    string strData = fileContent[t].Trim();
                    if (string.IsNullOrEmpty(strData))
                    {
                        continue;
                    }
                    UseContract tmp = new UseContract();
                    try
                    {
                        // On a parse error the half-filled contract is still added and counted
                        // below.
                        tmp.MyReadString(strData);
                    }
                    catch (Exception ex)
                    {
                        logOperation("加载本地期货合约数据异常：" + strData);
                    }                    

                    // Contracts go to addOrUpdateContractAndStockInfoByUseContract, not to the
                    // Inner variant used by the domestic loader.
                    addOrUpdateContractAndStockInfoByUseContract(tmp, false);
                    nums++;
                }
                DateTime time2 = DateTime.Now;
                TimeSpan ts = new TimeSpan(time2.Ticks).Subtract(new TimeSpan(time1.Ticks));
                logOperation("总共加载本地期货合约数据：" + nums + "条");
                logOperation("总共用时：" + ts.TotalSeconds + "秒");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 加载本地股票合约数据
        /// </summary>
        /// <param name="fileName"></param>
        public static void loadLocalContractDataStockHK(string fileName)
        {
            try
            {
                // Same flow as the futures loaders, but each line becomes a ContractStockHK and
                // there is no expiry check.
                DateTime time1 = DateTime.Now;

                if (!File.Exists(fileName))
                {
                    return;
                }

                string[] fileContent = getFileContent(fileName);
                if (fileContent == null)
                {
                    return;
                }
                int nums = 0;
                //由第二行开始读取，所以t为1
                for (int t = 1; t < fileContent.Length; t++)
                {
                    string strData = fileContent[t].Trim();
                    if (string.IsNullOrEmpty(strData))
                    {
                        continue;
                    }

                    ContractStockHK tmp = new ContractStockHK();
                    try
                    {
                        // A parse failure is logged with the raw line, and the object is still
                        // passed to the add-or-update call and counted.
                        tmp.MyReadString(strData);
                    }
                    catch (Exception ex)
                    {
                        logOperation("加载本地股票合约数据异常：" + strData);
                    }

                    addOrUpdateContractAndStockInfoByContractStockHK(tmp, false);
                    nums++;
                }
                DateTime time2 = DateTime.Now;
                TimeSpan ts = new TimeSpan(time2.Ticks).Subtract(new TimeSpan(time1.Ticks));
                // The count logged here covers every non-blank data line, parsed or not.
                logOperation("总共加载本地港股合约数据：" + nums + "条");
                logOperation("总共用时：" + ts.TotalSeconds + "秒");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Works on a combo box whose DataSource is a List of ServerInfo; any other source type
        /// makes the cast give null and the method return.
        /// </summary>
        public static void selectOptimalServer(ZDComboBox datagrid)
        {
            try
            {
                if (datagrid == null)
                {
                    return;
                }
                List<ServerInfo> listData = datagrid.DataSource as List<ServerInfo>;

                if (listData == null || listData.Count == 0)
                {
                    return;
                }

                // Only servers whose speed text contains "KB/S" are candidates, which is the
                // suffix getNetSpeed adds to a measured speed; the status texts for the special
                // values -10, -11, -12 and 0 are left out.
                List<ServerInfo> listData2 = new List<ServerInfo>();
                foreach (ServerInfo item in listData)
                {
                    if (ZDExtensionMethods.IsNull(item.netSpeed))
                    {
                        continue;
                    }
                    if (item.netSpeed.IndexOf("KB/S") >= 0)
                    {
                        listData2.Add(item);
                    }
                }

                // SortBySpeed puts the highest netSpeedReal first, so each priority loop below
                // takes the fastest server that has the wanted status.
                listData2.Sort(SortBySpeed);

                //选择优先级1 速度最快且已经认证的
                ServerInfo server = null;
                for (int i = 0; i < listData2.Count; i++)
                {
                    ServerInfo item = listData2[i];
                    // Statuses 0, 1 and 2 share the first priority. With speeds 300 (status 3) and
                    // 200 (status 1), the slower server with status 1 is still chosen.
                    if (item.status == 0 || item.status == 1 || item.status == 2)
                    {
                        server = item;
                        break;
                    }
                }
                //选择优先级2 速度最快但已经过期的
                if (server == null)
                {
                    // Only reached when no candidate has status 0, 1 or 2.
                    for (int i = 0; i < listData2.Count; i++)
                    {
                        ServerInfo item = listData2[i];
                        if (item.status == 3)
                        {
                            server = item;
                            break;
                        }
                    }
                }

                //选择优先级3 速度最快但未授权的
                if (server == null)
                {
                    // Only reached when no candidate has status 0 to 3. A candidate with any other
                    // status value is never selected, and in that case the selection is left
                    // unchanged.
                    for (int i = 0; i < listData2.Count; i++)
                    {
                        ServerInfo item = listData2[i];
                        if (item.status == 4)
                        {
                            server = item;
                            break;
                        }
                    }
                }

                if (server != null)
                {
                    // The match is by reference against the combo box items, so the chosen object
                    // must be one of the items the box itself holds.
                    for (int i = 0; i < datagrid.Items.Count; i++)
                    {
                        if ((datagrid.Items[i] as ServerInfo) == server)
                        {
                            datagrid.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// Grid variant: the DataSource must be a BindingList of ServerInfo. Unlike the combo box
        /// variant there is no null check on netSpeed before IndexOf, so a null speed text ends in
        /// the catch and nothing is selected.
        /// </summary>
        public static void selectOptimalServer(ZDGridBase datagrid)
        {
            try
            {
                if (datagrid == null)
                {
                    return;
                }
                BindingList<ServerInfo> listData = datagrid.DataSource as BindingList<ServerInfo>;

                if (listData == null || listData.Count == 0)
                {
                    return;
                }

                List<ServerInfo> listData2 = new List<ServerInfo>();
                foreach (ServerInfo item in listData)
                {
                    if (item.netSpeed.IndexOf("KB/S") >= 0)
                    {
                        listData2.Add(item);
                    }
                }

                // The sort and the three priority passes are the same as in the combo box variant.
                listData2.Sort(SortBySpeed);

                //选择优先级1 速度最快且已经认证的
                ServerInfo server = null;
                for (int i = 0; i < listData2.Count; i++)
                {
                    ServerInfo item = listData2[i];
                    if (item.status == 0 || item.status == 1 || item.status == 2)
                    {
                        server = item;
                        break;
                    }
                }
                //选择优先级2 速度最快但已经过期的
                if (server == null)
                {
                    for (int i = 0; i < listData2.Count; i++)
                    {
                        ServerInfo item = listData2[i];
                        if (item.status == 3)
                        {
                            server = item;
                            break;
                        }
                    }
                }

                //选择优先级3 速度最快但未授权的
                if (server == null)
                {
                    for (int i = 0; i < listData2.Count; i++)
                    {
                        ServerInfo item = listData2[i];
                        if (item.status == 4)
                        {
                            server = item;
                            break;
                        }
                    }
                }


                if (server != null)
                {
                    // Rows are matched through DataBoundItem by reference; the row found is
                    // selected and then passed to displayDataGridRow with its index.
                    foreach (DataGridViewRow item in datagrid.Rows)
                    {
                        if ((item.DataBoundItem as ServerInfo) == server)
                        {
                            item.Selected = true;
                            GlobalFunctions.displayDataGridRow(datagrid, item.Index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// DevExpress variant: the DataSource must be a BindingList of ServerInfo, and the
        /// candidate filter and priority passes match the other two overloads.
        /// </summary>
        public static void selectOptimalServer(DevExpress.XtraGrid.GridControl datagrid)
        {
            try
            {
                if (datagrid == null)
                {
                    return;
                }
                BindingList<ServerInfo> listData = datagrid.DataSource as BindingList<ServerInfo>;

                if (listData == null || listData.Count == 0)
                {
                    return;
                }

                List<ServerInfo> listData2 = new List<ServerInfo>();
                foreach (ServerInfo item in listData)
                {
                    if (item.netSpeed.IndexOf("KB/S") >= 0)
                    {
                        listData2.Add(item);
                    }
                }

                listData2.Sort(SortBySpeed);

                //选择优先级1 速度最快且已经认证的
                ServerInfo server = null;
                for (int i = 0; i < listData2.Count; i++)
                {
                    ServerInfo item = listData2[i];
                    if (item.status == 0 || item.status == 1 || item.status == 2)
                    {
                        server = item;
                        break;
                    }
                }
                //选择优先级2 速度最快但已经过期的
                if (server == null)
                {
                    for (int i = 0; i < listData2.Count; i++)
                    {
                        ServerInfo item = listData2[i];
                        if (item.status == 3)
                        {
                            server = item;
                            break;
                        }
                    }
                }

                //选择优先级3 速度最快但未授权的
                if (server == null)
                {
                    for (int i = 0; i < listData2.Count; i++)
                    {
                        ServerInfo item = listData2[i];
                        if (item.status == 4)
                        {
                            server = item;
                            break;
                        }
                    }
                }

                if (server != null)
                {
                    // The cast assumes MainView is a GridView; any other view type gives null, the
                    // next line throws, and the catch logs it.
                    DevExpress.XtraGrid.Views.Grid.GridView mainGridView = datagrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                    // The focused row handle is set to the server's position in the data source
                    // list, and TopRowIndex is then set to the same value to scroll that row to
                    // the top.
                    mainGridView.FocusedRowHandle = listData.IndexOf(server);
                    mainGridView.TopRowIndex = mainGridView.FocusedRowHandle;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 按速度排序
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int SortBySpeed(ServerInfo a, ServerInfo b)
        {
            try
            {
                // Null arguments and objects for which Equals is true compare as equal.
                if (a == null || b == null || a.Equals(b))
                {
                    return 0;
                }
                int rst1 = b.netSpeedReal.CompareTo(a.netSpeedReal);
                if (rst1 != 0)
                {
                    return rst1;
                }

                // Two different servers with equal speed return -1 rather than 0, so among equal
                // speeds the result does not depend on a stable order.
                return -1;
            }
            catch
            {
                // If the comparison throws, the pair is treated as a before b.
                return -1;
            }
        }

        /// <summary>
        /// Turns a measured speed into display text. The values -10, -11, -12 and 0 map to
        /// localized status texts, and any other value is formatted by getFormatMoney with the
        /// argument 1 followed by "KB/S". The selectOptimalServer methods rely on that suffix to
        /// tell measured speeds from status texts.
        /// </summary>
        public static string getNetSpeed(decimal speed)
        {
            string strNetSpeed = "";
            try
            {
                if (speed == -10)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_1", null);
                }
                else if (speed == -11)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_2", null);
                }
                else if (speed == -12)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_3", null);
                }
                else if (speed == 0)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_4", null);
                }
                else
                {
                    strNetSpeed = getFormatMoney(speed.ToString(),1) + "KB/S";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // On an exception the empty string is returned, and that text is not picked up by the
            // "KB/S" filter.
            return strNetSpeed;
        }

        /// <summary>
        /// Decides whether a stock entry may be removed. A null stock gives false, and any stock
        /// that is not an outer-futures option outside the KRX exchange gives true without further
        /// checks.
        /// </summary>
        public static bool isDataCanDel(StockInfo stock)
        {
            bool isCanDel = true;
            try
            {
                if (stock == null)
                {
                    isCanDel = false;
                    return isCanDel;
                }

                // Only outer-futures options (product type "O") on an exchange other than KRX are
                // checked against the order, condition order, fill, position and
                // profit/loss-setting lists.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut
                 && stock.productType == "O"
                 && stock.jiaoyisuo != "KRX")
                {
                    //如果在委托里面，不删除
                    BaseLib.Bean.WeiTuoInfo tmp = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.code == stock.code);
                    if (tmp != null)
                    {
                        isCanDel = false;
                    }

                    //如果在条件单里面，不删除
                    ConditionOrderInfo conditiontmp = GlobalValues.conditionDataList.FirstOrDefault(p => p.contractNo == stock.code);
                    if (conditiontmp != null)
                    {
                        isCanDel = false;
                    }


                    //如果在成交里面，不删除
                    ChengJiaoInfo cjtmp = GlobalValues.ChengJiaoDataList.FirstOrDefault(p => p.code == stock.code);
                    if (cjtmp != null)
                    {
                        isCanDel = false;
                    }


                    //如果在持仓里面，不删除
                    ChiCangInfo chicangtmp = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == stock.code);
                    if (chicangtmp != null)
                    {
                        isCanDel = false;
                    }
                    if (GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.contractNo == stock.code) != null)
                    {
                        isCanDel = false;
                    }
                }

                // If a list lookup throws, the catch logs it and the value reached so far is
                // returned, which is still true when no earlier list matched.
                return isCanDel;
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
            return isCanDel;
        }

        /// <summary>
        /// 买一卖一快捷键
        /// </summary>
        /// <param name="type"></param>
        /// <param name="datagrid"></param>
        public static void ChangeSelectedStockInfoByType(string type, DataGridView datagrid)
        {
            // Moves the selection one row with wrap-around. Type "1" moves up and type "2" moves
            // down; any other type only re-syncs the current cell and display to the selected row.
            try
            {
                if (datagrid == null || datagrid.Rows.Count == 0
                    || datagrid.SelectedRows == null || datagrid.SelectedRows.Count == 0)
                {
                    return;
                }
                // Only the first selected row is used as the starting point.
                int curIndex = datagrid.SelectedRows[0].Index;
                if (type == "1")
                {
                    if (curIndex > 0)
                    {
                        datagrid.Rows[curIndex - 1].Selected = true;
                    }
                    else
                    {
                        // Moving up from the first row wraps to the last. With 5 rows and row 0
                        // selected, row 4 becomes selected.
                        datagrid.Rows[datagrid.Rows.Count - 1].Selected = true;
                    }
                }
                else if (type == "2")
                {
                    if (curIndex < datagrid.Rows.Count - 1)
                    {
                        datagrid.Rows[curIndex + 1].Selected = true;
                    }
                    else
                    {
                        // Moving down from the last row wraps to row 0.
                        datagrid.Rows[0].Selected = true;
                    }
                }

                // Setting CurrentCell to the first cell of the newly selected row and then calling
                // displayDataGridRow keeps the grid focus and the visible area on the row that
                // moved.
                datagrid.CurrentCell = datagrid.SelectedRows[0].Cells[0];
                displayDataGridRow(datagrid, datagrid.SelectedRows[0].Index);
            }
            catch (Exception ex)
            {
                logException(ex);
            }


        }

        
        /// <summary>
        /// Marks the control for repainting; with redrawChildFlag true, the Invalidate(bool) call
        /// also invalidates its child controls.
        /// </summary>
        public static void redrawControl(Control control, bool redrawChildFlag = true)
        {
            try
            {
                control.Invalidate(redrawChildFlag);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// 绘制一个圆角textbox
        /// </summary>
        /// <param name="borderColor"></param>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="arc"></param>
        /// <param name="penWidth"></param>
        public static void DrawRoundTextBox(System.Drawing.Color borderColor, System.Drawing.Graphics g,
            System.Drawing.Rectangle rect, int arc, float penWidth)
        {
            try
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The rectangle is shrunk by 2 pixels in width and height before the path is
                // built, so the right and bottom strokes are drawn inside the given area.
                System.Drawing.Rectangle rect1 = new System.Drawing.Rectangle(rect.X,
                    rect.Y, rect.Width - 2, rect.Height - 2);
                System.Drawing.Brush brush = new SolidBrush(borderColor);

                // The corner radius arc is passed to GetRoundRectangle; if that method fails and
                // returns null, DrawPath throws and the catch logs it.
                System.Drawing.Drawing2D.GraphicsPath path = GetRoundRectangle(rect1, arc);
                g.DrawPath(new System.Drawing.Pen(brush, penWidth), path);
                brush.Dispose();

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Builds a closed rounded rectangle outline clockwise from the top-left, alternating a
        /// straight edge with a quarter-circle corner. Each corner arc sits in a square of side l =
        /// 2r. For a rectangle at (0,0) sized 100x30 with r = 5, the top edge runs from (5,0) to
        /// (95,0) and the top-right arc uses the square (90,0,10,10) from 270 degrees sweeping 90.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath GetRoundRectangle(System.Drawing.RectangleF rectangle, int r)
        {
            try
            {
                int l = 2 * r;
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                gp.AddLine(new System.Drawing.PointF(rectangle.X + r, rectangle.Y), new System.Drawing.PointF(rectangle.Right - r, rectangle.Y));
                gp.AddArc(new System.Drawing.RectangleF(rectangle.Right - l, rectangle.Y, l, l), 270, 90);
                gp.AddLine(new System.Drawing.PointF(rectangle.Right, rectangle.Y + r), new System.Drawing.PointF(rectangle.Right, rectangle.Bottom - r));
                // Bottom-right corner: starts at 0 degrees (right side) and sweeps 90 degrees down
                // to the bottom edge.
                gp.AddArc(new System.Drawing.RectangleF(rectangle.Right - l, rectangle.Bottom - l, l, l), 0, 90);
                gp.AddLine(new System.Drawing.PointF(rectangle.Right - r, rectangle.Bottom), new System.Drawing.PointF(rectangle.X + r, rectangle.Bottom));
                // Bottom-left corner: starts at 90 degrees (bottom) and sweeps to 180 degrees
                // (left side).
                gp.AddArc(new System.Drawing.RectangleF(rectangle.X, rectangle.Bottom - l, l, l), 90, 90);
                gp.AddLine(new System.Drawing.PointF(rectangle.X, rectangle.Bottom - r), new System.Drawing.PointF(rectangle.X, rectangle.Y + r));
                // Top-left corner: the arc from 180 to 270 degrees ends where the top edge began,
                // which closes the outline.
                gp.AddArc(new System.Drawing.RectangleF(rectangle.X, rectangle.Y, l, l), 180, 90);
                return gp;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据stockinfo生成kline
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static KLineInfo generateKLineInfoByStockInfo(StockInfo stockInfo)
        {
            // Builds a daily K-line request from a stock: market, exchange and commodity are
            // copied as they are.
            try
            {
                if (stockInfo == null)
                {
                    return null;
                }
                KLineInfo rst = new KLineInfo();
                rst.MarketType = stockInfo.MarketType;
                rst.exChangeNo = stockInfo.jiaoyisuo;
                rst.commodityNo = stockInfo.commodityNo;
                // The contract number is the code with the commodity number removed. For code
                // "CL2412" and commodity "CL", contactNo becomes "2412"; Replace removes every
                // occurrence, not only a leading one.
                rst.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                rst.klineType = CommonClassLib.MarketConst.DAY;
                return rst;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 更新最低最高价
        /// </summary>
        /// <param name="price"></param>
        /// <param name="minPrice"></param>
        /// <param name="maxPrice"></param>
        public static void updateMaxMinPriceByPrice(decimal price, ref decimal minPrice, ref decimal maxPrice)
        {
            // Widens the running range to include price. The caller seeds minPrice and maxPrice;
            // for example with min 10, max 12 and price 9, min becomes 9 and max stays 12. Seeding
            // both with the first price keeps the range correct.
            try
            {
                if (price < minPrice)
                {
                    minPrice = price;
                }
                if (price > maxPrice)
                {
                    maxPrice = price;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 返回形如#008FE3的颜色
        /// </summary>
        /// <param name="htmlColor"></param>
        /// <param name="defaultColor"></param>
        /// <returns></returns>
        public static System.Drawing.Color getHtmlColor(string htmlColor, System.Drawing.Color defaultColor)
        {
            try
            {
                // FromHtml accepts forms such as "#008FE3". If it throws, the error is logged and
                // the caller's defaultColor is returned.
                return System.Drawing.ColorTranslator.FromHtml(htmlColor);
            }
            catch (Exception ex)
            {
                logException(ex);
                return defaultColor;
            }
        }

        /// <summary>
        /// Same conversion as getHtmlColor, but the fallback is always the configured system
        /// default back color instead of a caller-supplied color.
        /// </summary>
        public static Color GetHtmlColor(string htmlColor)
        {
            try
            {
                return System.Drawing.ColorTranslator.FromHtml(htmlColor);

            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return GlobalValues.SystemColorConfig.DefaultBackColor;
        }

        /// <summary>
        /// 检查是否可以卖出期权
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="orderQty"></param>
        /// <returns></returns>
        public static bool checkSellOption(StockInfo stock, string orderQty)
        {
            // flag stays false unless the checks reach the end. A null stock or any other
            // exception is logged and makes the result false.
            bool flag = false;
            try
            {
                // The checks only run when selling options is not generally allowed and the
                // product type is "O" or "期权"; in every other case the result is true.
                if (!GlobalValues.canSellOptionFlag)
                {
                    if (stock.productType.Equals("O")
                        || stock.productType.Equals("期权"))
                    {
                        int contractHoldNumber = 0;
                        int useableHoldNumber = 0;
                        // Fills the usable and total held quantities of the contract through the
                        // out parameters.
                        calContractHoldNumberFutures(stock.jiaoyisuo, stock.code, out useableHoldNumber, out contractHoldNumber);
                        int paiDuiNumber = 0;
                        int paiDuiCanTransNumber = 0;
                        // Fills the queued (not yet cleared) quantity and its transferable part
                        // through the out parameters.
                        calContractPaiDuiNumberFutures(stock.jiaoyisuo, stock.code,
                            out paiDuiCanTransNumber,
                            out paiDuiNumber);

                        //排队未清当中还包含已清求的
                        int alreadyQingQiuTransNumber = 0;
                        // Local sell orders for this code whose status is TRADE_STATUS_YIQINGQIU
                        // are added to the queued quantity, so a sell waiting in that state also
                        // reserves holdings.
                        foreach (var item in GlobalValues.weituoDataDicLocal)
                        {
                            if (item.Value.code == stock.code
                                && item.Value.buySale == GlobalConstants.TRADE_BUYSALE_SALE
                                && item.Value.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                alreadyQingQiuTransNumber += PaseInt(item.Value.tradeNumber);
                            }
                        }
                        paiDuiNumber += alreadyQingQiuTransNumber;

                        // With no usable holding, any option sell is refused.
                        if (useableHoldNumber == 0)
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100806", null));
                            return false;
                        }
                        else if (paiDuiNumber == 0 && useableHoldNumber < PaseInt(orderQty))
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100807", null));
                            return false;
                        }
                        else if (paiDuiNumber != 0 && useableHoldNumber < PaseInt(orderQty) + paiDuiNumber)
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100808", null));
                            return false;
                        }
                    }
                }

                flag = true;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return flag;
        }


        /// <summary>
        /// 加载【五档报价】标签的多语言化
        /// </summary>
        public static void loadFiveTenLabelResource()
        {
            try
            {
                // Adds the localized labels for the quote levels under the keys buy1 to buy10 and
                // sale1 to sale10.
                for (int i = 1; i <= 10; i++)
                {
                    //买一->卖一
                    GlobalValues.dicFiveTenLabelValueData.TryAdd("buy" + i, getTxtByKey("Common_comboBox_BuyFivePrice_Name_" + i, null));
                    GlobalValues.dicFiveTenLabelValueData.TryAdd("sale" + i, getTxtByKey("Common_comboBox_SaleFivePrice_Name_" + i, null));
                }
                // TryAdd leaves an existing key untouched, so calling this again, for example
                // after a language change, does not replace labels already stored.
                GlobalValues.dicFiveTenLabelValueData.TryAdd("buy", getTxtByKey("Common_comboBox_direct_Buy", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("sale", getTxtByKey("Common_comboBox_direct_Sale", null));

                GlobalValues.dicFiveTenLabelValueData.TryAdd("LastPrice", getTxtByKey("Common_FiveTen_LastPrice", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("UpDown", getTxtByKey("Common_FiveTen_UpDown", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("UpDownPercent", getTxtByKey("Common_FiveTen_UpDownPercent", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("OldClose", getTxtByKey("Common_FiveTen_OldClose", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("OldSettle", getTxtByKey("Common_FiveTen_OldSettle", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Open", getTxtByKey("Common_FiveTen_Open", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("High", getTxtByKey("Common_FiveTen_High", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Low", getTxtByKey("Common_FiveTen_Low", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("FiveTenTitle", getTxtByKey("Common_FiveTen_Title", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Time", getTxtByKey("Common_FiveTen_Time", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Price", getTxtByKey("Common_FiveTen_Price", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Type", getTxtByKey("Common_FiveTen_Type", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("VolFutures", getTxtByKey("Common_FiveTen_VolFutures", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("VolStock", getTxtByKey("Common_FiveTen_VolStock", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("BuyBroker", getTxtByKey("Common_FiveTen_BuyBroker", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("SaleBroker", getTxtByKey("Common_FiveTen_SaleBroker", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("LastTradeDate", getTxtByKey("ZDOption_LastTradeDate_MultiLevel", null));


            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }



        /// <summary>
        /// 获取港股可取
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public static decimal getCanTransferMoneyStockHK(BaseLib.Bean.ZiJinInfo tmp)
        {
            // Withdrawable Hong Kong stock cash. A null fund record gives 0, and package type "1"
            // uses the FCanCashOut field directly.
            try
            {
                if (tmp == null)
                {
                    return 0;
                }

                decimal str = 0;
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    str = PaseDecimal(tmp.FCanCashOut);
                }
                else
                {
                    // For other package types, only negative T1, T2, T3 and TN amounts are
                    // subtracted from today's usable money; positive ones are ignored. With
                    // todayCanUse 1000, T1 -200, T2 50, T3 -30 and TN 0, the result is 1000 - 230
                    // = 770.
                    decimal dtmp = 0;
                    if (PaseDecimal(tmp.T1) < 0)
                    {
                        dtmp += PaseDecimal(tmp.T1);
                    }
                    if (PaseDecimal(tmp.T2) < 0)
                    {
                        dtmp += PaseDecimal(tmp.T2);
                    }
                    if (PaseDecimal(tmp.T3) < 0)
                    {
                        dtmp += PaseDecimal(tmp.T3);
                    }
                    if (PaseDecimal(tmp.TN) < 0)
                    {
                        dtmp += PaseDecimal(tmp.TN);
                    }
                    str = PaseDecimal(tmp.todayCanUse) + dtmp;
                }
                return str;
            }
            catch (Exception ex)
            {
            	logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 获取国内期货可取
        /// </summary>
        /// <param name="zijin"></param>
        /// <returns></returns>
        public static decimal getCanTransferMoneyFutures(BaseLib.Bean.ZiJinInfo zijin)
        {
            // Withdrawable domestic futures money. Floating profit is unaccountProfit plus
            // unexpiredProfit, and frozen money is promiseMoney plus freezenMoney.
            try
            {
                if (zijin == null)
                {
                    return 0;
                }
                decimal str = 0;

                decimal unaccountProfit = PaseDecimal(zijin.unaccountProfit) +
                                        PaseDecimal(zijin.unexpiredProfit); //目前总浮动盈亏
                decimal promiseMoney = PaseDecimal(zijin.promiseMoney) + PaseDecimal(zijin.freezenMoney);//  目前冻结资金

                // Only the floating profit above the frozen money is held back. With profit 600,
                // frozen 400 and todayCanUse 2000, the result is 2000 - 200 = 1800; with profit
                // 300 and frozen 400, it is 2000.
                if (unaccountProfit >= promiseMoney)
                {
                    str = PaseDecimal(zijin.todayCanUse) - (unaccountProfit - promiseMoney);
                }
                else
                {
                    str = PaseDecimal(zijin.todayCanUse);  //如果得等于负数话还是显示现有的可用 否则显示的数值会超出现有的可用钱 为负数
                }
                return str;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }
        }

        public static void showHideOptionButton(ZDButton button)
        {
            try
            {
                // The button is shown exactly when CanUseFuturesOutFlag is set.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    button.Visible = true;
                }
                else
                {
                    button.Visible = false;
                }
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
        }

        /// <summary>
        /// tabcontrol头部宽度
        /// </summary>
        /// <param name="tabControl"></param>
        /// <returns></returns>
        public static int getTabControlHeadWidth(TabControl tabControl)
        {
            // Adds up the widths of the tab header rectangles from GetTabRect; a control with no
            // tab pages gives 0.
            try
            {
                int rst = 0;
                for (int i = 0; i < tabControl.TabPages.Count; i++)
                {
                    rst += tabControl.GetTabRect(i).Width;
                }
                return rst;
            }
            catch (Exception ex)
            {
            	logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 港股设置可卖
        /// 设置港股交易委托方式的下拉框
        /// -港股卖单和现价单
        /// </summary>
        /// <param name="comboboxOrderType"></param>
        public static void setOrderTypeStockHK(ZDComboBoxBack comboboxOrderType)
        {
            // Trims the order type list for the Hong Kong package types, and only when at least
            // six items are present; other package types keep the full list.
            try
            {
                //限价单 市价单
                if (GlobalValues.PackageTypeStockHK == "2")
                {
                    BindingList<ComboboxInfo> tmpItems = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                    // Package "2" removes indexes 5, 4, 3 and 2, keeping the first two items and
                    // any beyond the sixth.
                    if (tmpItems.Count >= 6)
                    {
                        // Removing from the highest index down keeps the lower indexes valid while
                        // deleting.
                        tmpItems.RemoveAt(5);
                        tmpItems.RemoveAt(4);
                        tmpItems.RemoveAt(3);
                        tmpItems.RemoveAt(2);
                    }
                    // The same list object is assigned back to DataSource so the combo box binds
                    // to the trimmed list again.
                    comboboxOrderType.DataSource = tmpItems;
                }
                else if (GlobalValues.PackageTypeStockHK == "1")
                {
                    BindingList<ComboboxInfo> tmpItems = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                    if (tmpItems.Count >= 6)
                    {
                        // Package "1" removes indexes 5, 3, 1 and 0, again highest first, so of
                        // the first six only the items at the original indexes 2 and 4 remain.
                        tmpItems.RemoveAt(5);
                        tmpItems.RemoveAt(3);
                        tmpItems.RemoveAt(1);
                        tmpItems.RemoveAt(0);
                    }
                    comboboxOrderType.DataSource = tmpItems;
                }
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
        }

        /// <summary>
        /// 默认选择  港股-增强限价订单(ELO)
        /// </summary>
        /// <param name="comboboxOrderType"></param>
        public static void setOrderTypeDefaultSelectedStockHK(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                //港股默认值 增强限价订单(ELO)
                BindingList<ComboboxInfo> tmpItems = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                // Selects the item whose value is "7"; if it is absent, the first item is
                // selected. A null or empty list leaves the selection unchanged.
                if (tmpItems != null && tmpItems.Count > 0)
                {
                    bool found = false;
                    for (int i = 0; i < tmpItems.Count; i++)
                    {
                        if (tmpItems[i].value == "7")
                        {
                            comboboxOrderType.SelectedIndex = i;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        comboboxOrderType.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
        }


        /// <summary>
        /// 设置港股交易委托方式的默认选中值
        /// -港股通下单 增强限价订单(ELO)
        /// </summary>
        /// <param name="comboboxOrderType"></param>
        public static void setOrderTypeDefaultSelectedStockCN(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                // Index 0 is selected first so the box still has a selection when no item has
                // value "7"; an item with value "7" then replaces it.
                comboboxOrderType.SelectedIndex = 0;
                foreach (ComboboxInfo item in comboboxOrderType.Items)
                {
                    if (item.value == "7")
                    {
                        comboboxOrderType.SelectedItem = item;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
        }

        /// <summary>
        /// Same search as the Hong Kong default, but it looks for value "1" and falls back to index
        /// 0.
        /// </summary>
        public static void setOrderTypeDefaultSelectedStockAM(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                BindingList<ComboboxInfo> tmpItems = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                if (tmpItems != null && tmpItems.Count > 0)
                {
                    bool found = false;
                    for (int i = 0; i < tmpItems.Count; i++)
                    {
                        if (tmpItems[i].value == "1")
                        {
                            comboboxOrderType.SelectedIndex = i;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        comboboxOrderType.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
        }

        /// <summary>
        /// 设置韩股交易委托方式的默认选中值
        /// -韩股下单 限价单
        /// </summary>
        /// <param name="comboboxOrderType"></param>
        public static void setOrderTypeDefaultSelectedStockKRX(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                // Selects the item with value "1", or index 0 when there is none; a null or empty
                // list is left unchanged.
                BindingList<ComboboxInfo> tmpItems = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                if (tmpItems != null && tmpItems.Count > 0)
                {
                    bool found = false;
                    for (int i = 0; i < tmpItems.Count; i++)
                    {
                        if (tmpItems[i].value == "1")
                        {
                            comboboxOrderType.SelectedIndex = i;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        comboboxOrderType.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
        }

        /// <summary>
        /// 计算证券下单最大数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static long calMaxOrderQuantityStock(StockInfo stock, BuySellDirection buySale, string price, string vol, string orderType)
        {
            long returnNumber = 0;
            try
            {
                // Passes everything on to calMaxOrderQuantityStockN; the price, vol and orderType
                // arguments are not used on that path.
                return calMaxOrderQuantityStockN(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
            return returnNumber;
        }

        /// <summary>
        /// 计算证券下单最大数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static long calMaxOrderQuantityStockN(StockInfo stock, BuySellDirection buySale,
            string price, string vol, string orderType)
        {
            long returnNumber = 0;
            try
            {
                if (stock != null)
                {
                    // Without a fund record for the stock the maximum is 0.
                    BaseLib.Bean.ZiJinInfo zijin = getZiJinInfoByStockInfo(stock);
                    if (zijin == null)
                    {
                        return returnNumber;
                    }

                    var lastPrice = stock.GetMarketPrice(MarketPriceType.Last);

                    decimal lastPriceReal = 0;
                    long canTransNumber = 0;

                    // The last price is converted with the fund record's currency rate before it
                    // divides the cash.
                    lastPriceReal = transferMoneyToBase(lastPrice.ToString(), zijin.currencyRate);
                    // Cash comes from the Hong Kong fund entry of the base account. If no entry
                    // matches, reading cashable throws, the catch logs it and 0 is returned.
                    var cashable = BaseLib.GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo).cashable;
                    if (buySale == BuySellDirection.Buy)
                    {
                        // The zero check is on the unconverted last price; a price of 0 gives 0
                        // rather than a division.
                        if (lastPrice == 0)
                        {
                            return returnNumber;
                        }
                        //港股可用资金现金
                        canTransNumber = (long)(ZDExtensionMethods.Decimal(cashable) / lastPriceReal);
                        if (canTransNumber < 0)
                        {
                            return returnNumber;
                        }
                        returnNumber = canTransNumber;
                    }
                    else
                    {
                        // For a sell, the maximum is the tradable quantity of an existing long
                        // holding; no holding, or a holding in another direction, gives 0.
                        BaseLib.Bean.HoldInfoDispStockHK tmpHold = getHoldInfoStock(stock);
                        if (tmpHold != null)
                        {
                            if (tmpHold.Direction == BuySellDirection.Buy)
                            {
                                returnNumber = PaseLong(tmpHold.FCanTradeVol);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return returnNumber;
        }

        /// <summary>
        /// 汇总各证券市场挂单占用资金
        /// </summary>
        /// <returns></returns>
        public static decimal getGuaDanMortgageMoneyStockAll()
        {
            // Adds the pending-order margin of the HK, AM, KRX and SGQ markets in this order; if
            // one call throws, the sum of the markets already added is returned.
            decimal num = 0;
            try
            {
                num += getGuaDanMortgageMoneyStockHK();
                num += getGuaDanMortgageMoneyStockAM();
                num += getGuaDanMortgageMoneyStockKRX();
                num += getGuaDanMortgageMoneyStockSGQ();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return num;
        }

    }
}
