using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Controls.Primitives;

using System.Windows.Forms;
using BaseLib;
using BaseLib.DraraVio;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;

using CommonClassLib;
using GroupTradeLib;

using ValneNia;
using FenneLio;
using VelnoVik;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;
using Point = System.Drawing.Point;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 界面窗口操作

        /// <summary>
        /// 打开菜单界面
        /// </summary>
        /// <param name="label">label</param>
        public void doLeftMenuClick(Label label)
        {
            try
            {
                // A null label ends the click without logging. Any exception from an opener below
                // is logged and swallowed by the catch, so a failing opener also skips the menu
                // sync and combo box steps that follow it for that click.
                if (label == null)
                {
                    return;
                }
                GlobalFunctions.logOperation("左边菜单点击开始处理！");
                // Branch order matters: the name is tested for Market, then pic, then Trade, then
                // Search, using case-sensitive substring searches. A name containing more than one
                // keyword goes to the first match, and a name containing none of them only writes
                // the two log lines.
                if (label.Name.IndexOf("Market") >= 0)
                {
                    //行情
                    GlobalValues.currMouseDoubleClickFlag = true;
                    // Set together with the double-click flag above for every Market label, before
                    // the exact name is matched.
                    GlobalValues.currMouseClickBuySale = 2;
                    SelectTabLabelMarket = label;
                    // The label is already stored as the market tab, so it stays stored even when
                    // no case below matches. Each case opens its screen first, then syncs the left
                    // menu to this label, then selects a search combo box type string fixed for
                    // that label. Because the sync comes after the open, it runs only if the
                    // opener did not throw.
                    if (SelectTabLabelMarket.Name == "label_MarketStockHK")
                    {
                        //打开港股行情界面
                        OpenMarketStockHK();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("1");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketStockAM")
                    {
                        //打开美股行情界面
                        OpenMarketStockAM();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("2");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketStockHA")
                    {
                        //打开港美股行情界面
                        OpenMarketStockHA();
                        SynLeftMenuSelectedItem(label);
                        // For the combined list, the combo box type follows that list form's
                        // current market. StockAM gives "2"; StockSell gives "2" or "1" depending
                        // on getstockType; anything else gives "1". If no form is registered under
                        // this key, the combo box is left unchanged.
                        if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHAList))
                        {
                            // The form is looked up again by its key rather than taken from the
                            // open call, so the choice reflects whatever market the registered
                            // list currently has selected.
                            string kind = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList).SelectedMarketType;
                            if (kind == "StockAM")
                            {
                                selectSearchComboxTypeByTypeValue("2");
                            }
                            else if (kind == "StockSell")
                            {
                                // For the StockSell view, the market is taken from getstockType
                                // compared with GlobalConstants.MarketType_StockAM, not from the
                                // view name.
                                if ((GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList).getstockType()
                                    == GlobalConstants.MarketType_StockAM)
                                {
                                    selectSearchComboxTypeByTypeValue("2");
                                }
                                else
                                {
                                    selectSearchComboxTypeByTypeValue("1");
                                }
                            }
                            else
                            {
                                selectSearchComboxTypeByTypeValue("1");
                            }
                        }

                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketStockCN")
                    {
                        //打开沪深行情界面
                        OpenMarketStockCN();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("4");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketFutures")
                    {
                        //打开外盘期指界面
                        OpenMarketFutures();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("3");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketInnerFutures")
                    {
                        //打开内盘期指界面
                        OpenMarketFuturesInner();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("5");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketSpotGold")
                    {
                        //打开外汇现货界面
                        OpenMarketSpotGold();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("6");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketSelf")
                    {
                        //打开自选行情界面
                        OpenMarketSelf();
                        // The self-selected list syncs the menu but sets no combo box type, so the
                        // previously selected type stays in place.
                        SynLeftMenuSelectedItem(label);
                    }

                }
                else if (label.Name.IndexOf("pic") >= 0)
                {
                    // Chart labels open the minute, K-line or tick view. Unlike the other
                    // branches, they never sync the left menu selection.
                    if (label.Name == "label_pic_minute")
                    {
                        openMinute();
                    }
                    else if (label.Name == "label_pic_kline")
                    {
                        openKLine();
                    }
                    else if (label.Name == "label_pic_tick")
                    {
                        OpenTick();
                    }
                    // Assigned after the open call, so if an opener throws, the previous market
                    // tab label is kept.
                    SelectTabLabelMarket = label;
                }
                else if (label.Name.IndexOf("Trade") >= 0)
                {
                    //交易
                    SelectTabLabelTrade = label;
                    // Trade cases open their screen and then sync the left menu. The search combo
                    // box is never touched for trades.
                    if (SelectTabLabelTrade.Name == "label_TradeStockHK")
                    {
                        OpenTradeStockHK();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockAM")
                    {
                        //打开美股交易
                        OpenTradeStockAM();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockOld")
                    {
                        //打开经典股票交易
                        OpenTradeStockOld();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeFuturesOld")
                    {
                        //打开外盘期指交易
                        OpenTradeFutures();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeInnerFuturesOld")
                    {
                        //打开内盘期指交易
                        OpenTradeFuturesInner();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeFuturesNew")
                    {
                        //打开新期指交易
                        OpenFuturesTradeNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockNew")
                    {
                        OpenStockTradeNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    // This starts a second if-chain instead of continuing the one above. Every
                    // name compared in both chains is distinct, so at most one opener still runs
                    // for a given label.
                    if (SelectTabLabelTrade.Name == "label_TradeStockCN")
                    {
                        //打开沪深交易
                        OpenTradeStockCN();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockCNNew")
                    {
                        //打开沪深新交易
                        OpenTradeStockCNNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeInnerFuturesNew")
                    {
                        //打开内盘期指交易新交易
                        OpenTradeFuturesInnerNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeSpotGoldOld")
                    {
                        //打开外汇现货交易老交易
                        OpenTradeSpotGoldOld();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeSpotGoldNew")
                    {
                        //打开外汇现货交易新交易
                        OpenTradeSpotGoldNew();
                        SynLeftMenuSelectedItem(label);
                    }
                }
                else if (label.Name.IndexOf("Search") >= 0)
                {
                    //查询
                    SelectTabLabelSearch = label;
                    // Query screens open without syncing the left menu selection. The label is
                    // stored as the current search tab even when no name below matches.
                    if (SelectTabLabelSearch.Name == "label_SearchOrder")
                    {
                        OpenOrderSearch();
                    }
                    else if (SelectTabLabelSearch.Name == "label_SearchGuaDan")
                    {
                        OpenGuaDanSearch();
                    }
                    else if (SelectTabLabelSearch.Name == "label_SearchFilled")
                    {
                        OpenFillSearch();
                    }
                    else if (SelectTabLabelSearch.Name == "label_SearchHold")
                    {
                        OpenHoldSearch();
                    }
                    else if (SelectTabLabelSearch.Name == "label_SearchAccount")
                    {
                        OpenAccountSearch();
                    }
                }
                // Reached only when no step above threw; on the exception path only the exception
                // is logged.
                GlobalFunctions.logOperation("左边菜单点击处理完成！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return;
            }
        }

        //#设备打开（牵引机） ： tractor
        /// <summary>
        /// 打开牵引机
        /// </summary>
        public void OpenTractor()
        {
            // FormIsExist checks the global registry by form ID, so a tractor form is created only
            // when none is registered; later calls go to activation instead.
            if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.Form_Tractor))
            {
                // The new tractor form gets this form as its container and Info_InfoHandler as its
                // handler. It is registered in the global form list and added to
                // NeedMarketFormList under its AddKey. TryAdd on the concurrent dictionary leaves
                // any existing entry with the same key in place.
                VelnoVik.Tractor.Form_Tractor tractor = new VelnoVik.Tractor.Form_Tractor();
                tractor.Container = this;
                tractor.InfoHandler += Info_InfoHandler;
                GlobalFunctions.AddForm(tractor);
                GlobalValues.NeedMarketFormList.TryAdd(tractor.AddKey, tractor);
                // Docked into the search pane next to whatever content is currently active there.
                tractor.Show(searchDockPane, searchDockPane.ActiveContent);
            }
            else
            {
                // Every loaded Form_Tractor is activated, not just the first one found.
                foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                {
                    if (pairs.Value is VelnoVik.Tractor.Form_Tractor)
                    {
                        activeWindow(pairs.Value as VelnoVik.Tractor.Form_Tractor);
                    }
                }
            }
        }

        /// <summary>
        /// 显示隐藏下单窗口
        /// </summary>
        /// <param name="showHideFlag"></param>
        /// <param name="showWidth"></param>
        public void showHideOtherOrderPanel(bool showHideFlag, int showWidth, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    // The proportion is the wanted width over the full dock panel width, e.g. 300
                    // / 1200 = 0.25. Nothing changes when the pane already has exactly that width.
                    if (showWidth != otherOrderDockPane.Width)
                    {
                        double p = showWidth / (double)dockPanel.Width;
                        otherOrderDockPane.SetNestedDockingProportion(p, false);
                    }
                }
                else
                {
                    // Hiding moves the splitter by the pane width plus a border on each side, e.g.
                    // 250 + 6 * 2 = 262 with the default border. The Width >= 0 test holds for any
                    // non-negative width, including an already collapsed pane.
                    if (otherOrderDockPane.Width >= 0)
                    {
                        otherOrderDockPane.MoveSplitter(otherOrderDockPane.Width + borderWidth * 2, false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示隐藏交易窗口
        /// </summary>
        /// <param name="showHideFlag"></param>
        /// <param name="showWidth"></param>
        public void showHideNewOrderPanel(bool showHideFlag, int showWidth, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    // The proportion is applied only when the pane has zero width or the
                    // initial-mode flag is set. That flag is shared with
                    // showHideOldOrderSearchPanel and is cleared here, so after the first
                    // qualifying call an already open pane keeps its current size.
                    if (newTradeOrderDockPane.Width == 0 || isSetModeInitial)
                    {
                        isSetModeInitial = false;
                        double p = showWidth / (double)dockPanel.Width;
                        newTradeOrderDockPane.SetNestedDockingProportion(p, false);
                    }
                }
                else
                {
                    if (newTradeOrderDockPane.Width >= 0)
                    {
                        // Unlike showHideOtherOrderPanel, this splitter offset is negated: the
                        // pane width plus two borders, so a 300-pixel pane moves the splitter by
                        // -312 with the default border.
                        newTradeOrderDockPane.MoveSplitter(-(newTradeOrderDockPane.Width + borderWidth * 2), false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示隐藏交易询价窗口相关的所有screen
        /// </summary>
        /// <param name="showHideFlag">显示：true</param>
        /// <param name="showHeight">1:设定大小；0：设置为最小</param>
        public void showHideOldOrderSearchPanel(bool showHideFlag, int showHeight, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    // The layout is built only when both the trade and search panes are collapsed
                    // and the initial-mode flag is still set. The flag is cleared first, so this
                    // block runs once each time the flag is set.
                    if (tradeDockPane.Height == 0 && searchDockPane.Height == 0 && isSetModeInitial)
                    {
                        isSetModeInitial = false;
                        double xscale = 0.6;
                        // 显示过程中调整大小的顺序为 市场行情->交易->查询
                        marketDockPane.SetNestedDockingProportion(xscale, false);
                        // Worked example: a dock panel height of 1000 leaves 400 for trade plus
                        // search. A showHeight of 200 gives yscale 0.5, so the trade pane is set
                        // to proportion 0.4 and the search pane to 1 - 0.5 = 0.5.
                        double tradeSearchDockPaneHeight = dockPanel.Height * (1 - xscale);
                        int tradeDockPaneHeight = showHeight;
                        double yscale = tradeDockPaneHeight / tradeSearchDockPaneHeight;
                        tradeDockPane.SetNestedDockingProportion(1 - xscale, false);
                        searchDockPane.SetNestedDockingProportion(1 - yscale, false);
                    }
                }
                else
                {
                    //隐藏过程中调整大小的顺序为 查询->交易
                    if (tradeDockPane.Height != 0 || searchDockPane.Height != 0)
                    {
                        // The search splitter moves first, by the trade height plus one border,
                        // and only when the trade pane has height; e.g. trade 200 with border 6
                        // gives -206. The trade offset on the next line is computed from heights
                        // read after that first move, plus two borders.
                        if (tradeDockPane.Height != 0)
                        {
                            searchDockPane.MoveSplitter(-(tradeDockPane.Height + borderWidth), false);
                        }
                        tradeDockPane.MoveSplitter(tradeDockPane.Height + searchDockPane.Height + borderWidth * 2, false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示隐藏交易询价窗口
        /// </summary>
        /// <param name="showHideFlag">显示：true</param>
        /// <param name="showHeight">1:设定大小；0：设置为最小</param>
        public void showHideOldOrderPanel(bool showHideFlag, int showHeight, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    // Nothing happens when the trade pane is already at least showHeight tall.
                    if (tradeDockPane.Height < showHeight)
                    {
                        // The space below the market pane is split so the trade pane gets
                        // showHeight. With a 1000-high dock panel and a 600-high market pane,
                        // otherHeight is 400; a showHeight of 150 then gives yscale 0.375, so the
                        // search pane is set to 0.625.
                        int otherHeight = dockPanel.Height - marketDockPane.Height;
                        if (otherHeight > showHeight)
                        {
                            //低于寄存高度，高度调整为此大小
                            double yscale = showHeight / (double)otherHeight;
                            searchDockPane.SetNestedDockingProportion(1 - yscale, false);
                        }
                        else
                        {
                            //高度过小，放下所有的窗口
                            double xscale = 0.6;
                            // When the space below the market pane is not larger than showHeight,
                            // the market pane is reset to 0.6 first. otherHeight is then
                            // recomputed from the dock height, e.g. (int)(1000 * 0.4) = 400,
                            // before the same ratio is applied.
                            marketDockPane.SetNestedDockingProportion(xscale, false);
                            otherHeight = (int)(dockPanel.Height * (1 - xscale));
                            double yscale = showHeight / (double)otherHeight;
                            tradeDockPane.SetNestedDockingProportion(1 - xscale, false);
                            searchDockPane.SetNestedDockingProportion(1 - yscale, false);
                        }
                    }
                }
                else
                {
                    if (tradeDockPane.Height >= 0)
                    {
                        // Hiding moves only the search splitter, by the trade height plus two
                        // borders, and leaves the market pane as it is.
                        searchDockPane.MoveSplitter(-(tradeDockPane.Height + borderWidth * 2), false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 切换主窗口的显示风格
        /// </summary>
        /// <param name="type"></param>
        public void changeMainWinDisplay(int type)
        {
            // Acts only when the main form was initialised without a configuration; otherwise the
            // call does nothing. The second argument is always true here.
            if (GlobalValues.InitialFormWithOutConfig)
            {
                ChgMainWinDispWithOutConfig(type, true);
            }
        }
        /// <summary>
        /// 打开独立窗口的快捷下单窗口
        /// </summary>
        public void openNewFloatClickOrderForm()
        {
            try
            {
                // The main form's TopMost is cleared while the floating order window is built and
                // shown. It is set back only when GlobalValues.isTopMost is true; if anything
                // throws first, it stays false.
                TopMost = false;
                FormControlContainer floatWin = new FormControlContainer(GlobalValues.DefaultLayoutForm);
                floatWin.Width = FormDragOrder.DefaultWidth;
                // The height is 80% of the main form's height, computed in decimal and truncated,
                // e.g. 1001 * 0.8 = 800.8 becomes 800. The width is FormDragOrder's default.
                floatWin.Height = (int)((decimal)(Height) * new decimal(0.8));
                floatWin.SupporFloat = false;
                // The layout handler places a FormDragOrder inside the container and returns that
                // child. The container is then locked and shown, owned by the default layout form.
                FormLayoutContentBase childForm = GlobalValues.DefaultLayoutForm.handler.SetForm(floatWin, typeof(FormDragOrder), true, true);
                floatWin.IsLocked = true;
                floatWin.Show(GlobalValues.DefaultLayoutForm);
                //向下单窗口发送初始化数据
                InfoData info = new InfoData();
                info.InfoType = InfoType.MarketList_Send_StockInfo;
                info.Info = GlobalValues.currSelectedStockInfo;
                (childForm as FormInterface)?.SendInfoToFrom(info);
                if (GlobalValues.isTopMost)
                {
                    TopMost = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 菜单使用
        /// 判断鼠标位置是否位于系统的主菜单区域
        /// </summary>
        /// <param name="point"></param>
        /// <param name="panel"></param>
        /// <returns></returns>
        private bool isOnSubMenuPanel(Point point, Panel panel)
        {
            // Returns false for a hidden panel and on any exception.
            bool isOnSub = false;
            try
            {
                if (!panel.Visible)
                {
                    return isOnSub;
                }
                // Bounds come from Location, i.e. the panel's parent coordinates, so the point
                // must be in that same space. Strict comparisons exclude the edge pixels: a panel
                // at X 10 with width 100 gives a right edge of 109, so only X from 11 to 108
                // counts as inside.
                double panelLeft = panel.Location.X;
                double panelTop = panel.Location.Y;
                double panelRight = panelLeft + panel.Width - 1;
                double panelBottom = panelTop + panel.Height - 1;
                GlobalFunctions.logOperation("isOnSubMenuPanel鼠标位置：x=" + point.X + ";y=" + point.Y + ";菜单范围x=" + panelLeft + "-" + panelRight + ";y=" + panelTop + "-" + panelBottom);
                if (point.X > panelLeft && point.X < panelRight && point.Y > panelTop && point.Y < panelBottom)
                {
                    isOnSub = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return isOnSub;
        }
        /// <summary>
        /// 判断鼠标位置是否位于系统的主菜单区域
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private bool isOnMainMenu(Point point)
        {
            return false;
        }
        /// <summary>
        /// 计算子类最大宽度
        /// </summary>
        /// <param name="pnl"></param>
        /// <returns></returns>
        private int GetMaxWidth(Panel pnl)
        {
            // Recurses into nested panels and measures labels. Controls of any other type count as
            // zero, so an empty panel, or one holding neither kind, returns 0.
            int w = 0;
            foreach (Control con in pnl.Controls)
            {
                int itemW = 0;
                if (con is Panel)
                {
                    itemW = GetMaxWidth(con as Panel);
                }
                else if (con is Label)
                {
                    Label label = con as Label;
                    // The measured text width is rounded up, scaled by 1.2, padded by 20 times the
                    // DPI factor, then truncated. A text 100.3 wide at DPI 1 gives 101 * 1.2 + 20
                    // = 141.2, so 141.
                    itemW = (int)(Math.Ceiling(label.CreateGraphics().MeasureString(label.Text, label.Font).Width) * 1.2 + 20 * GlobalValues.SystemDpi);
                }
                if (w < itemW)
                {
                    w = itemW;
                }
            }
            return w;
        }
        /// <summary>
        /// 关闭主窗口上的菜单窗口
        /// </summary>
        private void closeMainAllMenu()
        {
            try
            {
                // Walks all open forms and redraws each DummyDoc that is the active content of its
                // pane. Inactive documents and other forms are left untouched.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is DummyDoc)
                    {
                        DummyDoc doc = frm as DummyDoc;
                        //如果是活跃的，则重画
                        if (doc.PanelPane != null && doc.PanelPane.ActiveContent == doc)
                        {
                            GlobalFunctions.redrawControl(doc, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 鼠标单击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.PointToClient(Control.MousePosition);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变当前整体的风格
        /// </summary>
        /// <param name="skinNo"></param>
        /// <param name="freshFlag"></param>
        public void changeSkin(int skinNo, bool freshFlag = true)
        {
            try
            {
                GlobalFunctions.logOperation("  >换肤处理开始了！");
                // A successful custom skin from ZDSkinManager only recolours the main form and
                // returns. That skips the DPI row-height step, the freshFlag check and the market
                // row refresh below.
                if (BaseLib.ZDSkinManager.changeSkin(skinNo))
                {
                    //自定义换肤成功
                    GlobalFunctions.logOperation("  >自定义换肤完成改变主界面颜色！");
                    initMainFormColor();
                    GlobalFunctions.logOperation("  >自定义换肤完成改变主界面颜色完成！");
                    return;
                }
                // When the system DPI is not 1 and the layout was not already resized by DPI, the
                // market row height is recomputed from the main font scaled down by
                // SystemScaleRate, plus 5. E.g. a 9pt font at rate 1.5 gives a 6pt font; a
                // measured height of 11 then gives rows of 16. The result is stored both as an int
                // and as a string in the DrabetorGe settings.
                if (GlobalValues.SystemDpi != 1 && !GlobalValues.isResizeByDPI)
                {
                    float newMarkerListLabelFontHeight = (float)((float)GlobalValues.MainFontYaHei.Size / GlobalValues.SystemScaleRate);
                    Font nFont = new Font(GlobalValues.MainFontYaHei.FontFamily, newMarkerListLabelFontHeight, GlobalValues.MainFontYaHei.Style);
                    GlobalValues.MarketListRowHeight = (int)(GlobalFunctions.GetFontHeight(CreateGraphics(), nFont) + 5);
                    GlobalValues.DrabetorGe.other_Line_Height = GlobalValues.MarketListRowHeight.ToString();
                }
                // With freshFlag false the main form colours are not reapplied, but the active
                // market rows below are still refreshed.
                if (freshFlag)
                {
                    GlobalFunctions.logOperation("  >指定风格换肤完成改变主界面颜色2！");
                    initMainFormColor();
                    GlobalFunctions.logOperation("  >指定风格换肤完成改变主界面颜色完成2！");
                }
                GlobalFunctions.logOperation("  >换肤处理结束了！");
                //刷新行情数据（主要解决行情参数变更后（快涨提示样式）无数据变化不会重现渲染的问题）
                if (GlobalValues.activedMarketList != null)
                {
                    foreach (StockInfo stock in GlobalValues.activedMarketList)
                    {
                        stock.updateMarketData();
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 配置保存后重载皮肤 FormSetStyle保存后调用
        /// </summary>
        public void ChangeFormSkin()
        {
            try
            {
                GlobalFunctions.logOperation("  >换肤开始！");
                //一步一步来
                //1，交易窗口样式
                string configTradeMode = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "TradeModel", GlobalValues.SelfSystemSetConfig);
                //2，系统换肤
                //2.1 从配置文件取值
                string configSkin = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "SkinNo", GlobalValues.SelfSystemSetConfig);

                //也可以判断是否勾选选择自定义风格
                //加上判断不为空，并且自定义风格配置中的皮肤编号与配置不一致
                //方可使用配置中的skinNo,否则使用系统配置取skinNo
                string styleSkinNo = GlobalFunctions.getIniValueFromDic("SELFSTYLE", "SkinNo", GlobalValues.SelfStyleSetConfig);
                // Skin number precedence: a non-empty self-style value wins, then the user system
                // config. Only if the result is null per isNull is the default system config under
                // TradeFlag used.
                if (!string.IsNullOrEmpty(styleSkinNo) && configSkin != styleSkinNo)
                {
                    configSkin = styleSkinNo;
                }
                //2.2 从配置文件未取到值，则从默认配置文件取值
                if (GlobalFunctions.isNull(configSkin))
                {
                    configSkin = GlobalFunctions.getIniValueFromDic("TradeFlag", "SkinNo", GlobalValues.SystemSetConfig);
                }
                // Empty values leave the current trade model and skin number unchanged, so
                // changeSkin then reapplies whatever skin is already in
                // GlobalValues.currentSkinNo.
                if (!string.IsNullOrEmpty(configTradeMode))
                {
                    GlobalValues.CurrentTradeModel = GlobalFunctions.PaseInt(configTradeMode);
                }
                if (!string.IsNullOrEmpty(configSkin))
                {
                    GlobalValues.currentSkinNo = GlobalFunctions.PaseInt(configSkin);
                }

                //3，切换皮肤
                changeSkin(GlobalValues.currentSkinNo);
                GlobalFunctions.logOperation("  >换肤结束！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //主要是响应者两个方面，拖动和鼠标样式
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x0084)
                {
                    // The low and high 16 bits of LParam give X and Y. The short casts keep
                    // negative coordinates signed before the point is converted to client
                    // coordinates.
                    Point vPoint = new Point((short)((long)m.LParam & 0xFFFF), (short)((long)m.LParam >> 16 & 0xFFFF));
                    vPoint = PointToClient(vPoint);
                    // A maximized window gets the default hit-test result and returns here, so the
                    // toolbar drag check further down is never reached.
                    if (this.WindowState == FormWindowState.Maximized) { base.WndProc(ref m); return; }
                    //左. 　
                    if (vPoint.X <= 5)
                    {
                        // The X tests come first, so corners are decided inside the left and right
                        // 5-pixel strips. The top and bottom strips apply only between them; e.g.
                        // on an 800x600 client area, the point (2, 598) is handled by the left
                        // strip's bottom test.
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)Guying_HTTOPLEFT;
                        else if (vPoint.Y >= this.ClientSize.Height - 5)
                            m.Result = (IntPtr)16;
                        else
                            m.Result = (IntPtr)Guying_HTLEFT;
                    }
                    //右. 　
                    else if (vPoint.X >= this.ClientSize.Width - 5)
                    {
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)Guying_HTTOPRIGHT;
                        else if (vPoint.Y >= this.ClientSize.Height - 5)
                            m.Result = (IntPtr)Guying_HTBOTTOMRIGHT;
                        else
                            m.Result = (IntPtr)Guying_HTRIGHT;
                    }
                    //上.. 　
                    else if (vPoint.Y <= 5)
                        m.Result = (IntPtr)Guying_HTTOP;
                    //下.. 　
                    else if (vPoint.Y >= this.ClientSize.Height - 5)
                        m.Result = (IntPtr)Guying_HTBOTTOM;
                    // Inside the resize band this returns without base.WndProc; a point more than
                    // 5 pixels from every edge goes on to base.WndProc for its default hit code.
                    if (m.Result != IntPtr.Zero)
                        return;
                }
                //否则提示
                if (m.Msg == 0x112 && (int)m.WParam == 0Xf060 && !GlobalValues.exitNoNoticeFlag)
                {
                    // Exit checks run before the message reaches base.WndProc, and returning early
                    // drops the message so the window stays open. doPrepareExit fills canCloseFlag
                    // and isSuccess, and a false canCloseFlag cancels at once.
                    bool canCloseFlag = false;
                    bool isSuccess = false;
                    bool makerTaskExit = false;
                    strategyTriggerLogic.doPrepareExit(ref canCloseFlag, ref isSuccess, 0);//先停自主交易任务
                    if (!canCloseFlag)
                    {
                        //退出失败放弃关闭
                        return;
                    }

                    //是否已经启动自动报价
                    if (FormMakerMain.Instance != null && !FormMakerMain.Instance.CanClose())
                    {
                        // When the maker main form exists and refuses to close, the user is asked
                        // to confirm. OK stops its trigger task and sets makerTaskExit; Cancel
                        // drops the close.
                        string msg = GlobalFunctions.getTxtByKey("FormMakerMain_FormClosing_msg");
                        string title = GlobalFunctions.getTxtByKey("Msg_Title_200000");
                        makerTaskExit = MessageBox.Show(msg, title, MessageBoxButtons.OKCancel) == DialogResult.OK;
                        if (makerTaskExit)
                        {
                            //退出报价
                            FormMakerMain.Instance.trigger.taskTrigger_Stop();
                        }
                        else
                        {
                            return;
                        }
                    }
                    //auto系统交易停止
                    if ((isSuccess && canCloseFlag) || makerTaskExit)
                    {
                        // Blocks the UI thread for one second after a stop succeeded, before the
                        // message is passed on.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // Reached when the automated stop did not report success and no maker task
                        // was stopped. The user must confirm closing anyway, and Cancel drops the
                        // message.
                        string msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100106");
                        string msgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200009");
                        if (MessageBox.Show(msgContent, msgTitle, MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                        {
                            return;
                        }
                    }
                }
                if (m.Msg == 0x112)
                {
                    long position = m.WParam.ToInt64();
                }
                // Every message not returned early, including a confirmed close, gets default
                // handling here.
                base.WndProc(ref m);
                if (m.Msg == 0x112)
                {
                    long position = m.WParam.ToInt64();
                }

                if (m.Msg == 0x0084)
                {
                    // Only points outside the resize band of a non-maximized window, or any point
                    // of a maximized one, reach this check with a default hit-test result. Two
                    // specific result codes trigger the toolbar drag check. FormMain_MouseDown
                    // reads the cursor position itself, so its null arguments are not used.
                    int result = m.Result.ToInt32();
                    if (result == 1 || result == 2)
                    {
                        FormMain_MouseDown(null, null);
                    }
                }
                //窗口被激活
                if (m.Msg == 0x0201)
                {
                    FormMain_MouseDown(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Ignored unless isActivated is set.
                if (!isActivated)
                {
                    //非激活窗口不处理，直接返回
                    return;
                }
                // The drag zone is the top 24 client pixels, left of the X returned by
                // zdToolMenuControl1.MenuLocation. A press there stores the negated client point
                // as mouseOff, sets leftFlag and keeps leftPt; e.g. a press at (100, 10) stores
                // mouseOff (-100, -10).
                Point point = PointToClient(Control.MousePosition);
                //在工具栏区域可以拖动
                if (point.Y <= 24 && point.X < zdToolMenuControl1.MenuLocation())
                {
                    mouseOff = new Point(-point.X, -point.Y); //记录鼠标位置
                    leftFlag = true;
                    leftPt = point;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 打开新闻界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click creates, registers and docks a new news form; there is no existence
                // check like the one in the trade openers.
                FormNewsInfo formNews = new FormNewsInfo();
                GlobalFunctions.AddForm(formNews);
                formNews.Show(dockPanel);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开股票交易界面
        /// </summary>
        public void OpenTradeStockOld()
        {
            try
            {
                // With the unified trade form enabled, the classic stock trade view opens through
                // OpenTradeClassic and the dedicated form is never created.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(ZDEnumCls.TradeKind.StockOut);
                    return;
                }
                // Invoke runs the work on the UI thread when called from another thread; both
                // branches perform the same create-or-activate steps.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockOld))
                        {
                            // Created only when no form is registered under this ID. It is wired
                            // to Info_InfoHandler, added to the global form list and docked into
                            // dockPanel.
                            FormTradeStockOld formStock = new FormTradeStockOld();
                            formStock.InfoHandler += Info_InfoHandler;
                            GlobalFunctions.AddForm(formStock);
                            formStock.Show(dockPanel);
                        }
                        else
                        {
                            // An existing instance is activated and then told
                            // WindowActived(false); every matching entry in LoadFormList gets this
                            // treatment.
                            foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                            {
                                if (pairs.Value is FormTradeStockOld)
                                {
                                    activeWindow(pairs.Value as FormTradeStockOld);
                                    (pairs.Value as FormTradeStockOld).WindowActived(false);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockOld))
                    {
                        FormTradeStockOld formStock = new FormTradeStockOld();
                        formStock.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(formStock);
                        formStock.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                        {
                            if (pairs.Value is FormTradeStockOld)
                            {
                                activeWindow(pairs.Value as FormTradeStockOld);
                                (pairs.Value as FormTradeStockOld).WindowActived(false);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the invoked delegate come back through Invoke and are
                // logged here as well.
                GlobalFunctions.logException(ex);
                return;
            }
        }

        /// <summary>
        /// 打开股票交易界面(新界面)
        /// </summary>
        public void OpenStockTradeNew()
        {
            try
            {
                if (GlobalValues.isUseFormTradeAll)
                {
                    // When isUseFormTradeAll is set, the modern unified view replaces
                    // FormTradeStockNew.
                    OpenTradeModern(ZDEnumCls.TradeKind.StockOut);
                    return;
                }
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        // Same create-or-activate steps as OpenTradeStockOld, keyed by the
                        // FormTradeStockNew ID.
                        if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockNew))
                        {
                            FormTradeStockNew formStock = new FormTradeStockNew();
                            formStock.InfoHandler += Info_InfoHandler;
                            GlobalFunctions.AddForm(formStock);
                            formStock.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                            {
                                if (pairs.Value is FormTradeStockNew)
                                {
                                    activeWindow(pairs.Value as FormTradeStockNew);
                                    (pairs.Value as FormTradeStockNew).WindowActived(false);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockNew))
                    {
                        FormTradeStockNew formStock = new FormTradeStockNew();
                        formStock.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(formStock);
                        formStock.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                        {
                            if (pairs.Value is FormTradeStockNew)
                            {
                                activeWindow(pairs.Value as FormTradeStockNew);
                                (pairs.Value as FormTradeStockNew).WindowActived(false);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return;
            }
        }
        /// <summary>
        /// 打开沪深（新界面）
        /// </summary>
        public void OpenStockCNTradeNew()
        {
            try
            {
                // Unlike the two openers above, this one has no unified-form check and activates
                // an existing instance without calling WindowActived.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCNNew))
                        {
                            FormTradeStockCNNew formStock = new FormTradeStockCNNew();
                            formStock.InfoHandler += Info_InfoHandler;
                            GlobalFunctions.AddForm(formStock);
                            formStock.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                            {
                                if (pairs.Value is FormTradeStockCNNew)
                                {
                                    activeWindow(pairs.Value as FormTradeStockCNNew);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCNNew))
                    {
                        FormTradeStockCNNew formStock = new FormTradeStockCNNew();
                        formStock.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(formStock);
                        formStock.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> pairs in GlobalValues.LoadFormList)
                        {
                            if (pairs.Value is FormTradeStockCNNew)
                            {
                                activeWindow(pairs.Value as FormTradeStockCNNew);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Logs any failure from either branch, including one raised inside the invoked
                // delegate.
                GlobalFunctions.logException(ex);
                return;
            }
        }
        #endregion
    }
}
