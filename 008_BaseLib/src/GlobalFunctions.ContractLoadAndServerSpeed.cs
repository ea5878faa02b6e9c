/*
 * Helpers for a trading client that convert contract codes between an upstream form and a form
 * with an exchange prefix, and load contract records from local text files. They also choose a
 * server by measured speed and turn speed values into display text. selectOptimalServer keeps only
 * servers whose netSpeed contains "KB/S", the suffix getNetSpeed puts on a measured speed, and
 * sorts them with SortBySpeed. The rest are smaller helpers for the UI, for transferable funds and
 * for order-type combo boxes, most of which read GlobalValues. Failures are generally caught and
 * turned into a fallback such as an empty string, zero, null or no change, usually after
 * logException.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using CommonClassLib;
using System;
using System.Linq;
using System.Security.Cryptography;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// A null code, or any code containing "SP", gives an empty string. Any other non-empty
        /// result begins with the prefix from getInnerContractPreCode(exchangeNo). Codes with "-C-"
        /// or "-P-" take the option branch and all others take the futures branch. Any exception,
        /// such as a Substring reaching past the end of a short code, also gives an empty string.
        /// </summary>
        public static String changeInnerContractNoFromUpToZd(string upContractNo, string exchangeNo, string tradeMonth)
        {
            try
            {
                string contractWithoutCode = "";
                string zdContractPrefix = "";
                zdContractPrefix = getInnerContractPreCode(exchangeNo);
                if (!isNull(upContractNo) && upContractNo.IndexOf("SP") < 0)
                {
                    int tempIndex = -1;
                    // The first "-C-" wins, and "-P-" is searched only when no "-C-" exists.
                    tempIndex = upContractNo.IndexOf("-C-");
                    if (tempIndex < 0)
                    {
                        tempIndex = upContractNo.IndexOf("-P-");
                    }
                    if (tempIndex >= 0)
                    {
                        // j points four characters before the dash, and whether that character is
                        // a digit decides which of two layouts is built. When the dash sits fewer
                        // than four characters in, j is negative and k stays empty.
                        int j = tempIndex - 4;
                        string k = "";
                        if (j >= 0)
                        {
                            k = upContractNo.Substring(j, 1);
                        }
                        if (IsInteger(k))
                        {
                            // Digit layout: keeps everything before j, then appends "_", the C or
                            // P letter right after the first dash, "_", the digit at j, "_ " with
                            // its trailing space, and the single character right after "-C-" or
                            // "-P-".
                            string tempContractNoWithoutSuffix = upContractNo.Substring(0, j);
                            contractWithoutCode = zdContractPrefix + tempContractNoWithoutSuffix;
                            contractWithoutCode += "_";
                            contractWithoutCode += upContractNo.Substring(tempIndex + 1, 1);
                            contractWithoutCode += "_";
                            contractWithoutCode += upContractNo.Substring(j, 1);
                            contractWithoutCode += "_ ";
                            contractWithoutCode += upContractNo.Substring(tempIndex + 3, 1);
                        }
                        else
                        {
                            // Other layout: keeps everything before the three characters ahead of
                            // the dash, then appends "_", the C or P letter and "_".
                            string tempContractNoWithoutSuffix = upContractNo.Substring(0, tempIndex - 3);
                            contractWithoutCode = zdContractPrefix + tempContractNoWithoutSuffix;
                            contractWithoutCode += "_";
                            contractWithoutCode += upContractNo.Substring(tempIndex + 1, 1);
                            contractWithoutCode += "_";
                            // Writes "2" when PaseInt of the character at tempIndex - 4 is below
                            // 3, otherwise "1". That character is the same one at j that failed
                            // IsInteger above.
                            if (PaseInt(upContractNo.Substring(tempIndex - 4, 1)) < 3)
                            {
                                contractWithoutCode += "2";
                            }
                            else
                            {
                                contractWithoutCode += "1";
                            }
                            // Then come the three characters just before the dash, a space, and
                            // four characters starting right after the second dash. A shorter tail
                            // makes Substring throw, and the method returns an empty string.
                            contractWithoutCode += upContractNo.Substring(tempIndex - 3, 3);
                            contractWithoutCode += " ";
                            contractWithoutCode += upContractNo.Substring(tempIndex + 3, 4);
                        }
                    }
                    else
                    {
                        // Futures codes with a digit four places from the end are already in full
                        // form and only receive the prefix, so "ABC2105" becomes prefix +
                        // "ABC2105".
                        int j = upContractNo.Length - 4;
                        string k = "";
                        if (j >= 0)
                        {
                            k = upContractNo.Substring(j, 1);
                        }
                        if (IsInteger(k))
                        {
                            contractWithoutCode = zdContractPrefix + upContractNo;
                        }
                        else
                        {
                            // Otherwise the last three characters are kept and one year digit is
                            // put before them. Example: "ABC105" with tradeMonth "202105" gives
                            // year text "2021", its third character "2", and the result prefix +
                            // "ABC" + "2" + "105". Without a tradeMonth of at least four
                            // characters, the current year supplies the digit.
                            string tempContractNoWithoutSuffix = upContractNo.Substring(0, upContractNo.Length - 3);
                            contractWithoutCode = zdContractPrefix + tempContractNoWithoutSuffix;
                            string tradeMonthTemp = DateTime.Now.Year.ToString();
                            if (nvl(tradeMonth).Length >= 4)
                            {
                                tradeMonthTemp = tradeMonth.Substring(0, 4);
                            }
                            string year = tradeMonthTemp.Substring(2, 1);
                            contractWithoutCode = contractWithoutCode + year + upContractNo.Substring(upContractNo.Length - 3, 3);
                        }
                    }
                }
                return contractWithoutCode;
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Deletes every occurrence of the exchange prefix from the code. For "CZCE" it also drops
        /// the fourth character from the end. Any exception gives an empty string.
        /// </summary>
        public static String changeInnerContractNoFromZdToUp(string zdContractNo, string exchangeNo)
        {
            try
            {
                string contractWithoutCode = zdContractNo;
                string zdContractPrefix = "";
                zdContractPrefix = getInnerContractPreCode(exchangeNo);
                contractWithoutCode = contractWithoutCode.Replace(zdContractPrefix, "");
                //白天夜盘郑商所合约代码添加"_"之后，需要重新处理
                if(exchangeNo == "CZCE")
                {
                    // Example: "ABC2105" becomes "ABC" + "105" = "ABC105". A code shorter than
                    // four characters after the Replace makes Substring throw, and the method
                    // returns an empty string.
                    contractWithoutCode = contractWithoutCode.Substring(0, contractWithoutCode.Length - 4) + contractWithoutCode.Substring(contractWithoutCode.Length - 3);
                }
                return contractWithoutCode;
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reads one UseContract per non-blank line of a local file. A line that fails MyReadString
        /// is logged, but its partly filled object still goes on to the expiry test and may be
        /// stored. Unexpired contracts go to addOrUpdateContractAndStockInfoByUseContractInner with
        /// false. A missing file or null content returns without logging. At the end the stored
        /// count and elapsed seconds are logged.
        /// </summary>
        public static void loadLocalContractDataFuturesInner(String fileName)
        {
            try
            {
                System.DateTime dateTimeBegin = System.DateTime.Now;
                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }
                string[] fileStr = getFileContent(fileName);
                if (fileStr == null)
                {
                    return;
                }
                int successCount = 0;
                // The loop starts at index 1, so the first line of the file is never read as a
                // contract.
                for (int i = 1; i < fileStr.Length; i++)
                {
                    string temp = fileStr[i].Trim();
                    if (!string.IsNullOrEmpty(temp))
                    {
                        CommonClassLib.UseContract useContract = new CommonClassLib.UseContract();
                        try
                        {
                            useContract.MyReadString(temp);
                        }
                        catch (Exception)
                        {
                            logOperation("加载本地国内期货合约数据异常：" + temp);
                        }
                        // This is a string comparison, which follows date order for date strings
                        // of equal length made only of digits. An empty FLastTradeDay never counts
                        // as expired. A contract whose last trade day sorts before
                        // GlobalValues.TradeDateTime.tradeDate is logged and skipped.
                        if (isNull(useContract.FLastTradeDay) == false && nvl(useContract.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
                        {
                            logOperation("加载本地国内期货合约数据已过期：" + temp);
                        }
                        else
                        {
                            addOrUpdateContractAndStockInfoByUseContractInner(useContract, false);
                            // successCount counts stored contracts only, so expired lines are not
                            // included.
                            successCount++;
                        }
                    }
                }
                System.DateTime dateTimeEnd = System.DateTime.Now;
                System.TimeSpan totalDateSpan = new System.TimeSpan(dateTimeEnd.Ticks).Subtract(new System.TimeSpan(dateTimeBegin.Ticks));
                logOperation("总共加载本地国内期货合约数据：" + successCount + "条");
                logOperation("总共用时：" + totalDateSpan.TotalSeconds + "秒");
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Same file walk as loadLocalContractDataFuturesInner, but with no expiry test. Every
        /// non-blank line after the first goes to addOrUpdateContractAndStockInfoByUseContract and
        /// counts toward successCount, including lines whose parse failed.
        /// </summary>
        public static void loadLocalContractDataFutures(String fileName)
        {
            try
            {
                System.DateTime dateTimeBegin = System.DateTime.Now;
                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }
                string[] fileStr = getFileContent(fileName);
                if (fileStr == null)
                {
                    return;
                }
                int successCount = 0;
                for (int i = 1; i < fileStr.Length; i++)
                {
                    string temp = fileStr[i].Trim();
                    if (!string.IsNullOrEmpty(temp))
                    {
                        CommonClassLib.UseContract useContract = new CommonClassLib.UseContract();
                        try
                        {
                            useContract.MyReadString(temp);
                        }
                        catch (Exception)
                        {
                            logOperation("加载本地期货合约数据异常：" + temp);
                        }
                        addOrUpdateContractAndStockInfoByUseContract(useContract, false);
                        successCount++;
                    }
                }
                System.DateTime dateTimeEnd = System.DateTime.Now;
                System.TimeSpan totalDateSpan = new System.TimeSpan(dateTimeEnd.Ticks).Subtract(new System.TimeSpan(dateTimeBegin.Ticks));
                logOperation("总共加载本地期货合约数据：" + successCount + "条");
                logOperation("总共用时：" + totalDateSpan.TotalSeconds + "秒");
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Same file walk for ContractStockHK records, which are stored through
        /// addOrUpdateContractAndStockInfoByContractStockHK. Parse failures are logged, and those
        /// records are still stored and counted.
        /// </summary>
        public static void loadLocalContractDataStockHK(String fileName)
        {
            try
            {
                System.DateTime dateTimeBegin = System.DateTime.Now;
                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }
                string[] fileStr = getFileContent(fileName);
                if (fileStr == null)
                {
                    return;
                }
                int successCount = 0;
                for (int i = 1; i < fileStr.Length; i++)
                {
                    string temp = fileStr[i].Trim();
                    if (!string.IsNullOrEmpty(temp))
                    {
                        CommonClassLib.ContractStockHK contractStockHK = new CommonClassLib.ContractStockHK();
                        try
                        {
                            contractStockHK.MyReadString(temp);
                        }
                        catch (Exception)
                        {
                            logOperation("加载本地股票合约数据异常：" + temp);
                        }
                        addOrUpdateContractAndStockInfoByContractStockHK(contractStockHK, false);
                        successCount++;
                    }
                }
                System.DateTime dateTimeEnd = System.DateTime.Now;
                System.TimeSpan totalDateSpan = new System.TimeSpan(dateTimeEnd.Ticks).Subtract(new System.TimeSpan(dateTimeBegin.Ticks));
                logOperation("总共加载本地港股合约数据：" + successCount + "条");
                logOperation("总共用时：" + totalDateSpan.TotalSeconds + "秒");
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Chooses a server from the List&lt;ServerInfo&gt; bound to the combo box and selects it.
        /// Only entries whose netSpeed contains "KB/S" are candidates. Nothing changes when the
        /// data source is another type, the list is empty or no candidate qualifies.
        /// </summary>
        public static void selectOptimalServer(ZDComboBox datagrid)
        {
            try
            {
                if (datagrid == null)
                {
                    return;
                }
                List<ServerInfo> serverList = datagrid.DataSource as List<ServerInfo>;
                if (serverList == null || serverList.Count == 0)
                {
                    return;
                }
                List<ServerInfo> serverKBList = new List<ServerInfo>();
                foreach (ServerInfo temp in serverList)
                {
                    // Entries with a null netSpeed are skipped here before IndexOf is called.
                    if (!temp.netSpeed.IsNull() && temp.netSpeed.IndexOf("KB/S") >= 0)
                    {
                        serverKBList.Add(temp);
                    }
                }
                // SortBySpeed puts the highest netSpeedReal first.
                serverKBList.Sort(new Comparison<ServerInfo>(SortBySpeed));
                ServerInfo optServer = null;
                // Status 0, 1 or 2 ranks above 3, and 3 ranks above 4. Because the list is already
                // sorted, the fastest server in a tier wins. Example: a server at 300 with status
                // 3 and one at 120 with status 1 give the 120 one.
                for (int i = 0; i < serverKBList.Count; i++)
                {
                    ServerInfo temp = serverKBList[i];
                    if (temp.status == 0 || temp.status == 1 || temp.status == 2)
                    {
                        optServer = temp;
                        break;
                    }
                }
                if (optServer == null)
                {
                    for (int i = 0; i < serverKBList.Count; i++)
                    {
                        ServerInfo temp = serverKBList[i];
                        if (temp.status == 3)
                        {
                            optServer = temp;
                            break;
                        }
                    }
                }
                if (optServer == null)
                {
                    for (int i = 0; i < serverKBList.Count; i++)
                    {
                        ServerInfo temp = serverKBList[i];
                        if (temp.status == 4)
                        {
                            optServer = temp;
                            break;
                        }
                    }
                }
                if (optServer != null)
                {
                    // Looks up the chosen object's position in Items so that SelectedIndex can be
                    // set.
                    for (int i = 0; i < datagrid.Items.Count; i++)
                    {
                        if (datagrid.Items[i] as ServerInfo == optServer)
                        {
                            datagrid.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Makes the same choice as the combo-box overload, reading a BindingList&lt;ServerInfo&gt;
        /// from the grid.
        /// </summary>
        public static void selectOptimalServer(ZDGridBase datagrid)
        {
            try
            {
                if (datagrid == null)
                {
                    return;
                }
                BindingList<ServerInfo> serverList = datagrid.DataSource as BindingList<ServerInfo>;
                if (serverList == null || serverList.Count == 0)
                {
                    return;
                }
                List<ServerInfo> serverKBList = new List<ServerInfo>();
                foreach (ServerInfo temp in serverList)
                {
                    if (temp.netSpeed.IndexOf("KB/S") >= 0)
                    {
                        serverKBList.Add(temp);
                    }
                }
                serverKBList.Sort(new Comparison<ServerInfo>(SortBySpeed));
                ServerInfo optServer = null;
                for (int i = 0; i < serverKBList.Count; i++)
                {
                    ServerInfo temp = serverKBList[i];
                    if (temp.status == 0 || temp.status == 1 || temp.status == 2)
                    {
                        optServer = temp;
                        break;
                    }
                }
                if (optServer == null)
                {
                    for (int i = 0; i < serverKBList.Count; i++)
                    {
                        ServerInfo temp = serverKBList[i];
                        if (temp.status == 3)
                        {
                            optServer = temp;
                            break;
                        }
                    }
                }
                if (optServer == null)
                {
                    for (int i = 0; i < serverKBList.Count; i++)
                    {
                        ServerInfo temp = serverKBList[i];
                        if (temp.status == 4)
                        {
                            optServer = temp;
                            break;
                        }
                    }
                }
                if (optServer != null)
                {
                    // Matches rows by DataBoundItem, marks the matching row selected and passes
                    // its index to displayDataGridRow.
                    foreach (DataGridViewRow row in datagrid.Rows)
                    {
                        if (row.DataBoundItem as ServerInfo == optServer)
                        {
                            row.Selected = true;
                            displayDataGridRow(datagrid, row.Index);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// DevExpress form of the same server choice, reading a BindingList&lt;ServerInfo&gt; from
        /// the GridControl.
        /// </summary>
        public static void selectOptimalServer(DevExpress.XtraGrid.GridControl datagrid)
        {
            try
            {
                if (datagrid == null)
                {
                    return;
                }
                BindingList<ServerInfo> serverList = datagrid.DataSource as BindingList<ServerInfo>;
                if (serverList == null || serverList.Count == 0)
                {
                    return;
                }
                List<ServerInfo> serverKBList = new List<ServerInfo>();
                foreach (ServerInfo temp in serverList)
                {
                    if (temp.netSpeed.IndexOf("KB/S") >= 0)
                    {
                        serverKBList.Add(temp);
                    }
                }
                serverKBList.Sort(new Comparison<ServerInfo>(SortBySpeed));
                ServerInfo optServer = null;
                for (int i = 0; i < serverKBList.Count; i++)
                {
                    ServerInfo temp = serverKBList[i];
                    if (temp.status == 0 || temp.status == 1 || temp.status == 2)
                    {
                        optServer = temp;
                        break;
                    }
                }
                if (optServer == null)
                {
                    for (int i = 0; i < serverKBList.Count; i++)
                    {
                        ServerInfo temp = serverKBList[i];
                        if (temp.status == 3)
                        {
                            optServer = temp;
                            break;
                        }
                    }
                }
                if (optServer == null)
                {
                    for (int i = 0; i < serverKBList.Count; i++)
                    {
                        ServerInfo temp = serverKBList[i];
                        if (temp.status == 4)
                        {
                            optServer = temp;
                            break;
                        }
                    }
                }
                if (optServer != null)
                {
                    // The chosen server's index in the bound list becomes both the focused row
                    // handle and the top row. This matches the grid only while the view shows rows
                    // in list order, without sorting, grouping or filtering. A MainView that is
                    // not a GridView makes the cast null, and the method ends in the catch.
                    DevExpress.XtraGrid.Views.Grid.GridView dataGridView = datagrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                    dataGridView.FocusedRowHandle = serverList.IndexOf(optServer);
                    dataGridView.TopRowIndex = dataGridView.FocusedRowHandle;
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Comparison for List.Sort that orders by netSpeedReal from high to low, because b is
        /// compared with a. Example: a at 120 and b at 80 gives 80.CompareTo(120) = -1, so a sorts
        /// first. Null arguments or Equals-equal objects give 0. Distinct objects with equal speeds
        /// give -1, as does any exception.
        /// </summary>
        public static int SortBySpeed(ServerInfo a, ServerInfo b)
        {
            try
            {
                if (a == null || b == null || a.Equals(b))
                {
                    return 0;
                }
                int indexSpeed = b.netSpeedReal.CompareTo(a.netSpeedReal);
                if (indexSpeed != 0)
                {
                    return indexSpeed;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// The codes -10, -11, -12 and 0 map, in that order, to the resource texts
        /// Common_ServerNetStatus_1 to _4. Any other value is formatted by getFormatMoney with 1
        /// and given the "KB/S" suffix that selectOptimalServer filters on. An exception leaves the
        /// result empty.
        /// </summary>
        public static string getNetSpeed(decimal speed)
        {
            string re = "";
            try
            {
                if (speed == -10)
                {
                    re = getTxtByKey("Common_ServerNetStatus_1");
                }
                else if (speed == -11)
                {
                    re = getTxtByKey("Common_ServerNetStatus_2");
                }
                else if (speed == -12)
                {
                    re = getTxtByKey("Common_ServerNetStatus_3");
                }
                else if (speed == 0)
                {
                    re = getTxtByKey("Common_ServerNetStatus_4");
                }
                else
                {
                    re = GlobalFunctions.getFormatMoney(speed.ToString(), 1) + "KB/S";
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
            return re;
        }
        /// <summary>
        /// A null stock gives false. Only stocks with MarketType_FuturesOut, productType "O" and an
        /// exchange other than "KRX" are checked, and every other stock gives true. A checked stock
        /// gives false when any of WeiTuoDataList, conditionDataList, ChengJiaoDataList,
        /// ChiCangDataList or yingsunsetDataList holds a matching entry. An exception during the
        /// scans is logged and leaves the result true.
        /// </summary>
        public static bool isDataCanDel(StockInfo stock)
        {
            bool re = true;
            try
            {
                if (stock == null)
                {
                    re = false;
                    return re;
                }
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut && stock.productType == "O" && stock.jiaoyisuo != "KRX")
                {
                    // The lists are scanned in this order, and the first match returns false.
                    // WeiTuo, ChengJiao and ChiCang entries match on code, while condition and
                    // yingsun entries match on contractNo.
                    WeiTuoInfo weituo = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.code == stock.code);
                    if (weituo != null)
                    {
                        re = false;
                        return re;
                    }
                    BaseLib.bean.ConditionOrderInfo cond = GlobalValues.conditionDataList.FirstOrDefault(p => p.contractNo == stock.code);
                    if (cond != null)
                    {
                        re = false;
                        return re;
                    }
                    ChengJiaoInfo chengjiao = GlobalValues.ChengJiaoDataList.FirstOrDefault(p => p.code == stock.code);
                    if (chengjiao != null)
                    {
                        re = false;
                        return re;
                    }
                    ChiCangInfo chicang = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == stock.code);
                    if (chicang != null)
                    {
                        re = false;
                        return re;
                    }
                    BaseLib.bean.YingSunSetInfo yingsun = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.contractNo == stock.code);
                    if (yingsun != null)
                    {
                        re = false;
                        return re;
                    }
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
            return re;
        }
        /// <summary>
        /// Moves the grid selection one row with wrap-around: type "1" goes up and "2" goes down.
        /// Any other type keeps the current row but still sets CurrentCell and calls
        /// displayDataGridRow. Example: with 5 rows and row 0 selected, "1" selects row 4, and with
        /// row 4 selected, "2" selects row 0. An empty grid or no selected row returns with no
        /// change.
        /// </summary>
        public static void ChangeSelectedStockInfoByType(string type, DataGridView datagrid)
        {
            try
            {
                if (datagrid == null || datagrid.Rows.Count == 0 || datagrid.SelectedRows == null || datagrid.SelectedRows.Count == 0)
                {
                    return;
                }
                int selectIndex = datagrid.SelectedRows[0].Index;
                if (type == "1")
                {
                    if (selectIndex > 0)
                    {
                        datagrid.Rows[selectIndex - 1].Selected = true;
                    }
                    else
                    {
                        datagrid.Rows[datagrid.Rows.Count - 1].Selected = true;
                    }
                }
                else if (type == "2")
                {
                    if (selectIndex < datagrid.Rows.Count - 1)
                    {
                        datagrid.Rows[selectIndex + 1].Selected = true;
                    }
                    else
                    {
                        datagrid.Rows[0].Selected = true;
                    }
                }
                datagrid.CurrentCell = datagrid.SelectedRows[0].Cells[0];
                displayDataGridRow(datagrid, datagrid.SelectedRows[0].Index);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Passing true also invalidates child controls, while false repaints only this control. A
        /// null control throws, and the exception is logged.
        /// </summary>
        public static void redrawControl(Control control, bool redrawChildFlag = true)
        {
            try
            {
                control.Invalidate(redrawChildFlag);
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Strokes an antialiased outline with rounded corners, and arc is the corner radius passed
        /// to GetRoundRectangle. The border rectangle is 2 pixels narrower and shorter than rect,
        /// so the right and bottom edges sit inside it. If GetRoundRectangle returns null, DrawPath
        /// throws and the error is logged.
        /// </summary>
        public static void DrawRoundTextBox(Color borderColor, Graphics g, Rectangle rect, int arc, float penWidth)
        {
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rBorder = new Rectangle(rect.X, rect.Y, rect.Width - 2, rect.Height - 2);
                Brush brush = new SolidBrush(borderColor);
                GraphicsPath pathBorder = GetRoundRectangle(rBorder, arc);
                g.DrawPath(new Pen(brush, penWidth), pathBorder);
                brush.Dispose();
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Builds the outline clockwise from the top-left. Each straight edge is shortened by r at
        /// both ends, and each corner is a 90-degree arc inside a square with side l = 2r. Example:
        /// r = 5 on (0, 0, 100, 40) gives a top edge from (5, 0) to (95, 0) and a top-right arc in
        /// the box (90, 0, 10, 10), from 270 to 360 degrees. The last arc ends where the first line
        /// starts, so the outline looks closed without a CloseFigure call. An exception returns
        /// null.
        /// </summary>
        public static GraphicsPath GetRoundRectangle(RectangleF rectangle, int r)
        {
            try
            {
                int l = 2 * r;
                GraphicsPath gp = new GraphicsPath();
                gp.AddLine(new PointF(rectangle.X + r, rectangle.Y), new PointF(rectangle.Right - r, rectangle.Y));
                gp.AddArc(new RectangleF(rectangle.Right - l, rectangle.Y, l, l), 270f, 90f);
                gp.AddLine(new PointF(rectangle.Right, rectangle.Y + r), new PointF(rectangle.Right, rectangle.Bottom - r));
                gp.AddArc(new RectangleF(rectangle.Right - l, rectangle.Bottom - l, l, l), 0f, 90f);
                gp.AddLine(new PointF(rectangle.Right - r, rectangle.Bottom), new PointF(rectangle.X + r, rectangle.Bottom));
                gp.AddArc(new RectangleF(rectangle.X, rectangle.Bottom - l, l, l), 90f, 90f);
                gp.AddLine(new PointF(rectangle.X, rectangle.Bottom - r), new PointF(rectangle.X, rectangle.Y + r));
                gp.AddArc(new RectangleF(rectangle.X, rectangle.Y, l, l), 180f, 90f);
                return gp;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Builds a daily K-line request for the stock. contactNo is the code with every occurrence
        /// of commodityNo removed, so code "ABC2105" with commodityNo "ABC" gives "2105". A null or
        /// empty commodityNo makes Replace throw, so the method logs and returns null, and a null
        /// stock returns null directly.
        /// </summary>
        public static KLineInfo generateKLineInfoByStockInfo(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    return null;
                }
                KLineInfo klineInfo = new KLineInfo();
                klineInfo.MarketType = stockInfo.MarketType;
                klineInfo.exChangeNo = stockInfo.jiaoyisuo;
                klineInfo.commodityNo = stockInfo.commodityNo;
                klineInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                klineInfo.klineType = CommonClassLib.MarketConst.DAY;
                return klineInfo;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Widens the range in place so that it covers price. Example: minPrice 10, maxPrice 12 and
        /// price 9 give min 9 and max 12, while price 11 changes nothing. Both refs must already
        /// hold a starting range, because each call only moves a bound outward.
        /// </summary>
        public static void updateMaxMinPriceByPrice(decimal price, ref decimal minPrice, ref decimal maxPrice)
        {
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
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 字符串color "#FF0000"转color类型
        /// </summary>
        /// <param name="htmlColor"></param>
        /// <returns></returns>
        public static Color getHtmlColor(string htmlColor, Color defaultColor)
        {
            // ColorTranslator.FromHtml accepts "#RRGGBB" and known color names. Text it cannot
            // parse throws, which is logged and answered with defaultColor.
            try
            {
                return ColorTranslator.FromHtml(htmlColor);
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return defaultColor;
            }
        }

        /// <summary>
        /// 字符串color "#FF0000"转color类型
        /// </summary>
        /// <param name="htmlColor"></param>
        /// <returns></returns>
        public static Color GetHtmlColor(string htmlColor)
        {
            // Same conversion, but a parse failure falls back to
            // GlobalValues.SystemColorConfig.DefaultBackColor instead of a color from the caller.
            try
            {
                return ColorTranslator.FromHtml(htmlColor);
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
            return GlobalValues.SystemColorConfig.DefaultBackColor;
        }
        /// <summary>
        /// 检查是否可以卖空期权
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="orderQty"></param>
        /// <returns></returns>
        public static bool checkSellOption(StockInfo stock, string orderQty)
        {
            //检查是否可以卖空期权
            bool canSell = false;
            try
            {
                // The checks run only when GlobalValues.canSellOptionFlag is false and productType
                // is "O" or "期权". Any other case goes straight to true.
                if (!GlobalValues.canSellOptionFlag)
                {
                    if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                    {
                        int callPosition = 0;
                        int putPosition = 0;
                        // callPosition comes back from calContractHoldNumberFutures and is the
                        // only holding figure compared below.
                        calContractHoldNumberFutures(stock.jiaoyisuo, stock.code, out callPosition, out putPosition);


                        int pdOpenNum = 0;
                        int pdCoverNum = 0;
                        calContractPaiDuiNumberFutures(stock.jiaoyisuo, stock.code, out pdOpenNum, out pdCoverNum);
                        int pdcloseNum = 0;
                        // Adds the tradeNumber of every entry in weituoDataDicLocal for this code
                        // that has the sale side and status TRADE_STATUS_YIQINGQIU. The sum goes
                        // into pdCoverNum on top of the figure from
                        // calContractPaiDuiNumberFutures.
                        foreach (KeyValuePair<String, WeiTuoInfo> info in GlobalValues.weituoDataDicLocal)
                        {
                            if (info.Value.code == stock.code && info.Value.buySale == GlobalConstants.TRADE_BUYSALE_SALE && info.Value.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                pdcloseNum += PaseInt(info.Value.tradeNumber);
                            }
                        }
                        pdCoverNum += pdcloseNum;


                        // The rule is callPosition >= orderQty + pdCoverNum, and each failure
                        // shows its own MessageBox before returning false. Zero callPosition
                        // refuses at once (100806), pdCoverNum 0 compares with orderQty alone
                        // (100807), and otherwise the sum is used (100808). Example: callPosition
                        // 5, pdCoverNum 2 and orderQty 4 need 6, so the order is refused.
                        if (callPosition == 0)
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100806"));
                            return canSell;
                        }
                        else if (pdCoverNum == 0)
                        {
                            if (callPosition < PaseInt(orderQty))
                            {
                                MessageBox.Show(getTxtByKey("Msg_Content_100807"));
                                return canSell;
                            }
                        }
                        else
                        {
                            if (callPosition < (PaseInt(orderQty) + pdCoverNum))
                            {
                                MessageBox.Show(getTxtByKey("Msg_Content_100808"));
                                return canSell;
                            }
                        }
                    }
                }
                // This is reached only when every check passes. An exception leaves canSell false and
                // blocks the order.
                canSell = true;
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
            return canSell;
        }
        /// <summary>
        /// Fills GlobalValues.dicFiveTenLabelValueData with display texts: buy1 to buy10 and sale1
        /// to sale10 from the BuyFivePrice and SaleFivePrice resource keys, then fixed labels under
        /// keys such as "LastPrice" and "Time". TryAdd keeps any value already present, so calling
        /// this again does not refresh existing texts.
        /// </summary>
        public static void loadFiveTenLabelResource()
        {
            try
            {
                for (int i = 1; i <= 10; i++)
                {
                    GlobalValues.dicFiveTenLabelValueData.TryAdd("buy" + i, getTxtByKey("Common_comboBox_BuyFivePrice_Name_" + i));
                    GlobalValues.dicFiveTenLabelValueData.TryAdd("sale" + i, getTxtByKey("Common_comboBox_SaleFivePrice_Name_" + i));
                }
                GlobalValues.dicFiveTenLabelValueData.TryAdd("buy", getTxtByKey("Common_comboBox_direct_Buy"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("sale", getTxtByKey("Common_comboBox_direct_Sale"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("LastPrice", getTxtByKey("Common_FiveTen_LastPrice"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("UpDown", getTxtByKey("Common_FiveTen_UpDown"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("UpDownPercent", getTxtByKey("Common_FiveTen_UpDownPercent"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("OldClose", getTxtByKey("Common_FiveTen_OldClose"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("OldSettle", getTxtByKey("Common_FiveTen_OldSettle"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Open", getTxtByKey("Common_FiveTen_Open"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("High", getTxtByKey("Common_FiveTen_High"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Low", getTxtByKey("Common_FiveTen_Low"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("FiveTenTitle", getTxtByKey("Common_FiveTen_Title"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Time", getTxtByKey("Common_FiveTen_Time"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Price", getTxtByKey("Common_FiveTen_Price"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Type", getTxtByKey("Common_FiveTen_Type"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("VolFutures", getTxtByKey("Common_FiveTen_VolFutures"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("VolStock", getTxtByKey("Common_FiveTen_VolStock"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("BuyBroker", getTxtByKey("Common_FiveTen_BuyBroker"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("SaleBroker", getTxtByKey("Common_FiveTen_SaleBroker"));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("LastTradeDate", getTxtByKey("ZDOption_LastTradeDate_MultiLevel"));
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Package type "1" returns FCanCashOut as it is. Otherwise todayCanUse is reduced by every
        /// negative amount among T1, T2, T3 and TN, and positive amounts are ignored. Example:
        /// todayCanUse 1000, T1 -200, T2 50, T3 0 and TN -30 give 1000 - 230 = 770. Null input or a
        /// failure returns 0.
        /// </summary>
        public static decimal getCanTransferMoneyStockHK(ZiJinInfo tmp)
        {
            try
            {
                if (tmp == null)
                {
                    return 0;
                }
                decimal canTransferSZD = 0;
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    canTransferSZD = PaseDecimal(tmp.FCanCashOut);
                }
                else
                {
                    decimal fuZhaiT = 0;
                    if (PaseDecimal(tmp.T1) < 0)
                    {
                        fuZhaiT += PaseDecimal(tmp.T1);
                    }
                    if (PaseDecimal(tmp.T2) < 0)
                    {
                        fuZhaiT += PaseDecimal(tmp.T2);
                    }
                    if (PaseDecimal(tmp.T3) < 0)
                    {
                        fuZhaiT += PaseDecimal(tmp.T3);
                    }
                    if (PaseDecimal(tmp.TN) < 0)
                    {
                        fuZhaiT += PaseDecimal(tmp.TN);
                    }
                    canTransferSZD = PaseDecimal(tmp.todayCanUse) + fuZhaiT;
                }
                return canTransferSZD;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return 0;
            }
        }
        /// <summary>
        /// t1 is unaccountProfit plus unexpiredProfit, and t2 is promiseMoney plus freezenMoney.
        /// Only the part of t1 above t2 is taken off todayCanUse. Example: todayCanUse 1000, t1 300
        /// and t2 100 give 800, while t1 50 leaves 1000. Null input or a failure returns 0.
        /// </summary>
        public static decimal getCanTransferMoneyFutures(ZiJinInfo zijin)
        {
            try
            {
                if (zijin == null)
                {
                    return 0;
                }
                decimal canTransferSZD = 0;
                decimal t2 = 0;
                decimal t1 = 0;
                t1 = PaseDecimal(zijin.unaccountProfit) + PaseDecimal(zijin.unexpiredProfit);
                t2 = PaseDecimal(zijin.promiseMoney) + PaseDecimal(zijin.freezenMoney);
                if (t1 >= t2)
                {
                    canTransferSZD = PaseDecimal(zijin.todayCanUse) - (t1 - t2);
                }
                else
                {
                    canTransferSZD = PaseDecimal(zijin.todayCanUse);
                }

                return canTransferSZD;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return 0;
            }
        }
        /// <summary>
        /// The button's visibility follows GlobalValues.CanUseFuturesOutFlag, and a null button
        /// throws and is logged.
        /// </summary>
        public static void showHideOptionButton(ZDButton button)
        {
            try
            {
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    button.Visible = true;
                }
                else
                {
                    button.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Sums the header widths from GetTabRect over all pages, so tabs 60, 70 and 80 wide give
        /// 210. A null control or any failure gives 0.
        /// </summary>
        public static int getTabControlHeadWidth(TabControl tabControl)
        {
            try
            {
                int tabCount = 0;
                for (int tabIndex = 0; tabIndex < tabControl.TabPages.Count; tabIndex++)
                {
                    tabCount = tabCount + tabControl.GetTabRect(tabIndex).Width;
                }
                return tabCount;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return 0;
            }
        }
        /// <summary>
        /// Trims the order-type list in place according to the stock package type. Other package
        /// types leave the list unchanged.
        /// </summary>
        public static void setOrderTypeStockHK(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                if (GlobalValues.PackageTypeStockHK == "2")
                {
                    // A DataSource that is not a BindingList<ComboboxInfo> becomes null here, and
                    // the method ends in the catch.
                    BindingList<ComboboxInfo> comboBoxOrderData = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                    if (comboBoxOrderData.Count >= 6)
                    {
                        // With six or more items, type "2" removes indexes 5, 4, 3 and 2, keeping
                        // the first two original items. Removal runs from the highest index down,
                        // so each index still names an original position. Items after the sixth
                        // remain.
                        comboBoxOrderData.RemoveAt(5);
                        comboBoxOrderData.RemoveAt(4);
                        comboBoxOrderData.RemoveAt(3);
                        comboBoxOrderData.RemoveAt(2);
                    }
                    comboboxOrderType.DataSource = comboBoxOrderData;
                }
                else if (GlobalValues.PackageTypeStockHK == "1")
                {
                    BindingList<ComboboxInfo> comboBoxOrderData = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                    if (comboBoxOrderData.Count >= 6)
                    {
                        // Type "1" removes 5, 3, 1 and 0 in that order, which leaves the original
                        // items 2 and 4 plus any after the sixth.
                        comboBoxOrderData.RemoveAt(5);
                        comboBoxOrderData.RemoveAt(3);
                        comboBoxOrderData.RemoveAt(1);
                        comboBoxOrderData.RemoveAt(0);
                    }
                    comboboxOrderType.DataSource = comboBoxOrderData;
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Selects the first item whose value is "7", or index 0 if none has it. A missing or empty
        /// BindingList leaves the selection alone.
        /// </summary>
        public static void setOrderTypeDefaultSelectedStockHK(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                BindingList<ComboboxInfo> comboBoxOrderData = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                if (comboBoxOrderData != null && comboBoxOrderData.Count > 0)
                {
                    bool found = false;
                    for (int i = 0; i < comboBoxOrderData.Count; i++)
                    {
                        if (comboBoxOrderData[i].value == "7")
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
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Same default choice as the HK version, but scanning Items: index 0 is set first and then
        /// replaced by the first item with value "7". On an empty combo box, setting SelectedIndex
        /// to 0 throws, and the exception is logged.
        /// </summary>
        public static void setOrderTypeDefaultSelectedStockCN(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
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
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Works like setOrderTypeDefaultSelectedStockHK, but the preferred value is "1".
        /// </summary>
        public static void setOrderTypeDefaultSelectedStockAM(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                BindingList<ComboboxInfo> comboBoxOrderData = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                if (comboBoxOrderData != null && comboBoxOrderData.Count > 0)
                {
                    bool found = false;
                    for (int i = 0; i < comboBoxOrderData.Count; i++)
                    {
                        if (comboBoxOrderData[i].value == "1")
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
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
    }
}
