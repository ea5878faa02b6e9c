/*
 * Moves quote data into the order-book display model, restyles the main window and other open
 * windows, paints splitter bars, and runs the login sequence that brings the main window up.
 * copyMarketDisplayToInfo reads a StockInfo and writes a FiveTenMarketData. While doing so it
 * turns empty, placeholder or zero-volume price levels into GlobalConstants.Market_Space_Char.
 * openLogin hides the form and picks one of three login dialogs from GlobalValues, starting server
 * connection work on background tasks while the dialog is modal; it closes the form if the dialog
 * does not return OK. doLoginWinClosed then shows the form, builds menus and alarms, applies the
 * skin, starts two timers and loads contract search dictionaries in the background.
 * initMainFormColor applies GlobalValues colours to this form and pushes the style out to other
 * open forms and shared menus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Menu;
using BaseLib.TelnoRio.Controls;
using SystemLogin;
using WPFFiveTen;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 盘面设置  五档
        #region 个股复制outbshard至marketinfo
        /// <summary>
        /// Copies one quote snapshot from info into fiveDate field by field; fiveDate is changed in
        /// place and nothing is returned. Three patterns are used. Most display fields become the
        /// placeholder when the source is empty or already the placeholder. The filled and hold
        /// counts and the first buy and sale levels keep their previous fiveDate value when the
        /// source is empty, so a partial update does not blank them. Hidden-order fields go through
        /// TrimValue. Any exception is logged and swallowed, and fields assigned before it keep
        /// their new values.
        /// </summary>
        public void copyMarketDisplayToInfo(FiveTenMarketData fiveDate, StockInfo info)
        {
            try
            {
                // A null quote leaves fiveDate untouched. A null fiveDate is not checked and
                // throws on the first assignment, which the catch below logs.
                if (info == null) return;

                // Example: info.high of null or "" gives the placeholder, and "12.30" is copied as
                // is. Unlike the filled and hold counts below, an empty source here overwrites any
                // earlier value.
                fiveDate.lastHigh = (String.IsNullOrEmpty(info.high) || info.high == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.high;
                fiveDate.lastPrice = (String.IsNullOrEmpty(info.currPrice) || info.currPrice == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.currPrice;
                fiveDate.lastOpen = (String.IsNullOrEmpty(info.open) || info.open == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.open;
                fiveDate.lastLow = (String.IsNullOrEmpty(info.low) || info.low == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.low;
                // Only a null or empty source keeps the old value; a source equal to the
                // placeholder is copied over, so the placeholder can still reach these two fields.
                fiveDate.lastFilledNumber = String.IsNullOrEmpty(info.totalNumber) ? fiveDate.lastFilledNumber : info.totalNumber;
                fiveDate.lastHoldNumber = String.IsNullOrEmpty(info.holdNumber) ? fiveDate.lastHoldNumber : info.holdNumber;

                // The previous close for futures comes from oldTradePrice, and for every other
                // market type from oldClose. In both cases a missing or zero value falls back to
                // the opening price.
                if (info.MarketType == GlobalConstants.MarketType_FuturesOut
                        || info.MarketType == GlobalConstants.MarketType_FuturesInner)//如果是期货，昨结算的值应取上日昨结算，昨结算为0时取开盘价
                {
                    // Example: a futures quote with oldTradePrice "0" and open "101.5" gives
                    // lastOldClose "101.5"; with open also empty the placeholder is used. The
                    // empty test comes first, so PaseFloat is never reached for null or empty
                    // text.
                    if (String.IsNullOrEmpty(info.oldTradePrice) || GlobalFunctions.PaseFloat(info.oldTradePrice) == 0)
                    {
                        fiveDate.lastOldClose = (String.IsNullOrEmpty(info.open) || info.open == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.open;
                    }
                    else
                    {
                        fiveDate.lastOldClose = (String.IsNullOrEmpty(info.oldTradePrice) || info.oldTradePrice == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.oldTradePrice;
                    }
                }
                else
                {
                    // Same fallback for other markets: oldClose of "" or zero takes the open
                    // price. Otherwise oldClose itself is used, subject to the usual placeholder
                    // rule.
                    if (String.IsNullOrEmpty(info.oldClose) || GlobalFunctions.PaseFloat(info.oldClose) == 0)
                    {
                        fiveDate.lastOldClose = (String.IsNullOrEmpty(info.open) || info.open == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.open;
                    }
                    else
                    {
                        fiveDate.lastOldClose = (String.IsNullOrEmpty(info.oldClose) || info.oldClose == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.oldClose;
                    }
                }

                fiveDate.upDown = (String.IsNullOrEmpty(info.upDown) || info.upDown == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.upDown;
                fiveDate.upDownPercent = (String.IsNullOrEmpty(info.upDownPercent) || info.upDownPercent == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.upDownPercent;
                fiveDate.lastNumber = (String.IsNullOrEmpty(info.currNumber) || info.currNumber == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.currNumber;

                // The best bid is handled like the cumulative counts: an empty source keeps the
                // earlier value, and no zero-volume test applies, unlike levels 2 to 10.
                fiveDate.lastBuyNumber = String.IsNullOrEmpty(info.buyNumber) ? fiveDate.lastBuyNumber : info.buyNumber;
                fiveDate.lastBuyPrice = String.IsNullOrEmpty(info.buyPrice) ? fiveDate.lastBuyPrice : info.buyPrice;

                // Stock options, and any quote when ten-level display is on, show levels 2 to 10
                // as received. Otherwise a level whose volume text is exactly "0" is blanked. The
                // test is a plain string compare, so "0.0" or "00" does not count as zero.
                if (info.TradeType == TradeType.StockOption  // 美股不需要处理F-,补中划线
                     || GlobalValues.UseTenMarketLevel)//若为十档行情,显示10档价
                {
                    fiveDate.BuyPrice2 = (String.IsNullOrEmpty(info.buyPrice2) || info.buyPrice2 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice2;
                    fiveDate.BuyPrice3 = (String.IsNullOrEmpty(info.buyPrice3) || info.buyPrice3 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice3;
                    fiveDate.BuyPrice4 = (String.IsNullOrEmpty(info.buyPrice4) || info.buyPrice4 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice4;
                    fiveDate.BuyPrice5 = (String.IsNullOrEmpty(info.buyPrice5) || info.buyPrice5 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice5;
                    fiveDate.BuyPrice6 = (String.IsNullOrEmpty(info.buyPrice6) || info.buyPrice6 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice6;
                    fiveDate.BuyPrice7 = (String.IsNullOrEmpty(info.buyPrice7) || info.buyPrice7 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice7;
                    fiveDate.BuyPrice8 = (String.IsNullOrEmpty(info.buyPrice8) || info.buyPrice8 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice8;
                    fiveDate.BuyPrice9 = (String.IsNullOrEmpty(info.buyPrice9) || info.buyPrice9 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice9;
                    fiveDate.BuyPrice10 = (String.IsNullOrEmpty(info.buyPrice10) || info.buyPrice10 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyPrice10;
                }
                else
                {
                    // Example: buyPrice2 "9.80" with buyNumber2 "0" gives BuyPrice2 = placeholder
                    // in this branch, while the branch above would keep "9.80".
                    fiveDate.BuyPrice2 = (String.IsNullOrEmpty(info.buyPrice2) || info.buyPrice2 == GlobalConstants.Market_Space_Char || info.buyNumber2 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice2;
                    fiveDate.BuyPrice3 = (String.IsNullOrEmpty(info.buyPrice3) || info.buyPrice3 == GlobalConstants.Market_Space_Char || info.buyNumber3 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice3;
                    fiveDate.BuyPrice4 = (String.IsNullOrEmpty(info.buyPrice4) || info.buyPrice4 == GlobalConstants.Market_Space_Char || info.buyNumber4 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice4;
                    fiveDate.BuyPrice5 = (String.IsNullOrEmpty(info.buyPrice5) || info.buyPrice5 == GlobalConstants.Market_Space_Char || info.buyNumber5 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice5;
                    fiveDate.BuyPrice6 = (String.IsNullOrEmpty(info.buyPrice6) || info.buyPrice6 == GlobalConstants.Market_Space_Char || info.buyNumber6 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice6;
                    fiveDate.BuyPrice7 = (String.IsNullOrEmpty(info.buyPrice7) || info.buyPrice7 == GlobalConstants.Market_Space_Char || info.buyNumber7 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice7;
                    fiveDate.BuyPrice8 = (String.IsNullOrEmpty(info.buyPrice8) || info.buyPrice8 == GlobalConstants.Market_Space_Char || info.buyNumber8 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice8;
                    fiveDate.BuyPrice9 = (String.IsNullOrEmpty(info.buyPrice9) || info.buyPrice9 == GlobalConstants.Market_Space_Char || info.buyNumber9 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice9;
                    fiveDate.BuyPrice10 = (String.IsNullOrEmpty(info.buyPrice10) || info.buyPrice10 == GlobalConstants.Market_Space_Char || info.buyNumber10 == "0") ? GlobalConstants.Market_Space_Char : info.buyPrice10;
                }
                // Volumes are written after prices for a reason: each volume is blanked whenever
                // the matching fiveDate price was blanked above, so a level never shows a volume
                // without a price. Continuing the example, BuyNumber2 becomes the placeholder
                // because BuyPrice2 already is. Placed before the price block, these lines would
                // compare against the prices from the previous update.
                fiveDate.BuyNumber2 = (String.IsNullOrEmpty(info.buyNumber2) || info.buyNumber2 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice2 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber2;
                fiveDate.BuyNumber3 = (String.IsNullOrEmpty(info.buyNumber3) || info.buyNumber3 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice3 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber3;
                fiveDate.BuyNumber4 = (String.IsNullOrEmpty(info.buyNumber4) || info.buyNumber4 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice4 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber4;
                fiveDate.BuyNumber5 = (String.IsNullOrEmpty(info.buyNumber5) || info.buyNumber5 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice5 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber5;
                fiveDate.BuyNumber6 = (String.IsNullOrEmpty(info.buyNumber6) || info.buyNumber6 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice6 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber6;
                fiveDate.BuyNumber7 = (String.IsNullOrEmpty(info.buyNumber7) || info.buyNumber7 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice7 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber7;
                fiveDate.BuyNumber8 = (String.IsNullOrEmpty(info.buyNumber8) || info.buyNumber8 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice8 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber8;
                fiveDate.BuyNumber9 = (String.IsNullOrEmpty(info.buyNumber9) || info.buyNumber9 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice9 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber9;
                fiveDate.BuyNumber10 = (String.IsNullOrEmpty(info.buyNumber10) || info.buyNumber10 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice10 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.buyNumber10;


                // The best offer mirrors the best bid: it is kept on an empty source and gets no
                // zero-volume blanking.
                fiveDate.lastSaleNumber = String.IsNullOrEmpty(info.saleNumber) ? fiveDate.lastSaleNumber : info.saleNumber;
                fiveDate.lastSalePrice = String.IsNullOrEmpty(info.salePrice) ? fiveDate.lastSalePrice : info.salePrice;

                // Same level 2 to 10 rule as the bid side, applied to the offer prices.
                if (info.TradeType == TradeType.StockOption // 美股不需要处理F-,补中划线
                     || GlobalValues.UseTenMarketLevel)//若为十档行情,显示10档价
                {
                    fiveDate.SalePrice2 = (String.IsNullOrEmpty(info.salePrice2) || info.salePrice2 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice2;
                    fiveDate.SalePrice3 = (String.IsNullOrEmpty(info.salePrice3) || info.salePrice3 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice3;
                    fiveDate.SalePrice4 = (String.IsNullOrEmpty(info.salePrice4) || info.salePrice4 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice4;
                    fiveDate.SalePrice5 = (String.IsNullOrEmpty(info.salePrice5) || info.salePrice5 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice5;
                    fiveDate.SalePrice6 = (String.IsNullOrEmpty(info.salePrice6) || info.salePrice6 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice6;
                    fiveDate.SalePrice7 = (String.IsNullOrEmpty(info.salePrice7) || info.salePrice7 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice7;
                    fiveDate.SalePrice8 = (String.IsNullOrEmpty(info.salePrice8) || info.salePrice8 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice8;
                    fiveDate.SalePrice9 = (String.IsNullOrEmpty(info.salePrice9) || info.salePrice9 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice9;
                    fiveDate.SalePrice10 = (String.IsNullOrEmpty(info.salePrice10) || info.salePrice10 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.salePrice10;
                }
                else
                {
                    fiveDate.SalePrice2 = (String.IsNullOrEmpty(info.salePrice2) || info.salePrice2 == GlobalConstants.Market_Space_Char || info.saleNumber2 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice2;
                    fiveDate.SalePrice3 = (String.IsNullOrEmpty(info.salePrice3) || info.salePrice3 == GlobalConstants.Market_Space_Char || info.saleNumber3 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice3;
                    fiveDate.SalePrice4 = (String.IsNullOrEmpty(info.salePrice4) || info.salePrice4 == GlobalConstants.Market_Space_Char || info.saleNumber4 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice4;
                    fiveDate.SalePrice5 = (String.IsNullOrEmpty(info.salePrice5) || info.salePrice5 == GlobalConstants.Market_Space_Char || info.saleNumber5 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice5;
                    fiveDate.SalePrice6 = (String.IsNullOrEmpty(info.salePrice6) || info.salePrice6 == GlobalConstants.Market_Space_Char || info.saleNumber6 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice6;
                    fiveDate.SalePrice7 = (String.IsNullOrEmpty(info.salePrice7) || info.salePrice7 == GlobalConstants.Market_Space_Char || info.saleNumber7 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice7;
                    fiveDate.SalePrice8 = (String.IsNullOrEmpty(info.salePrice8) || info.salePrice8 == GlobalConstants.Market_Space_Char || info.saleNumber8 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice8;
                    fiveDate.SalePrice9 = (String.IsNullOrEmpty(info.salePrice9) || info.salePrice9 == GlobalConstants.Market_Space_Char || info.saleNumber9 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice9;
                    fiveDate.SalePrice10 = (String.IsNullOrEmpty(info.salePrice10) || info.salePrice10 == GlobalConstants.Market_Space_Char || info.saleNumber10 == "0") ? GlobalConstants.Market_Space_Char : info.salePrice10;
                }
                // As on the bid side, offer volumes read the SalePrice fields just written, so
                // this block must stay after the price block.
                fiveDate.SaleNumber2 = (String.IsNullOrEmpty(info.saleNumber2) || info.saleNumber2 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice2 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber2;
                fiveDate.SaleNumber3 = (String.IsNullOrEmpty(info.saleNumber3) || info.saleNumber3 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice3 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber3;
                fiveDate.SaleNumber4 = (String.IsNullOrEmpty(info.saleNumber4) || info.saleNumber4 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice4 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber4;
                fiveDate.SaleNumber5 = (String.IsNullOrEmpty(info.saleNumber5) || info.saleNumber5 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice5 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber5;
                fiveDate.SaleNumber6 = (String.IsNullOrEmpty(info.saleNumber6) || info.saleNumber6 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice6 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber6;
                fiveDate.SaleNumber7 = (String.IsNullOrEmpty(info.saleNumber7) || info.saleNumber7 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice7 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber7;
                fiveDate.SaleNumber8 = (String.IsNullOrEmpty(info.saleNumber8) || info.saleNumber8 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice8 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber8;
                fiveDate.SaleNumber9 = (String.IsNullOrEmpty(info.saleNumber9) || info.saleNumber9 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice9 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber9;
                fiveDate.SaleNumber10 = (String.IsNullOrEmpty(info.saleNumber10) || info.saleNumber10 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice10 == GlobalConstants.Market_Space_Char) ? GlobalConstants.Market_Space_Char : info.saleNumber10;

                // Hidden-order values get no placeholder substitution; they are always overwritten
                // with whatever TrimValue returns.
                fiveDate.hideBuyNumber = GlobalFunctions.TrimValue(info.hideBuyNumber);
                fiveDate.hideBuyPrice = GlobalFunctions.TrimValue(info.hideBuyPrice);
                fiveDate.hideSaleNumber = GlobalFunctions.TrimValue(info.hideSaleNumber);
                fiveDate.hideSalePrice = GlobalFunctions.TrimValue(info.hideSalePrice);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion
        #region 清除盘口数据,如果正在显示盘口的话要即刻刷新
        public void clearFiveTenData()
        {
        }
        #endregion
        #endregion

        #region 初始化并设置窗体背景文字颜色
        /// <summary>
        /// Applies the current colour configuration to the title panel, labels, menus and dock
        /// panel. It then asks open windows and the shared menu, tooltip and search controls to
        /// restyle themselves. Exceptions are logged and not rethrown.
        /// </summary>
        private void initMainFormColor()
        {
            try
            {
                // Layout is suspended while many colours change, so the form lays out once at
                // ResumeLayout rather than after each change.
                this.SuspendLayout();

                PanelPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                this.BackColor = GlobalValues.MainBackColor;
                this.panel_FormMainTitle.BackColor =  GlobalValues.SystemColorConfig.TitleMenuBackColor;
                this.tLabel_totalBuySale.BackColor = GlobalValues.MainBackColor;
                this.tLabel_totalBuySale.ForeColor = GlobalValues.MainFontColor;
                this.tLabel_curSelBuySale.BackColor = GlobalValues.MainBackColor;
                this.tLabel_curSelBuySale.ForeColor = GlobalValues.MainFontColor; 
                panel_FormMainTitle.SendToBack();

                // Menu synchronization only runs when a menu code is set; with a null or empty
                // code the menu keeps its current items.
                if (!string.IsNullOrEmpty(GlobalValues.MenuCode))
                {
                    synchroMenu(GlobalValues.MenuCode);
                }
                panel_mainMenu.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
                panel_mainMenu.ForeColor = GlobalValues.MainMenuFontColor;
                setSelectLabelColor(this.SelectTabLabelMarket);
                setSelectLabelColor(this.SelectTabLabelTrade);
                setSelectLabelColor(this.SelectTabLabelSearch);
                this.dockPanel.DockBackColor = GlobalValues.MainBackColor;
                this.dockPanel.BackColor = GlobalValues.MainBackColor;
                GlobalFunctions.logOperation("  >改变dockpanel窗体的风格！");
                // Walks the open forms. DummyDoc and ParentFrom forms other than this one are
                // reskinned through changeFormSkinNo, and a ZDBaseForm gets RefreshStyle instead.
                foreach (Control ctr in Application.OpenForms)
                {
                    if (ctr is DummyDoc && !(ctr is FormMain))
                    {
                        (ctr as DummyDoc).changeFormSkinNo();
                    }
                    // This else-if chain is separate from the DummyDoc test above. A ZDBaseForm
                    // gets RefreshStyle only when the ParentFrom branch did not run for it.
                    if (ctr is ParentFrom && !(ctr is FormMain))
                    {
                        (ctr as ParentFrom).changeFormSkinNo();
                    }
                    else if (ctr is ZDBaseForm)
                    { (ctr as ZDBaseForm).RefreshStyle(); }//特殊窗口进行处理

                }
                GlobalFunctions.logOperation("  >改变dockpanel窗体的风格完成！");
                this.smartSearchTool1.RstControlColor();
                ZDBaseUserControl.RefreshStyleControl();

                commonMenu.RefreshStyle();
                ZDPlateMenu.RefreshStyle();
                BaseLib.Menu.ZDStockFutureMenu.RefreshStyle();

                GlobalValues.ZDToolTip.RefreshStyle();

                // ChangeTradeModelEnable is rerun with the current tradeModeEnable value only when
                // forms are initialized without configuration.
                if (GlobalValues.InitialFormWithOutConfig)
                    ChangeTradeModelEnable(tradeModeEnable);//生成各个窗体等级菜单去掉配置项不显示的项

                RstFiveTenMarketSwitch();
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }
        #endregion
        /// <summary>
        /// Paint handler that draws a vertical line in the grid colour down the middle of the
        /// splitter, 2 pixels wide and inset 5 pixels at top and bottom. Example: a splitter 6 wide
        /// and 200 high gets a line from (3,5) to (3,195). Because of integer division, a width of
        /// 7 also centres at 3.
        /// </summary>
        private void splitter_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Control splitter = (sender as Control);
                // Draws through CreateGraphics on the sender rather than e.Graphics. The sender
                // must be a Control; otherwise splitter is null and the resulting exception is
                // logged by the catch.
                Graphics g = splitter.CreateGraphics();
                Pen pen = new Pen(GlobalValues.SystemColorConfig.MarketGridConfig.GridColor, 2);
                g.DrawLine(pen, new Point(splitter.Width / 2, 5), new Point(splitter.Width / 2, splitter.Height - 5));
                g.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 打开登录窗体
        /// <summary>
        /// Hides the main form and shows a modal login chosen by configuration. The stock login is
        /// used when GlobalValues.TradeType is "2", the direct login when IsEnterSystemDirectFlag
        /// is set, and the plain FormLogin otherwise. Success only disposes the login forms; the
        /// form stays hidden until doLoginWinClosed sets Visible again. Any other result closes the
        /// main form.
        /// </summary>
        public void openLogin()
        {
            try
            {
                // The main form is hidden before any dialog, so only the login window is visible
                // while ShowDialog blocks.
                this.Visible = false;
                DialogResult loginResult;
                // TradeType is compared as a string, so only the exact text "2" selects this
                // branch.
                if (GlobalValues.TradeType == "2")
                {
                    stockCNlogin = new FormStockCNLogin();
                    stockCNlogin.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(stockCNlogin);
                    // its ticket (FormTradeStockCNOld) works with the query windows (委托/挂单/成交/持仓/资金查询), not the combined query
                    GlobalValues.isUseFormSearchOrderAll = false;
                    // KeyUp is subscribed on every pass through this branch, so calling openLogin
                    // again adds the handler a second time.
                    KeyUp += Hook_KeyUp;
                    // the reference data (the A-share exchanges and stocks) comes from the all-server, as in the direct login
                    mainLogicObj.loadLocalData();
                    // Local data is loaded synchronously first. ConnectAllServer then starts on a
                    // pool task before ShowDialog, so the connection runs while the modal dialog
                    // is open and may still be running when it closes.
                    Task connectTask = new Task(() => { mainLogicObj.ConnectAllServer(); });
                    connectTask.Start();
                    loginResult = stockCNlogin.ShowDialog();
                }
                else if (GlobalValues.IsEnterSystemDirectFlag)
                {
                    // Prepares the direct login. initData and both market server lists are set up
                    // before the speed tests and connection tasks that follow.
                    GlobalFunctions.logOperation("准备打开登录窗体");
                    loginDirect = new FormLoginDirect();
                    loginDirect.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(loginDirect);
                    GlobalFunctions.logOperation("登录窗体初始化数据");
                    loginDirect.initData();
                    mainLogicObj.InitMarketServerList();
                    mainLogicObj.InitMarketServerFuturesList();
                    // When GlobalFunctions.isNull holds for the FrontServer entry under ServerSet,
                    // the login counts as the first one and speed tests of the stock and futures
                    // market servers start. Otherwise the flag is cleared and no test starts.
                    if (GlobalFunctions.isNull(GlobalFunctions.getIniValueFromDic("ServerSet", "FrontServer", GlobalValues.SelfSystemSetConfig)))
                    {
                        loginDirect.isFirstLoginFlag = true;
                        loginDirect.beginTestSpeedMarketServerStock();
                        loginDirect.beginTestSpeedMarketServerFutures();
                    }
                    else
                    {
                        loginDirect.isFirstLoginFlag = false;
                    }
                    // Reconnect and connect run as two independent tasks started back to back,
                    // with no ordering between them. Both run while the dialog below is modal.
                    Task reconnectTask = new Task(() => { mainLogicObj.doOnLoadServerReconnect(); });
                    reconnectTask.Start();
                    GlobalFunctions.logOperation("登录窗体开始连接负载");
                    Task connectTask = new Task(() => { mainLogicObj.ConnectAllServer(); });
                    connectTask.Start();
                    loginDirect.isShowDialogFlag = true;
                    loginResult = loginDirect.ShowDialog();
                }
                else
                {
                    // The plain login starts no background connection work here.
                    login = new FormLogin();
                    login.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(login);
                    loginResult = login.ShowDialog();
                }

                // On OK, every login form field that is not null is disposed and set to null,
                // including any left over from an earlier call.
                if (loginResult == DialogResult.OK)
                {
                    if (login != null)
                    {
                        login.Dispose();
                        login = null;
                    }
                    if (loginDirect != null)
                    {
                        loginDirect.Dispose();
                        loginDirect = null;
                    }
                    if (stockCNlogin != null)
                    {
                        stockCNlogin.Dispose();
                        stockCNlogin = null;
                    }
                }
                else
                {
                    // Both flags are set before Close, so they already hold their new values while
                    // the form closes.
                    GlobalValues.exitNeedSaveDataFlag = false;
                    GlobalValues.exitNoNoticeFlag = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 登录窗体关闭后处理
        /// <summary>
        /// Brings the main window up after login: rebuilds menus and alarms, applies the skin,
        /// starts the timers, queues the login message window and fills the contract search
        /// dictionaries in the background. An exception is logged and skips the remaining steps.
        /// </summary>
        public void doLoginWinClosed()
        {
            try
            {
                GlobalFunctions.logOperation(" >>登录窗体关闭后开始处理！");
                // Without a window handle the method stops at once; the Invoke call further down
                // needs a created handle and throws otherwise.
                if (!IsHandleCreated)
                {
                   return;
                }
                GlobalFunctions.logOperation("  >主窗体可见开始处理！");
                GlobalFunctions.ResetColumnDisplayFile();
                this.panel_FormMainTitle.SendToBack();
                // The title panel is sent to the back before the form becomes visible, so it is
                // already in that z-order on first paint.
                this.Visible = true;
                GlobalFunctions.logOperation("  >初始化菜单项开始处理！");
                //更新自定义子菜单列表
                generateSelfDefineSubMenu();
                GlobalFunctions.logOperation("  >初始化菜单项处理完成！");
                this.initAlarmList();
                #region 切换为英文菜单

                // Only the exact culture name "en-US" switches the menu widths.
                if (GlobalValues.currentLanguage == "en-US")
                {
                    this.SetMenuWidthToEnglish();
                }

                #endregion

                ChangeFormSkin();
                // The 600 ms delay timer is a local and is not stored in a field, so afterwards
                // only timer_Tick can reach it, through its sender.
                Timer timerDelay = new Timer();
                timerDelay.Interval = 600;
                timerDelay.Tick += new EventHandler(timer_Tick);
                timerDelay.Start();
                // timerMain ticks every 125 ms, eight times a second. It is stored in a field,
                // replacing any earlier reference.
                timerMain = new Timer();
                timerMain.Interval = 125;
                timerMain.Tick += new EventHandler(timerMain_Tick);
                timerMain.Start();

                // The task runs on a pool thread and uses Invoke to marshal showMultiLoginMsgWin
                // onto the form's UI thread, so the message window is created on that thread. The
                // pool thread waits until the UI thread has run it.
                Task task = new Task(() => { Invoke(new Action(() => { showMultiLoginMsgWin(GlobalValues.LoginSameIpList, "", true); })); });
                task.Start();

                // isFirstLogin is cleared right after the message window is queued, not after it
                // is shown.
                isFirstLogin = false;
                GlobalFunctions.logOperation(">>>显示系统登录消息窗结束！");

                // Fills three search dictionaries one after another on a background task:
                // international futures, domestic futures, then international stocks. The method
                // does not wait for it, so contract search can see partial data just after login.
                Task taskContractService = new Task(() =>
                {
                    GlobalFunctions.logOperation(">>>开始初始化国际期货合约查询数据！");
                    GlobalFunctions.addContractDataToSearchDicFuture();
                    GlobalFunctions.logOperation(">>>开始初始化国内期货合约查询数据！");
                    GlobalFunctions.addContractDataToSearchDicFutureInner();
                    GlobalFunctions.logOperation(">>>开始初始化国际股票合约查询数据！");
                    GlobalFunctions.addContractDataToSearchDicStock();
                    GlobalFunctions.logOperation(">>>初始化合约查询数据完成！");
                });
                taskContractService.Start();
                BaseLib.UITools.ZDHoldInfoControl.IsShow = false;
                // Menu sync, loading the order-quality file and sorting the market list run on the
                // calling thread while the contract task may still be loading.
                RunSynchro(); //初始化菜单同步服务
                DefaultOrderQualityInfo.LoadFile();
                TradeDataManager.SortMarketInfoList();
                GlobalFunctions.logOperation(">>>登录窗体关闭后处理结束！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
