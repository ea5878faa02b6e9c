/*
 * Holds shared checks and grid menu handlers for the trading screens. The stock trade validators
 * look up the position list and pending order list for a stock code. They show a localized message
 * box and return false when an order does not fit the holdings, and any exception is logged and
 * also yields false. The two cross-line checks add available funds and capped collateral, subtract
 * the order's cost, and ask for confirmation when the result lands between zero and minus the
 * cross line, possibly writing "0" under Prompt_CrossMax to turn later prompts off. The remaining
 * handlers toggle grid cell borders and raise the grid-line event, and the trade-time helpers
 * build a stock's session list and format it into display rows of up to three sessions each.
 */
using BaseLib.Bean;
using BaseLib.CommonForm;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO.Compression;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 股票买卖交易验证
        
        /// <summary>
        /// 美股卖空验证
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool StockTradeValidateClearShortSellAM(StockInfo stock, int tradeNum)
        {
            // Four checks run in order, and the first failure shows its message and stops: the
            // stock's FCanSell flag, the global SellStockAM switch, a sell-direction row for this
            // code in the NASD position list, and the requested quantity against that row's
            // tradable volume.
            try
            {
                if (!stock.FCanSell)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100666"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                if (!GlobalValues.SellStockAM)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100658"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                //卖空持仓验证
                HoldInfoDispStockHK hoSell = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                // A missing sell-direction row and a row whose held volume parses to zero are
                // handled the same way, since either means nothing is held on the sell side.
                if (hoSell == null || PaseInt(hoSell.FHoldVol) == 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100678"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // The tradable volume is compared by absolute value, so its sign does not matter;
                // e.g. a tradable volume of -300 lets tradeNum 300 pass and makes 301 fail.
                if (tradeNum > Math.Abs(PaseInt(hoSell.FCanTradeVol)))
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100660"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                // Any exception from the lookups or parsing is logged, and the order is blocked by
                // returning false.
                logException(err);
                return false;
            }
        }

        /// <summary>
        /// 买进股票验证
        /// </summary>
        /// <returns></returns>
        public static bool StcokBuyValidate(StockInfo stock, BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> guadanList)
        {
            // Uses the caller's own lists rather than a global one, so the same check serves any
            // account whose positions and pending orders are passed in.
            try
            {
                //卖空持仓验证
                HoldInfoDispStockHK hoSell = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                if (hoSell != null && PaseInt(hoSell.FHoldVol) != 0)
                {
                    // Only HK stocks get a message, with the trade desk phone filled into the
                    // format string. Other markets are refused silently.
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        MessageBox.Show(getTxtByKey("Msg_Content_100684") + "\n" + string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                    } 
                    return false;
                }
                 
                //卖空挂单验证
                if (guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber)) != 0)
                {
                    // Reached when the remaining quantities of pending orders for this code with
                    // addReduce "1" add up to nonzero; e.g. two such orders with rest 100 and 0
                    // sum to 100 and block the buy.
                    MessageBox.Show(getTxtByKey("Msg_Content_100668"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                // True only when there is no sell-side holding and none of the pending orders
                // above.
                return true;
            }
            catch (Exception err)
            {
                logException(err);
                return false;
            }
        }

        /// <summary>
        /// Runs the same checks as the overload above. For US stocks with an open sell-side
        /// position it also asks for confirmation, and on OK it hands that position back through
        /// sellHold so the caller can act on it.
        /// </summary>
        public static bool StcokBuyValidate(StockInfo stock, BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> guadanList, out HoldInfoDispStockHK sellHold)
        {
            // An out parameter must be assigned on every path, including the exception path, so it
            // is cleared before any lookup can throw.
            sellHold = null;

            try
            {
                //卖空持仓验证
                HoldInfoDispStockHK hoSell = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                if (hoSell != null && PaseInt(hoSell.FHoldVol) != 0)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        MessageBox.Show(getTxtByKey("Msg_Content_100684") + "\n" + string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone),
                            getTxtByKey("Msg_Title_200000"));
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        // Cancel leaves sellHold null. Because both outcomes return false,
                        // sellHold is the only way for the caller to tell an accepted prompt from
                        // a declined one.
                        if (MessageBox.Show(getTxtByKey("Msg_Content_100667"), getTxtByKey("Msg_Title_200000"),
                            MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            sellHold = hoSell;
                        }
                    }
                    
                    // False is returned even after OK, so callers must test sellHold rather than
                    // the result.
                    return false;
                }

                //卖空挂单验证
                if (guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber)) != 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100668"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                logException(err);
                return false;
            }
        }

        /// <summary>
        /// 卖出股票验证
        /// </summary>
        /// <returns></returns>
        public static bool StcokSellValidate(StockInfo stock, BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> guadanList, int tradeNum)
        {
            // A sell is allowed only against a buy-direction holding, and only up to the held
            // volume that pending sale orders for the same code have not already claimed.
            try
            {
                //买入持仓验证
                HoldInfoDispStockHK hoBuy = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Buy);
                if (hoBuy == null || PaseInt(hoBuy.FHoldVol) == 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100027"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                //卖出挂单
                int performVol = guadanList.Where(x => x.code == stock.code && x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(x => PaseInt(x.restNumber));
                // Available volume is the absolute held volume minus the rest of pending sales.
                // E.g. held 1000 with pending sales of 300 and 200 leaves 500: tradeNum 500 passes
                // and 600 is refused.
                if (tradeNum > Math.Abs(PaseInt(hoBuy.FHoldVol)) - performVol)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100660"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                logException(err);
                return false;
            }
        }

        #endregion region股票验证


        #region 下单结果验证
        /// <summary>
        /// 判断是否超过资金穿仓线
        /// <para>默认不提示，需要提示时,点击已下单的表格"设置提示"菜单打开</para>
        /// </summary>
        /// <returns></returns>
        public static bool DoOrderZijinCrossMaxValidate(StockInfo stock, int tradeNum, decimal tradePrice, string orderType, bool isShortSell)
        {
            try
            {
                // A null stock blocks the order. A stock outside the HK group passes with no funds
                // check at all.
                if (stock == null)
                {
                    return false;
                }

                if (!IsStockHKGroup(stock))
                {
                    return true;
                }

                #region 是否需要提示
                // Prompting stays on unless the user config holds exactly "0" under
                // Prompt_CrossMax. A missing key or any other value keeps it on.
                string configValue = "";
                if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                {
                    configValue = AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"];
                }
                if (configValue == "0")
                {
                    return true;
                }
                #endregion

                ZiJinInfo zj = getZiJinInfoByStockInfo(stock);
                decimal crossMax = PaseDecimal(zj.FCrossMax);
                // A cross line of zero turns the whole check off.
                if (crossMax == decimal.Zero)
                {
                    return true;
                }

                //不按实际成交价计算
                if (orderType == "2" || orderType == "6")
                {
                    // For these order types the stock's LogicPrice replaces the supplied price
                    // when the cost is computed.
                    tradePrice = stock.LogicPrice;
                }

                // Available funds are todayTotal plus collateral. Collateral is the account's
                // mortgage money plus that of all pending stock orders, capped at MarginLimit;
                // e.g. todayTotal 1000, mortgage 3000 + 500 and a limit of 2000 give 3000.
                decimal todayTotal = PaseDecimal(zj.todayTotal);
                decimal mortgageMoney = PaseDecimal(zj.FMortgageMoney);
                mortgageMoney += getGuaDanMortgageMoneyStockAll();
                todayTotal += Math.Min(mortgageMoney, PaseDecimal(zj.MarginLimit));
                if (isShortSell)
                {
                    // A short sell is charged quantity × price × (FSellRate − 1); e.g. 100 shares
                    // at 10 with FSellRate 1.5 subtract 500.
                    todayTotal = todayTotal - tradeNum * tradePrice * (stock.FSellRate - 1m);
                }
                else
                {
                    // A normal order subtracts its full value; e.g. 100 shares at 10 remove 1000.
                    todayTotal = todayTotal - tradeNum * tradePrice;
                }
                // Only a result strictly between −crossMax and zero prompts. With crossMax 5000,
                // −3000 prompts, 500 passes silently, and −6000 also returns true here without a
                // prompt.
                if (todayTotal < decimal.Zero && todayTotal > -crossMax)
                {
                    FormMsgWithCheckBox form = new FormMsgWithCheckBox();

                    // OK lets the order through, and any other dialog result blocks it.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // When the user turns off further prompts, "0" is written under
                        // Prompt_CrossMax in the in-memory config, so later calls return before
                        // any funds math.
                        if (!form.IsPromptNext)
                        {
                            if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                            {
                                AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"] = "0";
                            }
                            else
                            {
                                AccountManager.StockHK.UserConfigDic.Add("Prompt_CrossMax", "0");
                            }
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception err)
            {
                // Errors block the order rather than letting it through unchecked.
                logException(err);
                return false;
            }
        }

        /// <summary>
        /// 判断是否超过资金穿仓线
        /// <para>默认不提示，需要提示时,点击已下单的表格"设置提示"菜单打开</para>
        /// </summary>
        /// <returns></returns>
        public static bool DoOrderZijinCrossMaxValidate(StockInfo stock, int tradeNum, decimal tradePrice,
            int modifyNumber, decimal modifyPrice, bool isShortSell)
        {
            // This variant is for modifying an order. It charges only the difference between the
            // new amount (modifyNumber × modifyPrice) and the old one (tradeNum × tradePrice), and
            // it has no order-type price override.
            try
            {
                if (stock == null)
                {
                    return false;
                }

                if (!IsStockHKGroup(stock))
                {
                    return true;
                }

                #region 是否需要提示
                string configValue = "";
                if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                {
                    configValue = AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"];
                }
                if (configValue == "0")
                {
                    return true;
                }
                #endregion

                ZiJinInfo zj = getZiJinInfoByStockInfo(stock);
                decimal crossMax = PaseDecimal(zj.FCrossMax);
                if (crossMax == 0)
                {
                    return true;
                }
                decimal todayTotal = PaseDecimal(zj.todayTotal);
                decimal mortgageMoney = PaseDecimal(zj.FMortgageMoney);
                mortgageMoney += getGuaDanMortgageMoneyStockAll();
                todayTotal += Math.Min(mortgageMoney, PaseDecimal(zj.MarginLimit));

                //若改单数量减少，盈亏相应变化
                if (isShortSell)
                {
                    // Short sells are charged the amount delta × (FSellRate − 1). E.g. going from
                    // 100 to 150 shares at 10 with FSellRate 1.5 subtracts 250, while a smaller
                    // new order gives a negative delta and adds funds back.
                    todayTotal = todayTotal - ((modifyNumber * modifyPrice) - (tradeNum * tradePrice)) * (stock.FSellRate - 1m);
                }
                else
                {
                    // For a normal order the new value is removed and the old value restored; e.g.
                    // 200 at 10 replacing 100 at 10 lowers the total by 1000.
                    todayTotal = todayTotal - (modifyNumber * modifyPrice) + (tradeNum * tradePrice);
                }

                // Uses the same prompt band, dialog and config update as the new-order check.
                if (todayTotal < decimal.Zero && todayTotal > -crossMax)
                {
                    FormMsgWithCheckBox form = new FormMsgWithCheckBox();

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (!form.IsPromptNext)
                        {
                            if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                            {
                                AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"] = "0";
                            }
                            else
                            {
                                AccountManager.StockHK.UserConfigDic.Add("Prompt_CrossMax", "0");
                            }
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception err)
            {
                logException(err);
                return false;
            }
        }
        #endregion




        /// <summary>
        /// 修改工具样式 UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ToolStripMenuItem_GridViewBorderStyleSet(object sender, EventArgs e)
        {
            // Toggles cell borders on the grid that opened the context menu, reading its
            // IsShowGridLine flag as the current state.
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (sender == null)
                {
                    return;
                }

                // Only an item hosted in a ContextMenuStrip whose source control is a DataGridView
                // goes on; anything else returns without changes.
                if ((!((menuItem.GetCurrentParent()) is ContextMenuStrip)))
                {
                    return;
                }

                if (!((menuItem.GetCurrentParent() as ContextMenuStrip).SourceControl is DataGridView))
                {
                    return;
                }

                // The source control is used as a DoubleBufferDataGridView because that type
                // carries the IsShowGridLine flag read below.
                DoubleBufferDataGridView d = (((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) as DoubleBufferDataGridView;

                // To hide lines, the grid color is set to the main background and cell borders are
                // removed. To show them, the data-grid color and single borders come back.
                if (d.IsShowGridLine)
                {
                    d.GridColor = GlobalValues.MainBackColor;
                    d.CellBorderStyle = DataGridViewCellBorderStyle.None;
                }
                else
                {
                    d.GridColor = GlobalValues.DataGridGridColor;
                    d.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                }

                // The flag is flipped after restyling, so it describes the look just applied.
                d.IsShowGridLine = !d.IsShowGridLine;
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        ///<summary>
        ///修改工具样式
        ///<para>UI行为开启关闭同时关闭</para>
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        public static void ToolStripMenuItem_GridViewBorderStyleSet2(object sender, EventArgs e)
        {
            // Applies one border style to every grid in MarketGridViewList. The target state comes
            // from the menu item's caption, not from any grid's flag.
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (sender == null)
                {
                    return;
                }

                // The caption doubles as state: while it reads the "Show" text, lines are hidden
                // and this click shows them.
                bool show = menuItem.Text == getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");//非选中状态

                Color borderColor;
                DataGridViewCellBorderStyle borderStyle;
                if (show)
                {
                    borderColor = GlobalValues.DataGridGridColor;
                    borderStyle = DataGridViewCellBorderStyle.Single;
                }
                else
                {
                    borderColor = GlobalValues.MainBackColor;
                    borderStyle = DataGridViewCellBorderStyle.None;
                }

                foreach (ZDGridBase gridBase in GlobalValues.MarketGridViewList)
                {
                    gridBase.GridColor = borderColor;
                    gridBase.CellBorderStyle = borderStyle;
                    // Each grid's IsShowGridLine is inverted rather than set from show, so it
                    // tracks the applied style only while it agreed with the caption beforehand.
                    gridBase.IsShowGridLine = !gridBase.IsShowGridLine;
                }

                // The caption is swapped so the next click does the opposite.
                if (show)
                {
                    menuItem.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Hide_1");
                }
                else
                {
                    menuItem.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");
                }

                // Subscribers get the new visibility, and the null check skips raising the event
                // when nobody is listening.
                if (GlobalEvents.OnGridLineVisibleChanged != null)
                {
                    GlobalEvents.OnGridLineVisibleChanged(show);
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }
        
        ///<summary>
        ///修改工具样式
        ///<para>UI行为开启关闭同时关闭</para>
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        public static void GridView_GridLineVisibleSet(object sender, EventArgs e)
        {
            // Does the same caption toggle and event as the handler above but restyles no grid
            // itself. Any visual change is left to OnGridLineVisibleChanged subscribers.
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (sender == null)
                {
                    return;
                }

                bool show = menuItem.Text == getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");//非选中状态

                if (show)
                {
                    menuItem.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Hide_1");
                }
                else
                {
                    menuItem.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");
                }

                if (GlobalEvents.OnGridLineVisibleChanged != null)
                {
                    GlobalEvents.OnGridLineVisibleChanged(show);
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }
        /// <summary>
        /// 表格右键菜单加载时执行
        /// </summary>
        /// <param name="menu"></param>
        public static void ContextMenuStripOpening(ContextMenuStrip menu)
        {
            // Puts the shared border-style and alarm items into the given menu each time it opens,
            // so one pair of item instances can serve many grids.
            try
            {
                if (menu == null)
                {
                    return;
                }

                // Removing before adding places each shared item last in this menu on every
                // opening, in the order border style then alarm.
                if (menu.Items.Contains(GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet))
                {
                    menu.Items.Remove(GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet);
                }
                menu.Items.Add(GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet);

                if (menu.Items.Contains(GlobalValues.ToolStripMenuItem_SetAlarm))
                {
                    menu.Items.Remove(GlobalValues.ToolStripMenuItem_SetAlarm);
                }
                menu.Items.Add(GlobalValues.ToolStripMenuItem_SetAlarm);
            }
            catch (Exception err)
            {
                logException(err);
            }
        }


        /// <summary>
        /// 暂时用在分时图交易指示界面
        /// </summary> 
        /// <returns></returns>
        public static List<CommodityTradeTimeInfo> getTradeTimeList(StockInfo stock)
        {
            // A null stock or an empty code gives null. Otherwise a fresh MarketDataAnalysis is
            // loaded with the stock's trade times through setTradeTime and asked for the sessions
            // that apply at the current time.
            try
            {
                if (stock == null || string.IsNullOrEmpty(stock.code))
                {
                    return null;
                }
                MarketDataAnalysis marketdata = new MarketDataAnalysis();
                setTradeTime(marketdata, stock);
                return marketdata.getSingleTradeTimeInfoBySW(DateTime.Now);
            }
            catch (Exception err)
            {
                // Errors are logged and reported as null, the same as missing input.
                logException(err);
                return null;
            }
        }


        /// <summary>
        /// 交易时间
        /// </summary>
        /// <returns></returns>
        public static List<string> GetTradeTimeString(StockInfo stock = null)
        {
            // When no stock is passed, the currently selected stock is used. A null result means
            // no stock, no sessions, or an error.
            try
            {
                stock = stock ?? GlobalValues.currSelectedStockInfo;
                if (stock == null)
                {
                    return null;
                }

                List<CommodityTradeTimeInfo> lstSingleTradeTimeInfo = getTradeTimeList(stock);

                if (lstSingleTradeTimeInfo == null)
                {
                    return null;
                }

                // Sessions render as open-closeUncalc joined by " | ", at most three per line.
                int sepCount = 3; //每行显示交易段个数

                List<string> arrLineStrs = new List<string>(); //结果，每行显示一次数据
                if (lstSingleTradeTimeInfo.Count == 0)
                {
                    return null;
                }

                // Three or fewer sessions fit on a single line.
                if (lstSingleTradeTimeInfo.Count <= sepCount)
                {
                    string str = string.Join(" | ", lstSingleTradeTimeInfo.Select(x => ConvertToTime(x.open) + "-" + ConvertToTime(x.closeUncalc)).ToList());
                    arrLineStrs.Add(str);
                }
                else
                {
                    // Exact multiples split evenly; e.g. 6 sessions give 2 lines of 3.
                    if (lstSingleTradeTimeInfo.Count % sepCount == 0) //整除
                    {
                        int rows = lstSingleTradeTimeInfo.Count / sepCount;

                        for (int i = 0; i < rows; i++)
                        {
                            string str = string.Join(" | ", lstSingleTradeTimeInfo.Skip(i * sepCount).Take(sepCount).Select(x => ConvertToTime(x.open) + "-" + ConvertToTime(x.closeUncalc)).ToList());
                            arrLineStrs.Add(str);
                        }
                    }
                    else
                    {
                        // Other counts round up; e.g. 4 or 5 sessions give 2 rows and 7 give 3.
                        int rows = (int)Math.Ceiling(lstSingleTradeTimeInfo.Count * 1m / sepCount);
                        if (rows == 2)
                        {
                            // With two rows, the sessions are spread evenly instead of three then
                            // the rest; e.g. 4 gives 2 + 2 and 5 gives 3 + 2.
                            int more = (int)Math.Ceiling(lstSingleTradeTimeInfo.Count * 1m / rows);
                            for (int i = 0; i < rows; i++)
                            {
                                string str = string.Join(" | ", lstSingleTradeTimeInfo.Skip(i * more).Take(more).Select(x => ConvertToTime(x.open) + "-" + ConvertToTime(x.closeUncalc)).ToList());
                                arrLineStrs.Add(str);
                            }
                        }
                        else
                        {
                            // With three or more rows, lines fill three at a time and the
                            // remainder goes last; e.g. 7 gives 3, 3 and 1.
                            for (int i = 0; i < rows; i++)
                            {
                                string str = string.Join(" | ", lstSingleTradeTimeInfo.Skip(i * sepCount).Take(sepCount).Select(x => ConvertToTime(x.open) + "-" + ConvertToTime(x.closeUncalc)).ToList());
                                arrLineStrs.Add(str);
                            }
                        }
                    }
                }
                // Each element is one display line, in session order.
                return arrLineStrs;
            }
            catch (Exception err)
            {
                logException(err);
                return null;
            }
        }
    }
}
