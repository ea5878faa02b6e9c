/*
 * Routes left-menu label clicks to the main form's window-opening methods and sizes the dock panes
 * for the order and search panels. It also applies skins and handles window messages for edge
 * resizing, close confirmation, title-bar dragging and a cross-process duplicate-login check. The
 * opening methods share one pattern: GlobalFunctions.FormIsExist is checked with a numeric form
 * key, and a missing window is created, registered with GlobalFunctions.AddForm and shown. An
 * existing one is found in GlobalValues.LoadFormList and activated. The panel methods share the
 * isSetModeInitial flag, and ChangeFormSkin works out a skin number from configuration before
 * calling changeSkin. Most methods catch exceptions and pass them to GlobalFunctions.logException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using System.Collections.Concurrent;
using FenneLio;
using BaseLib;
using BaseLib.DraraVio;
using BaseLib.TelnoRio.Forms;
using ShZd.Common.Structs;
using System.Net.NetworkInformation;
using System.Security.Principal;
using CTPInvoke;
using DevExpress.XtraEditors;
using System.Threading;
using VelnoVik;
using ValneNia;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 处理菜单项点击激发事件
        /// </summary>
        public void doLeftMenuClick(Label label)
        {
            // Dispatch is by substring of label.Name, tested in the order Market, pic, Trade,
            // Search, so a name containing more than one of these goes to the first group that
            // matches. A name matching no group only writes the two log lines. If an opened window
            // throws, the exception is logged and the completion log line is skipped.
            try
            {
                // A null label returns before anything is logged or any selection field changes.
                if (label == null)
                {
                    return;
                }

                GlobalFunctions.logOperation("左边菜单点击开始处理！");
                if (label.Name.IndexOf("Market") >= 0)
                {
                    // Both global flags are set for every name containing "Market", including
                    // names that match none of the labels tested below.
                    GlobalValues.currMouseDoubleClickFlag = true;
                    GlobalValues.currMouseClickBuySale = 2;

                    // The label is stored before the name chain runs, so SelectTabLabelMarket
                    // changes even for a market label that opens nothing.
                    SelectTabLabelMarket = label;
                    if (SelectTabLabelMarket.Name == "label_MarketStockHK")
                    {
                        OpenMarketStockHK();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("1");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketStockAM")
                    {
                        OpenMarketStockAM();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("2");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketStockHA")
                    {
                        OpenMarketStockHA();
                        SynLeftMenuSelectedItem(label);
                        // The search type for this list follows the state of form 2022. "StockAM"
                        // selects "2"; "StockSell" selects "2" or "1" depending on getstockType;
                        // any other value selects "1". If no form 2022 exists after the open call,
                        // the search combo is left unchanged.
                        if (GlobalFunctions.FormIsExist(2022))
                        {
                            // The as cast gives null if form 2022 is not a FormStockHAList, and
                            // the property access then throws into the catch below.
                            string currType = (GlobalFunctions.getFormByFormKey(2022) as FormStockHAList).SelectedMarketType;
                            if (currType == "StockAM")
                            {
                                selectSearchComboxTypeByTypeValue("2");
                            }
                            else if (currType == "StockSell")
                            {
                                if ((GlobalFunctions.getFormByFormKey(2022) as FormStockHAList).getstockType() == GlobalConstants.MarketType_StockAM)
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
                    else if(SelectTabLabelMarket.Name == "label_MarketStockCN") {
                        OpenMarketStockCN();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("4");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketFutures")
                    {
                        OpenMarketFutures();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("3");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketInnerFutures")
                    {
                        OpenMarketFuturesInner();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("5");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketSpotGold")
                    {
                        OpenMarketSpotGold();
                        SynLeftMenuSelectedItem(label);
                        selectSearchComboxTypeByTypeValue("6");
                    }
                    else if (SelectTabLabelMarket.Name == "label_MarketSelf")
                    {
                        // This entry syncs the left menu but leaves the search combo type as it
                        // was.
                        OpenMarketSelf();
                        SynLeftMenuSelectedItem(label);
                    }
                }
                else if (label.Name.IndexOf("pic") >= 0)
                {
                    // Chart entries open a view without calling SynLeftMenuSelectedItem. Unlike
                    // the market group, the label is stored as the market selection only after the
                    // open call has returned.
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
                    SelectTabLabelMarket = label;
                }
                else if (label.Name.IndexOf("Trade") >= 0)
                {
                    // SelectTabLabelTrade is assigned before matching, so it changes even when the
                    // name matches no trade label.
                    SelectTabLabelTrade = label;
                    if (SelectTabLabelTrade.Name == "label_TradeStockHK")
                    {
                        OpenTradeStockHK();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockAM")
                    {
                        OpenTradeStockAM();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockOld")
                    {
                        OpenTradeStockOld();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeFuturesOld")
                    {
                        OpenTradeFutures();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeInnerFuturesOld")
                    {
                        OpenTradeFuturesInner();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeFuturesNew")
                    {
                        OpenFuturesTradeNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockNew")
                    {
                        OpenStockTradeNew();
                        SynLeftMenuSelectedItem(label);
                    }

                    // This second chain starts a new if rather than continuing the else-if chain
                    // above. Every name tested in both chains is distinct, so one label still
                    // opens at most one trade window.
                    if (SelectTabLabelTrade.Name == "label_TradeStockCN")
                    {
                        OpenTradeStockCN();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeStockCNNew")
                    {
                        OpenTradeStockCNNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeInnerFuturesNew")
                    {
                        OpenTradeFuturesInnerNew();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeSpotGoldOld")
                    {
                        OpenTradeSpotGoldOld();
                        SynLeftMenuSelectedItem(label);
                    }
                    else if (SelectTabLabelTrade.Name == "label_TradeSpotGoldNew")
                    {
                        OpenTradeSpotGoldNew();
                        SynLeftMenuSelectedItem(label);
                    }
                }
                else if (label.Name.IndexOf("Search") >= 0)
                {
                    // Search entries open a query window but never call SynLeftMenuSelectedItem,
                    // so the left menu highlight is not synced here.
                    SelectTabLabelSearch = label;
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
                GlobalFunctions.logOperation("左边菜单点击处理完成！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 牵引头
        /// </summary>
        public void OpenTractor()
        {
            // Form key 1056 decides between creating the window and activating the one already
            // loaded.
            if (!GlobalFunctions.FormIsExist(1056))
            {

                var form_Tractor = new VelnoVik.Tractor.Form_Tractor();
                form_Tractor.Container = this;
                form_Tractor.InfoHandler += Info_InfoHandler;

                GlobalFunctions.AddForm(form_Tractor);
                // The window is registered both as a loaded form and in NeedMarketFormList. TryAdd
                // on the concurrent dictionary keeps any entry already stored under the same
                // AddKey.
                GlobalValues.NeedMarketFormList.TryAdd(form_Tractor.AddKey, form_Tractor);

                // The window is docked into searchDockPane, placed relative to that pane's active
                // content.
                form_Tractor.Show(searchDockPane, searchDockPane.ActiveContent);
            }
            else
            {

                // Every loaded Form_Tractor is activated, not just the first one found.
                foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                {
                    if (kvp.Value is VelnoVik.Tractor.Form_Tractor)
                    {
                        activeWindow(kvp.Value as VelnoVik.Tractor.Form_Tractor);
                    }
                }
            }

        }

        /// <summary>
        /// Showing resizes only when showWidth differs from the current width, using a share of
        /// dockPanel's width: 300 / 1200 gives 0.25. Hiding moves the splitter by the pane width
        /// plus two borders: 200 + 6 * 2 = 212. The offset is positive here and negative in
        /// showHideNewOrderPanel.
        /// </summary>
        public void showHideOtherOrderPanel(bool showHideFlag, int showWidth, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    if (showWidth != otherOrderDockPane.Width)
                    {
                        double proportion = (double)showWidth / dockPanel.Width;
                        otherOrderDockPane.SetNestedDockingProportion(proportion);
                    }
                }
                else
                {
                    if (otherOrderDockPane.Width >= 0)
                    {
                        otherOrderDockPane.MoveSplitter(otherOrderDockPane.Width + (borderWidth * 2));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Showing resizes only when the pane has zero width or isSetModeInitial is still set;
        /// otherwise the current width stays even if it differs from showWidth. isSetModeInitial is
        /// shared with showHideOldOrderSearchPanel, so whichever of the two consumes it first
        /// clears it for the other.
        /// </summary>
        public void showHideNewOrderPanel(bool showHideFlag, int showWidth, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    if (newTradeOrderDockPane.Width == 0 || isSetModeInitial)
                    {
                        isSetModeInitial = false;
                        double proportion = (double)showWidth / dockPanel.Width;
                        newTradeOrderDockPane.SetNestedDockingProportion(proportion);
                    }
                }
                else
                {
                    if (newTradeOrderDockPane.Width >= 0)
                    {
                        // The splitter offset is negative here: a width of 250 with the default
                        // border gives -(250 + 12) = -262.
                        newTradeOrderDockPane.MoveSplitter(-(newTradeOrderDockPane.Width + borderWidth * 2));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Showing lays the panes out only on the first call, when both trade and search panes have
        /// zero height and isSetModeInitial is set. Later show calls change nothing. Hiding
        /// collapses the search pane first and then the trade pane.
        /// </summary>
        public void showHideOldOrderSearchPanel(bool showHideFlag, int showHeight, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    if (tradeDockPane.Height == 0 && searchDockPane.Height == 0 && isSetModeInitial)
                    {
                        isSetModeInitial = false;
                        double marketProportion = 0.6;
                        marketDockPane.SetNestedDockingProportion(marketProportion);
                        // Example: dockPanel height 1000 with market at 0.6 leaves 400 for the
                        // trade and search panes. With showHeight 200, tradeProportion is 200 /
                        // 400 = 0.5, and the search pane is set to 1 - 0.5 = 0.5.
                        double totalHeight = dockPanel.Height * (1 - marketProportion);
                        double tradeProportion = showHeight / totalHeight;
                        tradeDockPane.SetNestedDockingProportion(1 - marketProportion);
                        searchDockPane.SetNestedDockingProportion(1 - tradeProportion);
                    }
                }
                else
                {
                    if (tradeDockPane.Height != 0 || searchDockPane.Height != 0)
                    {
                        // 先压缩searchDockPane
                        if (tradeDockPane.Height != 0)
                        {
                            // When the trade pane is visible, the search splitter is first moved
                            // back by the trade height plus one border, e.g. -(150 + 6) = -156.
                            searchDockPane.MoveSplitter(-(tradeDockPane.Height + borderWidth));
                        }
                        // The trade splitter then moves by both heights plus two borders, e.g. 150
                        // + 100 + 12 = 262.
                        tradeDockPane.MoveSplitter(tradeDockPane.Height + searchDockPane.Height + borderWidth * 2);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Showing acts only when the trade pane is shorter than showHeight; hiding moves the
        /// search splitter back by the trade height plus two borders.
        /// </summary>
        public void showHideOldOrderPanel(bool showHideFlag, int showHeight, int borderWidth = 6)
        {
            try
            {
                if (showHideFlag)
                {
                    if (tradeDockPane.Height < showHeight)
                    {
                        // Example: dockPanel 1000 and market 700 leave 300. For showHeight 200 the
                        // proportion is 200 / 300 ≈ 0.667, so the search pane gets about 0.333 and
                        // the market pane keeps its size.
                        int availableHeight = dockPanel.Height - marketDockPane.Height;
                        if (availableHeight > showHeight)
                        {
                            double proportion = (double)showHeight / availableHeight;
                            searchDockPane.SetNestedDockingProportion(1 - proportion);
                        }
                        else
                        {
                            // When the space below the market pane is too small, the market pane
                            // is reset to 0.6. Example: for a 1000-high dockPanel this leaves
                            // (int)(1000 * 0.4) = 400, and showHeight 200 gives proportion 0.5.
                            double marketProportion = 0.6;
                            marketDockPane.SetNestedDockingProportion(marketProportion);
                            availableHeight = (int)(dockPanel.Height * (1 - marketProportion));
                            double proportion = (double)showHeight / availableHeight;
                            tradeDockPane.SetNestedDockingProportion(1 - marketProportion);
                            searchDockPane.SetNestedDockingProportion(1 - proportion);
                        }
                    }
                }
                else
                {
                    if (tradeDockPane.Height >= 0)
                    {
                        searchDockPane.MoveSplitter(-(tradeDockPane.Height + borderWidth * 2));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Calls ChgMainWinDispWithOutConfig only when GlobalValues.InitialFormWithOutConfig is
        /// set; otherwise the call has no effect.
        /// </summary>
        public void changeMainWinDisplay(int type)
        {
            if (GlobalValues.InitialFormWithOutConfig)
            {

                ChgMainWinDispWithOutConfig(type);
            }
        }

        /// <summary>
        /// 打开一个显示方式为表格样式下单界面
        /// </summary>
        public void openNewFloatClickOrderForm()
        {
            try
            {
                // TopMost is cleared while the container is created and shown. It is restored only
                // when GlobalValues.isTopMost is set, and stays false if an exception is thrown
                // before that check.
                TopMost = false;
                FormControlContainer container = new FormControlContainer(GlobalValues.DefaultLayoutForm);
                container.Width = FormDragOrder.DefaultWidth;
                // The height is 80% of the main window, computed in decimal and truncated: a
                // 1000-pixel window gives 800.
                container.Height = (int)(this.Height * 0.8m);
                container.SupporFloat = false;

                // 复制当前行情
                FormLayoutContentBase form = GlobalValues.DefaultLayoutForm.handler.SetForm(container, typeof(FormDragOrder), true, true);
                // The group id is set to -1 before the container is shown.
                container.GroupId = -1;
                container.Show(GlobalValues.DefaultLayoutForm);

                // The new form receives info type 1039 carrying the currently selected stock. The
                // null-conditional call skips sending when the form is not a FormInterface.
                InfoData infoData = new InfoData();
                infoData.InfoType = 1039;
                infoData.Info = GlobalValues.currSelectedStockInfo;
                (form as FormInterface)?.SendInfoToFrom(infoData);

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
        /// The point must be in the same coordinate space as panel.Location, which is the panel
        /// parent's client area. A hidden panel always returns false.
        /// </summary>
        private bool isOnSubMenuPanel(Point point, Panel panel)
        {
            bool result = false;
            try
            {
                if (!panel.Visible)
                {
                    return result;
                }

                double left = panel.Location.X;
                double top = panel.Location.Y;
                double right = left + panel.Width - 1;
                double bottom = top + panel.Height - 1;

                GlobalFunctions.logOperation("isOnSubMenuPanel鼠标位置：x="
                    + point.X + ";y=" + point.Y + ";菜单范围x=" + left + "-" + right + ";y=" + top + "-" + bottom);
                // The strict comparisons against right = left + width - 1 exclude both border
                // pixels. Example: Location.X 10 and Width 100 accept X from 11 to 108 only; Y is
                // tested the same way.
                if (point.X > left && point.X < right)
                {
                    if (point.Y > top && point.Y < bottom)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return result;
        }

        /// <summary>
        /// 判断某个坐标是否在主菜单上
        /// </summary>
        /// <param name="point">坐标</param>
        /// <returns>true 在菜单上，false 不在菜单上</returns>
        private bool isOnMainMenu(Point point)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// 获取子菜单中最大宽度
        /// </summary>
        /// <param name="pnl"></param>
        /// <returns></returns>
        private int GetMaxWidth(Panel pnl)
        {
            // Recurses into nested panels and returns the widest label found at any depth.
            // Controls that are neither Panel nor Label count as 0, and an empty panel returns 0.
            int width = 0;
            foreach (Control control in pnl.Controls)
            {
                int tmpWidth = 0;
                if (control is Panel)
                {
                    tmpWidth = GetMaxWidth(control as Panel);
                }
                else if (control is Label)
                {
                    Label label = control as Label;
                    // Label width is the text width rounded up, times 1.2, plus 20 scaled by DPI,
                    // then truncated. Example: text width 50.3 at DPI 1.0 gives 51 * 1.2 + 20 =
                    // 81.2, so 81.
                    tmpWidth = (int)(Math.Ceiling(label.CreateGraphics().MeasureString(label.Text, label.Font).Width) * 1.2 + 20 * GlobalValues.SystemDpi);
                }
                if (width < tmpWidth)
                {
                    width = tmpWidth;
                }
            }
            return width;
        }

        /// <summary>
        /// 隐藏所有菜单
        /// </summary>
        private void closeMainAllMenu()
        {
            try
            {
                // Walks every open form and redraws each DummyDoc that is the active content of
                // its own pane. Documents with no pane, or not in front, are skipped.
                foreach (Control control in Application.OpenForms)
                {
                    if (control is DummyDoc)
                    {
                        DummyDoc form = control as DummyDoc;
                        if (form.PanelPane != null && form.PanelPane.ActiveContent == form)
                        {
                            GlobalFunctions.redrawControl(form, true);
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
        /// 基础窗口点击激发主窗口鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                    Point point = PointToClient(Control.MousePosition);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 换肤

        /// <summary>
        /// 根据皮肤编号切歌换肤
        /// </summary>
        /// <param name="skinNo">皮肤编号</param>
        /// <param name="freshFlag">flase不刷新当前界面，true刷新当前界面</param>
        public void changeSkin(int skinNo, bool freshFlag=true)
        {
            // When ZDSkinManager.changeSkin reports a custom skin applied, only the main form
            // colours are refreshed before returning. freshFlag, the DPI row-height step and the
            // market refresh are then skipped. Otherwise the DPI step runs, colours are refreshed
            // when freshFlag is set, and every active stock reloads its market data.
            try
            {
                GlobalFunctions.logOperation("  >换肤处理开始了！");
                bool changeFlag = ZDSkinManager.changeSkin(skinNo);

                if (changeFlag)
                {
                    // 1.刷新主窗口皮肤
                    GlobalFunctions.logOperation("  >自定义换肤完成改变主界面颜色！");
                    // 3.刷新其他窗口皮肤
                    initMainFormColor();
                    GlobalFunctions.logOperation("  >自定义换肤完成改变主界面颜色完成！");

                    return;
                }

                // On a scaled display not already resized by DPI, the row height is recomputed
                // from the unscaled font size. For example, 12 / 1.5 gives 8 pt, and the row
                // height is the font height + 5. The value is mirrored as a string into DrabetorGe.
                if (GlobalValues.SystemDpi != 1f && !GlobalValues.isResizeByDPI)
                {
                    float emSize = GlobalValues.MainFontYaHei.Size / GlobalValues.SystemScaleRate;
                    Font tmpFont = new Font(GlobalValues.MainFontYaHei.FontFamily, emSize, GlobalValues.MainFontYaHei.Style);
                    GlobalValues.MarketListRowHeight = GlobalFunctions.GetFontHeight(this.CreateGraphics(), tmpFont) + 5;
                    GlobalValues.DrabetorGe.other_Line_Height = GlobalValues.MarketListRowHeight.ToString();
                }

                if (freshFlag)
                {
                    GlobalFunctions.logOperation("  >指定风格换肤完成改变主界面颜色2！");
                    // 3.刷新其他窗口皮肤
                    initMainFormColor();

                    GlobalFunctions.logOperation("  >指定风格换肤完成改变主界面颜色完成2！");
                }

                GlobalFunctions.logOperation("  >换肤处理结束了！");

                //  使用皮肤刷新当前窗口
                if (GlobalValues.activedMarketList != null)
                {
                    // Each StockInfo in the active market list calls updateMarketData so that
                    // visible rows pick up the new skin; a null list is skipped.
                    foreach (StockInfo stockInfo in GlobalValues.activedMarketList)
                    {
                        stockInfo.updateMarketData();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理界面换肤、风格改变
        /// </summary>
        public void ChangeFormSkin()
        {
            try
            {
                // The skin number is resolved in this order. First comes DefaultLayOut/SkinNo from
                // SelfSystemSetConfig, which a non-empty SELFSTYLE/SkinNo in SelfStyleSetConfig
                // replaces. If the result is still judged null by GlobalFunctions.isNull,
                // TradeFlag/SkinNo from SystemSetConfig is used.
                GlobalFunctions.logOperation("  >换肤开始！");
                string tradeModelStr = GlobalFunctions.getIniValueFromDic("DefaultLayOut"
                    , "TradeModel"
                    , GlobalValues.SelfSystemSetConfig);

                string skinNoStr = GlobalFunctions.getIniValueFromDic("DefaultLayOut"
                    , "SkinNo"
                    , GlobalValues.SelfSystemSetConfig);

                string skinNoStrExt = GlobalFunctions.getIniValueFromDic("SELFSTYLE", "SkinNo", GlobalValues.SelfStyleSetConfig);
                if (!string.IsNullOrEmpty(skinNoStrExt))
                {
                    if (skinNoStr != skinNoStrExt)
                    {
                        skinNoStr = skinNoStrExt;
                    }
                }

                if (GlobalFunctions.isNull(skinNoStr))
                {
                    skinNoStr = GlobalFunctions.getIniValueFromDic("TradeFlag"
                        , "SkinNo"
                        , GlobalValues.SystemSetConfig);
                }

                if (!string.IsNullOrEmpty(tradeModelStr))
                {
                    // An empty value leaves the previous CurrentTradeModel in place; the same
                    // holds for currentSkinNo below.
                    GlobalValues.CurrentTradeModel = GlobalFunctions.PaseInt(tradeModelStr);
                }
                if (!string.IsNullOrEmpty(skinNoStr))
                {
                    GlobalValues.currentSkinNo = GlobalFunctions.PaseInt(skinNoStr);
                }

                // changeSkin runs with the default freshFlag of true, using whatever currentSkinNo
                // holds even if no config value was found.
                changeSkin(GlobalValues.currentSkinNo);

                GlobalFunctions.logOperation("  >换肤结束！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 拦截系统关闭
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x84)//0x0084为WM_NCHITTEST消息  
                {
                    // The low and high 16 bits of LParam are the screen X and Y. The short casts
                    // keep negative coordinates negative: LParam 0x00C80064 gives (100, 200),
                    // while a low word of 0xFFF6 gives X = -10.
                    Point vPoint = new Point((short)((long)m.LParam & 0xFFFF), (short)((long)m.LParam >> 16 & 0xFFFF));
                    // The screen point is converted to client coordinates so it can be compared
                    // with ClientSize below.
                    vPoint = PointToClient(vPoint);

                    // While maximized the window gets the default hit code and returns here, so
                    // the borderless window offers no resize edges.
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        base.WndProc(ref m);
                        return;
                    }
                    // The resize band is 5 pixels on each side, and the left and right edges are
                    // tested before top and bottom so corners take precedence. Example: with a
                    // client size of 800x600, (798, 300) reports the right edge, and (2, 598)
                    // reports the lower-left code.
                    if (vPoint.X <= 5)
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)Guying_HTTOPLEFT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)16;
                        else m.Result = (IntPtr)Guying_HTLEFT;
                    else if (vPoint.X >= ClientSize.Width - 5)
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)Guying_HTTOPRIGHT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)Guying_HTBOTTOMRIGHT;
                        else m.Result = (IntPtr)Guying_HTRIGHT;
                    else if (vPoint.Y <= 5)
                        m.Result = (IntPtr)Guying_HTTOP;
                    else if (vPoint.Y >= ClientSize.Height - 5)
                        m.Result = (IntPtr)Guying_HTBOTTOM;
                    // Inside the resize band this returns without calling base.WndProc, so only the
                    // hit code chosen above is reported for this message.
                    if (m.Result != IntPtr.Zero)
                        return;
                }

                // Close requests are intercepted only when exitNoNoticeFlag is false. Returning
                // early from this block swallows the message, so the window stays open.
                if (m.Msg == 0x112 /*WM_SYSCOMMAND*/ && (int)m.WParam == 0xF060 && !GlobalValues.exitNoNoticeFlag) //0xF060==SC_CLOSE   
                {
                    // doPrepareExit fills both flags by reference. When prepareEndStrategy comes
                    // back false, the close is dropped without any prompt.
                    bool prepareEndStrategy = false;
                    bool endStratege = false;
                    bool endTaskTri = false;
                    // 检测倍加策略的运行状态
                    strategyTriggerLogic.doPrepareExit(ref prepareEndStrategy, ref endStratege);
                    if (!prepareEndStrategy)
                    {
                        return;
                    }

                    // If the FormMakerMain instance refuses to close, the user is asked. OK stops
                    // its task trigger and continues closing; Cancel drops the close.
                    if (FormMakerMain.Instance != null && !FormMakerMain.Instance.CanClose())
                    {
                        endTaskTri = MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_FormClosing_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                        if (endTaskTri) FormMakerMain.Instance.trigger.taskTrigger_Stop();
                        else return;
                    }
                    if (endTaskTri || endStratege)
                    {
                        // When a strategy or the task trigger was just stopped, the UI thread
                        // pauses for one second and the close goes ahead without the usual
                        // confirmation.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // In every other case the standard exit confirmation is shown, and Cancel
                        // drops the close.
                        string msg = GlobalFunctions.getTxtByKey("Msg_Content_100106");
                        string title = GlobalFunctions.getTxtByKey("Msg_Title_200009");
                        if (MessageBox.Show(msg, title, MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                        {
                            return;
                        }
                    }

                }

                // Messages handled earlier never reach this point: hit-test messages in the resize
                // band and cancelled closes have already returned.
                base.WndProc(ref m);

                // 鼠标在标题栏移动需要移动窗体
                if (m.Msg == 0x0084)
                {
                    // After the default handling, a hit code of 1 or 2 calls FormMain_MouseDown to
                    // record a possible drag start, passing null arguments, which that method
                    // never reads.
                    int result = m.Result.ToInt32();
                    if (result == 1 || result == 2)
                    {
                        FormMain_MouseDown(null, null);
                    }
                }

                // Message 0x201 triggers the same drag-start recording as the hit-test case above.
                if (m.Msg == 0x201 || m.Msg == 0x0201)
                {
                    FormMain_MouseDown(null, null);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        protected override void DefWndProc(ref Message m)
        {
            try
            {
                // 0x4A is WM_COPYDATA. Only payloads whose WParam equals
                // CopyDataTypes.MultipleLoginCheck are handled here; any other message goes to the
                // base handler.
                if (m.Msg == 0x4A)
                {
                    if ((int)m.WParam == (int)GlobalConstants.CopyDataTypes.MultipleLoginCheck)
                    {
                        // 处理无重复用户
                        // 获取数据
                        COPYDATASTRUCT mystr = new COPYDATASTRUCT();
                        Type mytype = mystr.GetType();
                        mystr = (COPYDATASTRUCT)m.GetLParam(mytype);
                        // lpData holds text in the form usertype@userid@model, split on '@' below.
                        var currStr = mystr.lpData;
                        //发送数据为：usertype@userid@model
                        GlobalFunctions.logOperation("接收多开模式登录用户重复check " + currStr);
                        var strArr = currStr.Split('@');
                        // The reply defaults to 0, meaning no match, and stays 0 for every early
                        // return below.
                        m.Result = IntPtr.Zero;
                        // A payload with any field count other than three is answered with 0.
                        if (strArr.Length != 3)
                            return;
                        // The first field is converted to a user type, and the login info for that
                        // type must be logged in.
                        var userType = strArr[0].Int();
                        var loginfo = AccountManager.GetLoginInfo((ZDUserType)userType);
                        if (!loginfo.IsLoggedIn)
                            return;
                        // The second field must match the logged-in user id as decided by
                        // IsEquals, otherwise 0 is returned.
                        if (!strArr[1].IsEquals(loginfo.UserId))
                            return;
                        // For user types in ZDUserType.BUSINESS, the model field must also agree
                        // with the account's simulation flag. A model of "2" matches only a
                        // simulation login, and any other value matches only a non-simulation
                        // login.
                        if (ZDUserType.BUSINESS.Contains((ZDUserType)loginfo.ZDUserType) && loginfo.LoginAccountView.IsSimulation != (strArr[2] == "2"))
                            return;
                        // A reply of 1 tells the sender that this process has the same user logged
                        // in. The handled message returns without reaching base.DefWndProc.
                        m.Result = new IntPtr(1);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Unhandled messages, and handled ones whose processing threw, fall through to the
            // default handling.
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// 窗口左键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Nothing is recorded until the form has been activated.
                if (!isActivated)
                    return;
                Point point = PointToClient(Control.MousePosition);
                // A drag can start only in the top 24 client pixels and left of the position
                // returned by zdToolMenuControl1.MenuLocation().
                if (point.Y > 24 || point.X >= zdToolMenuControl1.MenuLocation())
                    return;

                // mouseOff stores the negated client point, e.g. a press at (30, 10) gives (-30,
                // -10). leftFlag marks the drag as started and leftPt keeps the raw point.
                mouseOff = new Point(-point.X, -point.Y); //得到变量的值
                leftFlag = true;
                leftPt = point;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 资讯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // A new news window is created, registered and docked on every click; there is no
                // existence check as in the other open methods.
                FormNewsInfo fm = new FormNewsInfo();
                GlobalFunctions.AddForm(fm);
                fm.Show(dockPanel);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开旧版现货下单界面
        /// </summary>
        public void OpenTradeStockOld()
        {
            try
            {
                // When isUseFormTradeAll is set, the classic unified trade window opens for stock
                // trading instead, and form 1046 is never touched.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(ZDEnumCls.TradeKind.StockTrade);
                    return;
                }

                // Invoke runs the same create-or-activate steps synchronously on the UI thread
                // when called from another thread; otherwise they run directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        // Form key 1046 decides between creating a new window wired to
                        // Info_InfoHandler and activating each loaded FormTradeStockOld.
                        if (!GlobalFunctions.FormIsExist(1046))
                        {
                            FormTradeStockOld StockOldForm = new FormTradeStockOld();
                            StockOldForm.InfoHandler += Info_InfoHandler;
                            GlobalFunctions.AddForm(StockOldForm);
                            StockOldForm.Show(dockPanel);
                        }
                        else
                        {

                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is FormTradeStockOld)
                                {
                                    // Each matching window is activated and then told
                                    // WindowActived(false).
                                    activeWindow(kvp.Value as FormTradeStockOld);
                                    (kvp.Value as FormTradeStockOld).WindowActived(false);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(1046))
                    {
                        FormTradeStockOld StockOldForm = new FormTradeStockOld();
                        StockOldForm.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(StockOldForm);
                        StockOldForm.Show(dockPanel);
                    }
                    else
                    {

                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is FormTradeStockOld)
                            {
                                activeWindow(kvp.Value as FormTradeStockOld);
                                (kvp.Value as FormTradeStockOld).WindowActived(false);
                            }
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
        /// 打开新版命令下单
        /// </summary>
        public void OpenStockTradeNew()
        {
            try
            {
                // When isUseFormTradeAll is set, the modern unified trade window opens for stock
                // trading instead of form 1044.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeModern(ZDEnumCls.TradeKind.StockTrade);
                    return;
                }

                // The window is created or activated on the UI thread, through Invoke when needed,
                // just as in OpenTradeStockOld.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        // Form key 1044 decides between creating a FormTradeStockNew wired to
                        // Info_InfoHandler and activating each loaded one.
                        if (!GlobalFunctions.FormIsExist(1044))
                        {
                            FormTradeStockNew StockOldForm = new FormTradeStockNew();
                            StockOldForm.InfoHandler += Info_InfoHandler;
                            GlobalFunctions.AddForm(StockOldForm);
                            StockOldForm.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is FormTradeStockNew)
                                {
                                    activeWindow(kvp.Value as FormTradeStockNew);
                                    (kvp.Value as FormTradeStockNew).WindowActived(false);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(1044))
                    {
                        FormTradeStockNew StockOldForm = new FormTradeStockNew();
                        StockOldForm.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(StockOldForm);
                        StockOldForm.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is FormTradeStockNew)
                            {
                                activeWindow(kvp.Value as FormTradeStockNew);
                                (kvp.Value as FormTradeStockNew).WindowActived(false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
