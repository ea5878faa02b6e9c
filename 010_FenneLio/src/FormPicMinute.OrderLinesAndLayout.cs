/*
 * Draws position lines and pending-order lines on the minute chart kTime1 for the instrument the
 * window shows, and saves and restores that instrument in a layout XML node. DrawHoldLine pairs
 * each position from getHoldData with every matching profit/loss setting in
 * GlobalValues.yingsunsetDataList, then passes the result to kTime1.SetPosition. DrawWeiTuoLine
 * gets queued and part-filled orders from getGuaDanData, which chooses one order list by the
 * stock's MarketType, and passes them to SetGuaDanPosition. Both rebuild their whole set on each
 * call and marshal the chart update onto the UI thread. GetContentInfoToXmlList writes Code and
 * TradeType, RestoreContentInfoFromXml reads the same pair back and feeds the stock through
 * SendInfoToFrom, and the designer code places the chart panel above a news grid in a horizontal
 * split.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using Chart;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLio.FormMarket;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Timers;
using CommonClassLib;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using TelnoRio.Common;


namespace FenneLio
{
    public partial class FormPicMinute : FormMarketBaseForm
    {
        #region 成员变量
        /// <summary>
        /// 叠加画持仓线
        /// </summary>
        /// <param name="stock"></param>
        public void DrawHoldLine(StockInfo stock){
            // The whole body sits inside the try, so an exception from getHoldData, from the
            // settings loop or from SetPosition is logged and never reaches the caller.
            try
            {
                // A null stock returns before SetPosition is called, so the chart keeps whatever
                // position lines it already had.
                if (stock == null){
                    return;
                }

                // Runs for the shown instrument and also when it is the main-continuous instrument
                // the shown one refers to, so updates arriving under either identity redraw this
                // chart.
                if (stock == this.stockInfo || (stockInfo!=null && stockInfo.MainReferenceStockInfo == stock)){
                    // Every call rebuilds the full list, and SetPosition replaces whatever was
                    // drawn before, so an empty list is how stale position lines get cleared.
                    List<UserPosition> HoldInfoData = getHoldData(stock).ToList();
                    // 如果持仓信息为空，分时图也需要刷新
                    if (HoldInfoData == null){
                        HoldInfoData = new List<UserPosition> { };
                    }

                    // One entry is produced per pair of position and matching setting. Two
                    // positions and three matching settings give six entries, each copying its
                    // position's side, average price, volume and profit.
                    List<UserPosition> HoldInfoDataNewList = new List<UserPosition>();
                    foreach (UserPosition w in HoldInfoData)
                    {
                        // Each setting is tested only against the chart's stock and never against
                        // the position w, so a matching setting is paired with every position
                        // whatever its side.
                        foreach (YingSunSetInfo item in GlobalValues.yingsunsetDataList)
                        {
                            // Only settings still pending or part-filled are drawn. The status
                            // strings are compared exactly, so any other text, including untrimmed
                            // text, is skipped.
                            if ((item.status == "未触发" || item.status == "已部分成交"))
                            {
                                // 订单合约名为所属主连的名称时也算作本合约
                                bool isBelongToMainAccount = (stock.MainReferenceStockInfo != null && stock.MainReferenceStockInfo.name == item.contractName);
                                // The name comparison is exact string equality, so a setting under
                                // the stock's own name matches, and so does one under its main
                                // reference's name.
                                if (item.contractName == stock.name || isBelongToMainAccount)
                                {
                                    // A new object is built for each pair, so the entries returned
                                    // by getHoldData are never modified, and only side, average
                                    // price, volume and profit are copied from w.
                                    UserPosition userme = new UserPosition();
                                    userme.LongShort = w.LongShort;
                                    userme.PosAvgPrice = w.PosAvgPrice;
                                    userme.PosVol = w.PosVol;
                                    userme.PosProfit = w.PosProfit;
                                    // The variable d is reused for every parse, but TryParse sets
                                    // it to 0 on failure, so a failed field never inherits the
                                    // previous field's value.
                                    double d;
                                    // A setting field that fails to parse leaves the parsed value
                                    // at 0, and that 0 is stored rather than skipped.
                                    double.TryParse(item.stopProfitPrice, out d);
                                    userme.PosSetProfitPrice = d;
                                    // The order quantity is used for both the profit figure and
                                    // the stop-loss figure.
                                    double.TryParse(item.orderQuantity, out d);
                                    userme.PosSetProfitDot = d;
                                    double.TryParse(item.stopLossPrice, out d);
                                    userme.PosSetStoplossPrice = d;
                                    double.TryParse(item.orderQuantity, out d);
                                    userme.PosSetStoplossDot = d;
                                    // Entries are added in position order and then in settings
                                    // order, so the chart receives them in the order of those two
                                    // lists.
                                    HoldInfoDataNewList.Add(userme);
                                }
                            }
                        }
                    }

                    // Position updates can arrive off the UI thread, and the chart control must be
                    // touched on the thread that created it, so the update is marshalled with
                    // Invoke.
                    if (this.InvokeRequired)
                    {
                        // Invoke blocks the calling thread until the lambda has run on the UI
                        // thread, and both lists are complete before it is queued, so only the
                        // SetPosition call runs on the UI thread.
                        this.Invoke(new Action(() =>
                        {
                            // 存在数据则使用止盈止损数据
                            if (HoldInfoDataNewList.Count > 0)
                            {
                                // When any setting matched, only the setting-derived entries are
                                // drawn and the plain positions are left out. With no match the
                                // raw positions are drawn, and an empty list clears the lines.
                                this.kTime1.SetPosition(HoldInfoDataNewList.ToArray());
                            }else
                            {
                                this.kTime1.SetPosition(HoldInfoData.ToArray());
                            }
                        }
                        ));
                    }
                    else
                    {
                        // 存在数据则使用止盈止损数据
                        if (HoldInfoDataNewList.Count > 0)
                        {
                            // This branch must choose between the two lists in the same way as the
                            // Invoke branch, so the chart shows the same lines whichever thread
                            // makes the call.
                            this.kTime1.SetPosition(HoldInfoDataNewList.ToArray());
                        }
                        else
                        {
                            this.kTime1.SetPosition(HoldInfoData.ToArray());
                        }
                    }
                }

            }
            catch (Exception e0)
            {
                // Errors are logged and swallowed, so a failure leaves the previous lines on the
                // chart unchanged.
                GlobalFunctions.logException(e0);
            }
        }

        // 去掉key里面的数字 包括0
        public static string RemoveNumber(string key)
        {
            // Every digit anywhere in key is removed, not only trailing ones, and the suffix is
            // then appended, so "ab12c3" becomes "abc" followed by 主连. Regex.Replace throws on a
            // null key, and nothing here catches it.
            return Regex.Replace(key, @"\d", "") + "主连";
        }

        /// <summary>
        /// 叠加画挂单委托线
        /// </summary>
        /// <param name="stock"></param>
        public void DrawWeiTuoLine(StockInfo stock)
        {
            // As in DrawHoldLine, any exception from getGuaDanData or from the chart call is
            // caught below and logged.
            try
            {

                // A null stock leaves the chart's current order lines untouched.
                if (stock == null){
                    return;
                }

                // Same identity rule as DrawHoldLine: the shown instrument or its main-continuous
                // reference.
                if (stock == this.stockInfo || (stockInfo != null && stockInfo.MainReferenceStockInfo == stock))
                {

                    // getGuaDanData returns null only for a null stock, and the check above
                    // already rules that out. The null guard still keeps SetGuaDanPosition from
                    // ever receiving null.
                    UserGuaDanPosition[] userWeiTuoPosition = getGuaDanData(stock);
                    if (userWeiTuoPosition == null)
                    {
                        userWeiTuoPosition = new UserGuaDanPosition[] { };
                    }


                    // The array is built on the calling thread, so only SetGuaDanPosition is
                    // marshalled, and the chart is never touched from a worker thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            // Passing an empty array clears the order lines on the chart.
                            this.kTime1.SetGuaDanPosition(userWeiTuoPosition);
                        }
                        ));
                    }
                    else
                    {
                        this.kTime1.SetGuaDanPosition(userWeiTuoPosition);
                    }

                }

            }
            catch (Exception e0)
            {
                // The error is logged and swallowed, so the previous order lines stay on the
                // chart.
                GlobalFunctions.logException(e0);
            }
        }
        /// <summary>
        /// 挂单路单获取数据
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static UserGuaDanPosition[] getGuaDanData(StockInfo stock)
        {
            // Static, and reads only the shared order lists, so it needs no form instance. It
            // picks one list by MarketType and keeps orders whose code matches exactly and whose
            // status is queued or part-filled.
            try
            {
                // Starts empty, so a market type outside the chain below, or a list with no match,
                // ends in an empty array.
                List<UserGuaDanPosition> userWeiTuoPosition = new List<UserGuaDanPosition> { };
                // Returns null here, unlike the empty arrays returned on every other path, so
                // callers must handle null.
                if (stock == null)
                {
                    return null;
                }
                // The if/else chain means exactly one source list is read for a given stock, even
                // if the same code also appears in another market's list.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {

                    // Domestic futures match on stock.code directly, with no main-reference
                    // substitution, so a main-continuous domestic chart matches only orders stored
                    // under its own code.
                    for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                    {
                        GuaDanInfo item = GlobalValues.GuaDanDataListFuturesCN[i];
                        // The match is exact, case-sensitive string equality on the code, so codes
                        // with different casing or padding do not match.
                        if(item.code == stock.code)
                        {
                            // The status strings are compared exactly, so orders in any other
                            // state produce no line.
                            if (item.status == "已排队")
                            {
                                //只要买卖方向，品种，开平方向，已排队
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                // Any side other than exactly "买" is treated as a sell, shown as
                                // false.
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                // A price or quantity that fails to parse becomes 0, and the line
                                // is still added at that value.
                                double.TryParse(item.tradePrice, out d);
                                // The price is kept as double, while the volume below is parsed as
                                // int.
                                j.PosPrice = d;

                                int k;
                                // int.TryParse takes integer text only, so a quantity written as
                                // "2.0" fails and gives a volume of 0.
                                int.TryParse(item.tradeNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                            // For a part-filled order, restNumber is used so the line shows only
                            // the quantity still open. An order with 10 placed and 3 filled would
                            // show 7.
                            if (item.status == "部分成交")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.restNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Defaults to the chart's own code, which is what every non-main
                    // foreign-futures instrument matches on.
                    string code = stock.code;
                    // For a main-continuous instrument, orders are stored under the code of the
                    // contract it refers to, so matching uses that code.
                    if (stock.IsMain && stock.MainReferenceStockInfo != null)
                    {
                        // With this substitution, a main-continuous chart whose reference has code
                        // X shows orders filed under X, not orders filed under the main
                        // instrument's own code.
                        code = stock.MainReferenceStockInfo.code;
                    }
                    // 如果是原油
                    if (stock.TradeType == BaseLib.TradeType.FuturesCNOut) {
                        // This branch matches on the substituted code, and it reads a separate
                        // order list.
                        for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                        {
                            GuaDanInfo item = GlobalValues.GuaDanDataListIne[i];
                            if (item.code == code)
                            {
                                // The two status tests are separate ifs, but a status cannot equal
                                // both strings, so each order adds at most one entry.
                                if (item.status == "已排队")
                                {
                                    UserGuaDanPosition j = new UserGuaDanPosition();
                                    j.LongShort = item.buySale == "买" ? true : false;

                                    double d;
                                    double.TryParse(item.tradePrice, out d);
                                    j.PosPrice = d;

                                    int k;
                                    int.TryParse(item.tradeNumber, out k);
                                    j.PosVol = k;
                                    userWeiTuoPosition.Add(j);
                                }
                                if (item.status == "部分成交")
                                {
                                    UserGuaDanPosition j = new UserGuaDanPosition();
                                    j.LongShort = item.buySale == "买" ? true : false;

                                    double d;
                                    double.TryParse(item.tradePrice, out d);
                                    j.PosPrice = d;

                                    int k;
                                    int.TryParse(item.restNumber, out k);
                                    j.PosVol = k;
                                    userWeiTuoPosition.Add(j);
                                }
                            }
                        }
                    }else{
                        // 不是指24h的
                        for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                        {
                            GuaDanInfo item = GlobalValues.GuaDanDataList[i];
                            // Matches on the substituted code, so a main-continuous chart shows
                            // orders placed on its referenced contract.
                            if (item.code == code)
                            {
                                if (item.status == "已排队")
                                {
                                    UserGuaDanPosition j = new UserGuaDanPosition();
                                    j.LongShort = item.buySale == "买" ? true : false;

                                    double d;
                                    double.TryParse(item.tradePrice, out d);
                                    j.PosPrice = d;

                                    int k;
                                    int.TryParse(item.tradeNumber, out k);
                                    j.PosVol = k;
                                    userWeiTuoPosition.Add(j);
                                }
                                if (item.status == "部分成交")
                                {
                                    UserGuaDanPosition j = new UserGuaDanPosition();
                                    j.LongShort = item.buySale == "买" ? true : false;

                                    double d;
                                    double.TryParse(item.tradePrice, out d);
                                    j.PosPrice = d;

                                    int k;
                                    int.TryParse(item.restNumber, out k);
                                    j.PosVol = k;
                                    userWeiTuoPosition.Add(j);
                                }
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // This market type reads its orders from TradeDataManager.StockHKEX rather
                    // than GlobalValues, and matches on stock.code with no main-reference
                    // substitution.
                    for (int i = 0; i < TradeDataManager.StockHKEX.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo item = TradeDataManager.StockHKEX.GuaDanDataList[i];
                        if (item.code == stock.code)
                        {
                            if (item.status == "已排队")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.tradeNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                            if (item.status == "部分成交")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.restNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // This branch reads TradeDataManager.StockNASD's list, using the same code and
                    // status rules as the branches above.
                    for (int i = 0; i < TradeDataManager.StockNASD.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo item = TradeDataManager.StockNASD.GuaDanDataList[i];
                        if (item.code == stock.code)
                        {
                            if (item.status == "已排队")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.tradeNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                            if (item.status == "部分成交")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.restNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // This branch reads TradeDataManager.StockKRX's list, using the same code and
                    // status rules.
                    for (int i = 0; i < TradeDataManager.StockKRX.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo item = TradeDataManager.StockKRX.GuaDanDataList[i];
                        if (item.code == stock.code)
                        {
                            if (item.status == "已排队")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.tradeNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                            if (item.status == "部分成交")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.restNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // Every branch repeats the same two-status pattern, so a change to which
                    // statuses are drawn, or to which quantity field is used, has to be made in
                    // each branch.
                    for (int i = 0; i < GlobalValues.GuaDanDataListStockCN.Count; i++)
                    {
                        GuaDanInfo item = GlobalValues.GuaDanDataListStockCN[i];
                        if (item.code == stock.code)
                        {
                            if (item.status == "已排队")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.tradeNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                            if (item.status == "部分成交")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.restNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    // Spot orders come from GlobalValues.GuaDanDataListSpot, matched on the
                    // chart's own code.
                    for (int i = 0; i < GlobalValues.GuaDanDataListSpot.Count; i++)
                    {
                        GuaDanInfo item = GlobalValues.GuaDanDataListSpot[i];
                        if (item.code == stock.code)
                        {
                            if (item.status == "已排队")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.tradeNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                            if (item.status == "部分成交")
                            {
                                UserGuaDanPosition j = new UserGuaDanPosition();
                                j.LongShort = item.buySale == "买" ? true : false;

                                double d;
                                double.TryParse(item.tradePrice, out d);
                                j.PosPrice = d;

                                int k;
                                int.TryParse(item.restNumber, out k);
                                j.PosVol = k;
                                userWeiTuoPosition.Add(j);
                            }
                        }
                    }
                }
                // Both results are non-null arrays, so the chart always gets something it can
                // draw.
                if(userWeiTuoPosition.Count > 0)
                {
                    // Every entry was created in this method, so the returned array shares no
                    // objects with the global order lists.
                    return userWeiTuoPosition.ToArray();
                }else
                {
                    return new UserGuaDanPosition[] { };
                }
            }
            catch (Exception e0)
            {
                // 返回空用于分时图画线，闪屏
                GlobalFunctions.logException(e0);
                // Any exception yields an empty array, so the chart clears its order lines rather
                // than receiving null.
                return new UserGuaDanPosition[] { };
            }
        }
        #endregion

      



        #region 系统布局、加载相关
        /// <summary>
        /// 将当前显示的代码和交易类型保存到XML节点
        /// </summary>
        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {

                // When no stock is shown, the null value makes SetElementValue remove the element,
                // and RestoreContentInfoFromXml then returns early on a missing code.
                contentNode.SetElementValue("Code", this.StockInfo?.code); ;
                // With null propagation the whole expression is null when no stock is shown.
                // Otherwise the enum member name is written, which Enum.Parse reads back on
                // restore.
                contentNode.SetElementValue("TradeType", this.StockInfo?.TradeType.ToString()); ;
            }
            catch (Exception e0)
            {
                GlobalFunctions.logException(e0);
            }
        }

        /// <summary>
        /// 从XML节点中恢复内容
        /// </summary>
        public override void RestoreContentInfoFromXml(XElement node)
        {
            // Any failure, from a missing TradeType to an unknown code, ends in the log below, and
            // the window keeps what it showed before.
            try
            {
                //从node中读取相关信息，还原运行环境
                string code = node.GetValue("Code");
                // A layout saved with no instrument restores nothing, and the window keeps its
                // current content.
                if (code.IsNull())
                {
                    return;
                }
                // Enum.Parse throws when TradeType is missing or unknown. The catch below logs the
                // error and the restore is skipped.
                BaseLib.TradeType tradeType = (BaseLib.TradeType)Enum.Parse(typeof(BaseLib.TradeType), node.GetValue("TradeType"));
                // The saved code and the parsed trade type are passed together, the same pair
                // GetContentInfoToXmlList writes.
                StockInfo stockInfo = GlobalFunctions.GetStockInfo(code, tradeType);
                // A locked window would ignore the incoming stock, so it is unlocked just for the
                // restore and then set back. If SendInfoToFrom throws, the catch runs before the
                // reset and the window stays unlocked.
                bool lock_flag = this.IsLocked;//恢复前先保存锁定状态
                this.IsLocked = false;
                // The stock reaches this window tagged with its FORM_KEY, through the same
                // SendInfoToFrom path it uses for stocks sent to it.
                SendInfoToFrom(new InfoData { InfoType = FORM_KEY, Info = stockInfo });
                this.IsLocked = lock_flag;//恢复锁定状态
            }
            catch (Exception e0)
            {
                GlobalFunctions.logException(e0);
            }
        }

        /// <summary>
        /// 所有窗口都创建完成后调用此函数初始化显示
        /// </summary>
        public override void InitForm()
        {
            try
            {

                // Called only after every window exists, so the selected-stock handler can reach
                // other windows.
                Handler_SelectedStockInfoChanged();

               
            }
            catch (Exception e0)
            {
                GlobalFunctions.logException(e0);
            }
        }
        #endregion

        #region 设计器生成
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltips created with it in InitializeComponent, so disposing it
            // disposes them. This only runs when disposing is true, the usual rule that
            // finalizer-time disposal does not touch other managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed last, so its handle and child controls are torn down after
            // the components container.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.button_lock = new System.Windows.Forms.Button();
            this.checkBox_quick_order = new System.Windows.Forms.CheckBox();
            this.panel_border = new System.Windows.Forms.Panel();
            this.kTime1 = new Chart.KTime();
            this.toolTip_lock = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Quick = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_lineorder = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_lineorder_pic = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer_Minute = new System.Windows.Forms.SplitContainer();
            this.panelWithCustomBorder_stockNews = new BaseLib.PanelWithCustomBorder();
            this.dataGrid_StockNewsInfo = new BaseLib.DoubleBufferDataGridView();
            this.panel_border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Minute)).BeginInit();
            this.splitContainer_Minute.Panel1.SuspendLayout();
            this.splitContainer_Minute.Panel2.SuspendLayout();
            this.splitContainer_Minute.SuspendLayout();
            this.panelWithCustomBorder_stockNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_StockNewsInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.Color.Transparent;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(1010, 428);
            this.elementHost1.TabIndex = 1;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // button_lock
            // 
            this.button_lock.BackgroundImage = global::FenneLio.Properties.Resources._lock;
            this.button_lock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_lock.Location = new System.Drawing.Point(81, 2);
            this.button_lock.Margin = new System.Windows.Forms.Padding(0);
            this.button_lock.Name = "button_lock";
            this.button_lock.Size = new System.Drawing.Size(25, 25);
            this.button_lock.TabIndex = 3;
            this.button_lock.TabStop = false;
            this.button_lock.Tag = "9999";
            this.button_lock.UseVisualStyleBackColor = true;
            this.button_lock.Click += new System.EventHandler(this.button_lock_Click);
            // 
            // checkBox_quick_order
            // 
            this.checkBox_quick_order.AutoSize = true;
            this.checkBox_quick_order.Location = new System.Drawing.Point(79, 28);
            this.checkBox_quick_order.Name = "checkBox_quick_order";
            this.checkBox_quick_order.Size = new System.Drawing.Size(48, 16);
            this.checkBox_quick_order.TabIndex = 4;
            this.checkBox_quick_order.TabStop = false;
            this.checkBox_quick_order.Text = "快速";
            this.checkBox_quick_order.UseVisualStyleBackColor = true;
            this.checkBox_quick_order.Visible = false;
            // 
            // panel_border
            // 
            this.panel_border.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_border.Controls.Add(this.kTime1);
            this.panel_border.Controls.Add(this.elementHost1);
            this.panel_border.Controls.Add(this.checkBox_quick_order);
            this.panel_border.Controls.Add(this.button_lock);
            this.panel_border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_border.Location = new System.Drawing.Point(0, 0);
            this.panel_border.Margin = new System.Windows.Forms.Padding(0);
            this.panel_border.Name = "panel_border";
            this.panel_border.Size = new System.Drawing.Size(1010, 428);
            this.panel_border.TabIndex = 5;
            this.panel_border.Visible = false;
            // 
            // kTime1
            // 
            this.kTime1.IsMenuing = false;
            this.kTime1.IsPositionLinesVisible = true;
            this.kTime1.Location = new System.Drawing.Point(356, 96);
            this.kTime1.Name = "kTime1";
            this.kTime1.Size = new System.Drawing.Size(75, 23);
            this.kTime1.SystemDpi = 1F;
            this.kTime1.TabIndex = 5;
            this.kTime1.Text = "kTime1";
            // 
            // splitContainer_Minute
            // 
            this.splitContainer_Minute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Minute.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Minute.Name = "splitContainer_Minute";
            this.splitContainer_Minute.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Minute.Panel1
            // 
            this.splitContainer_Minute.Panel1.Controls.Add(this.panel_border);
            // 
            // splitContainer_Minute.Panel2
            // 
            this.splitContainer_Minute.Panel2.Controls.Add(this.panelWithCustomBorder_stockNews);
            this.splitContainer_Minute.Size = new System.Drawing.Size(1010, 532);
            this.splitContainer_Minute.SplitterDistance = 428;
            this.splitContainer_Minute.SplitterWidth = 1;
            this.splitContainer_Minute.TabIndex = 6;
            // 
            // panelWithCustomBorder_stockNews
            // 
            this.panelWithCustomBorder_stockNews.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder_stockNews.BorderWidth = 2;
            this.panelWithCustomBorder_stockNews.Controls.Add(this.dataGrid_StockNewsInfo);
            this.panelWithCustomBorder_stockNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithCustomBorder_stockNews.DownBorderFlag = false;
            this.panelWithCustomBorder_stockNews.LeftBorderFlag = false;
            this.panelWithCustomBorder_stockNews.Location = new System.Drawing.Point(0, 0);
            this.panelWithCustomBorder_stockNews.Name = "panelWithCustomBorder_stockNews";
            this.panelWithCustomBorder_stockNews.RightBorderFlag = true;
            this.panelWithCustomBorder_stockNews.Size = new System.Drawing.Size(1010, 103);
            this.panelWithCustomBorder_stockNews.TabIndex = 7;
            this.panelWithCustomBorder_stockNews.UpBorderFlag = false;
            // 
            // dataGrid_StockNewsInfo
            // 
            this.dataGrid_StockNewsInfo.AddScrollRowCount = true;
            this.dataGrid_StockNewsInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_StockNewsInfo.brush_font_data = System.Drawing.Color.Empty;
            this.dataGrid_StockNewsInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_StockNewsInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_StockNewsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_StockNewsInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_StockNewsInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_StockNewsInfo.Name = "dataGrid_StockNewsInfo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_StockNewsInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_StockNewsInfo.RowTemplate.Height = 23;
            this.dataGrid_StockNewsInfo.ShowCellErrors = false;
            this.dataGrid_StockNewsInfo.ShowCellToolTips = false;
            this.dataGrid_StockNewsInfo.ShowEditingIcon = false;
            this.dataGrid_StockNewsInfo.ShowRowErrors = false;
            this.dataGrid_StockNewsInfo.Size = new System.Drawing.Size(1010, 103);
            this.dataGrid_StockNewsInfo.TabIndex = 5;
            this.dataGrid_StockNewsInfo.UseCustomerScrollBar = true;
            // 
            // FormPicMinute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 532);
            this.Controls.Add(this.splitContainer_Minute);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "FormPicMinute";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "分时图";
            this.Activated += new System.EventHandler(this.FormPicMinute_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPicMinute_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPicMinute_FormClosed);
            this.Load += new System.EventHandler(this.FormPicMinute_Load);
            this.Shown += new System.EventHandler(this.FormPicMinute_Shown);
            this.SizeChanged += new System.EventHandler(this.FormPicMinute_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormPicMinute_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPicMinute_KeyDown);
            this.panel_border.ResumeLayout(false);
            this.panel_border.PerformLayout();
            this.splitContainer_Minute.Panel1.ResumeLayout(false);
            this.splitContainer_Minute.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Minute)).EndInit();
            this.splitContainer_Minute.ResumeLayout(false);
            this.panelWithCustomBorder_stockNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_StockNewsInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 为了把创建窗体放到主线程里面处理，使用委托
        /// 新创建线程内部调用Form.Invoke要求主窗体已经创建了窗体句柄但有时不能满足该要求
        /// </summary>
        /// <param name="MessageData"></param>
        private delegate void CreateKV(List<string> MessageData);

        /// <summary>
        /// Control.Invoke takes a Delegate, so a named delegate type like this one is needed to
        /// marshal a method that takes a single MarketInfo onto the UI thread.
        /// </summary>
        private delegate void UpdateKV(MarketInfo marketlInfo);
        #endregion
    }
}
