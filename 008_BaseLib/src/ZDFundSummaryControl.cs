/*
 * Keeps a one-line strip of labels in step with the selected contract and the accounts for this
 * control's trade type. RefreshHoldSummary sums the selected code's buy and sell holdings from the
 * position list for its market, then shows them in the hold labels and copies them to the shared
 * GlobalValues.MainDisplayInfo. SetControlTitle writes localized titles for the trade type into
 * that same shared object. The fund-list-clear and market-change handlers drop cached account data
 * or reset the trade type, then rerun the refresh; handlers that can run off the UI thread go
 * through Invoke first. Value_TextChanged colors a label by the sign of its value, and the nested
 * renderer and color table paint the strip from SystemColorConfig.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace BaseLib
{
    public partial class 
    ZDFunDisplayOneControl : ZDBaseUserControl
    {

        /// <summary>
        /// Static, so every instance of this control shares one cached inner-futures account;
        /// GlobalValues_OnFundListClear sets it to null when the FuturesInner list is cleared.
        /// </summary>
        static 
        Bean.AccountInfoInner futurescn;








        /// <summary>
        /// Chooses three localized titles by this control's TradeType and stores them in
        /// GlobalValues.MainDisplayInfo; DisplayTitle repeats one of them depending on the branch.
        /// </summary>
        private void 
        SetControlTitle()
        {
            // All four start empty, so a branch that skips one leaves an empty title in
            // MainDisplayInfo rather than the previous value.
            string todayTotalTitle = "";
            string canUseTitle = "";
            string profitTitle = "";
            string displayTitle = "";

            switch (this.TradeType)
            {
                case TradeType.Futures:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_TodayTotal_label_TodayTotalTitle", null);
                    canUseTitle = GlobalFunctions.getTxtByKey("panel_TodayCanUse_label_TodayCanUseTitle", null);
                    profitTitle = GlobalFunctions.getTxtByKey("panel_FuYing_label_FuYingTitle", null);
                    // Futures show the can-use title as the display title.
                    displayTitle = canUseTitle;
                    break;
                case TradeType.FuturesInner:
                // FuturesCNOut falls through and shares the FuturesInner keys.
                case TradeType.FuturesCNOut:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_InnerBalance_lblInner_BalanceTitle", null);
                    canUseTitle = GlobalFunctions.getTxtByKey("panel_Inneravailable_lblInner_availableTitle", null);
                    profitTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Inner_Text", null);
                    displayTitle = canUseTitle;
                    break;
                // For All, canUseTitle and displayTitle stay empty, so only the total and profit
                // titles are published.
                case TradeType.All:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle1_Text", null);
                    profitTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Text", null);
            
                    break;
                // StockHA and any unlisted type, None included, use the stock keys and show the
                // profit title as the display title.
                case TradeType.StockHA:
                default:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_stockHKCashable_lbl_CashableTitle", null);
                    canUseTitle = GlobalFunctions.getTxtByKey("FundItem_stock_FCanCashOut", null);
                    profitTitle = GlobalFunctions.getTxtByKey("panel_stockHKprofit_lbl_profitTitle", null);
                    displayTitle = profitTitle;
                    break;
            }

            // These writes go to a shared object, so other code reading MainDisplayInfo sees the
            // titles of whichever control ran this most recently.
            GlobalValues.MainDisplayInfo.TodayTotalTitle = todayTotalTitle;
            GlobalValues.MainDisplayInfo.CanUseTitle = canUseTitle;
            GlobalValues.MainDisplayInfo.ProfitTitle = profitTitle;
            GlobalValues.MainDisplayInfo.DisplayTitle = displayTitle;
        }




        /// <summary>
        /// Acts only while the control has no trade type (None) or no contract is selected; a
        /// control whose type is already set keeps it when the market page changes.
        /// </summary>
        private void 
        GlobalValues_SelectedMarketFormChanged()
        {
            try
            {
                //当切换市场页面的时候，应该1)改变币种，2)改变显示，3)改变显示项
                if (TradeType == BaseLib.TradeType.None || GlobalValues.currSelectedStockInfo == null)
                {
                    // The trade type comes from the current selection, and the two refresh calls
                    // then read it, so it must be set before them.
                    this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
                    RefreshHoldSummary();
                    showbuttomAccountStatus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        /// <summary>
        /// Drops the cached account data for the given trade type and redraws the hold and account
        /// displays.
        /// </summary>
        public
        void
        GlobalValues_OnFundListClear(TradeType type)
        {
            try
            {
                // When called off the UI thread, the call re-enters itself through Invoke and
                // returns, so the clearing and label updates below always run on the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        GlobalValues_OnFundListClear(type);
                    }));
                    return;
                }

                // Each known type clears exactly one cached field; StockHA maps to stock, Futures
                // to futures, FuturesCNOut to futuresine and FuturesInner to the static futurescn.
                switch (type)
                {
                    case TradeType.StockHA:
                        stock = null;
                        break;
                    case TradeType.Futures:
                        futures = null;
                        break;
                    case TradeType.FuturesCNOut:
                        futuresine = null;
                        break;
                    case BaseLib.TradeType.FuturesInner:
                        futurescn = null;
                        break;
                    default:
                        // Any other type returns at once, so nothing is refreshed.
                        return;
                };
                // The three refreshes run only after the cache is nulled, so they see the cleared
                // state.
                RefreshHoldSummary();
                showbuttomAccountStatus();
                RefreshMainDisplayInfo();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// TextChanged handler that recolors a value label from the sign of its text, parsed with
        /// the Decimal() extension.
        /// </summary>
        private void
        Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Senders that are not ToolStripLabel are ignored.
                    ToolStripLabel label = sender as ToolStripLabel;
                    if (label == null) return;
                    Decimal value = label.Text.Decimal();
                    // For example "-12" gives SaleColor, "35" gives BuyColor, and "0" gives
                    // DefaultForeColor.
                    if (value < 0)
                    {
                        label.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                    }
                    else if (value > 0)
                    {
                        label.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                    }
                    else
                    {
                        label.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 显示当前合约的持买持卖
        public void RefreshHoldSummary()
        {
            // Works out both strings first and applies them to the labels in one place at the end;
            // a string for which IsNull() is true hides that label pair.
            try
            {
                string holdBuy_value = "";
                string holdSale_value = "";

                #region 先处理没有选中合约、没有登录的、或者login但选中的合约不能交易的情况


                // With no selected contract, no login info for TradeType, or a login that is not
                // active, no holdings are summed; SPACE_TEXT placeholders are set so the chosen
                // labels stay visible but show no number.
                if (GlobalValues.currSelectedStockInfo == null
                            || AccountManager.GetLoginInfo(TradeType) == null
                            || !AccountManager.GetLoginInfo(TradeType).IsLoggedIn
                            )
                {
                    // When CanUseStockHKAMFlag is set, an untyped control shows only the buy
                    // placeholder; otherwise it shows both.
                    if (TradeType == TradeType.None)
                    {
                        if (GlobalValues.CanUseStockHKAMFlag)
                        {
                            holdBuy_value = SPACE_TEXT;
                        }
                        else
                        {
                            holdBuy_value = SPACE_TEXT;
                            holdSale_value = SPACE_TEXT;
                        }
                    }
                    else if (tradeType == TradeType.StockHA)
                    {
                        holdBuy_value = SPACE_TEXT;
                    }
                    else if (tradeType == TradeType.Futures || tradeType == TradeType.FuturesCNOut || tradeType == TradeType.FuturesInner)
                    {
                        holdBuy_value = SPACE_TEXT;
                        holdSale_value = SPACE_TEXT;
                    }
                }
                #endregion
                else
                {
                    // The branches below test the selected contract's own MarketType or TradeType,
                    // not this control's TradeType, and the first match wins.
                    int buy, sale;

                    // Hong Kong and US stocks show only one side: if the summed SellHoldVol is
                    // negative, its absolute value goes to the sale label and the buy label is
                    // hidden; e.g. rows of -100 and -200 give sale -300 and show "300". Otherwise
                    // only the buy sum is shown.
                    if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        buy = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        sale = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.SellHoldVol));
                        if (sale < 0)
                        {
                            holdSale_value = GetPadString(-sale);
                        }
                        else
                        {
                            holdBuy_value = GetPadString(buy);
                        }
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        buy = TradeDataManager.StockNASD.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        sale = TradeDataManager.StockNASD.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.SellHoldVol));
                        if (sale < 0)
                        {
                            holdSale_value = GetPadString(-sale);
                        }
                        else
                        {
                            holdBuy_value = GetPadString(buy);
                        }
                    }
                    else if (GlobalValues.currSelectedStockInfo.TradeType == BaseLib.TradeType.FuturesCNOut)
                    {
                        buy = GlobalValues.ChiCangDataListIne.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldBuyNumber);
                        sale = GlobalValues.ChiCangDataListIne.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldSaleNumber);
                        holdBuy_value = GetPadString(buy);
                        holdSale_value = GetPadString(sale);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        // Here the hold counts are run through PaseInt before summing, while the
                        // Ine and CN lists are summed directly.
                        buy = GlobalValues.ChiCangDataList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.totalHoldBuyNumber));
                        sale = GlobalValues.ChiCangDataList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.totalHoldSaleNumber));
                        holdBuy_value = GetPadString(buy);
                        holdSale_value = GetPadString(sale);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        buy = GlobalValues.ChiCangDataCNList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldBuyNumber);
                        sale = GlobalValues.ChiCangDataCNList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldSaleNumber);
                        holdBuy_value = GetPadString(buy);
                        holdSale_value = GetPadString(sale);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        buy = GlobalValues.ChiCangDetailDataListSpot.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        buy = TradeDataManager.StockKRX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        buy = TradeDataManager.StockSGXQ.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == TradeType.StockASX.GetTradeTypeConfig().Text)
                    {
                        buy = TradeDataManager.StockASX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (TradeType.Stock.Contains(GlobalValues.currSelectedStockInfo.TradeType))
                    {
                        buy = TradeDataManager.Instance[GlobalValues.currSelectedStockInfo.jiaoyisuo].ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                }

                // The label updates and MainDisplayInfo writes are identical in both paths; the
                // Invoke path only moves them onto the UI thread, so a change to one block must be
                // copied to the other.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        label_holdBuy_title.Visible = !holdBuy_value.IsNull();
                        label_holdBuy_value.Visible = label_holdBuy_title.Visible;
                        label_holdBuy_value.Text = holdBuy_value;

                        label_holdSale_title.Visible = !holdSale_value.IsNull();
                        label_holdSale_value.Visible = label_holdSale_title.Visible;
                        label_holdSale_value.Text = holdSale_value;

                        // A hidden side is published as Market_Space_Char, and a shown one is
                        // trimmed of the padding that GetPadString adds.
                        GlobalValues.MainDisplayInfo.HoldBuy = holdBuy_value.IsNull() ? GlobalConstants.Market_Space_Char : holdBuy_value.Trim();
                        GlobalValues.MainDisplayInfo.HoldSale = holdSale_value.IsNull() ? GlobalConstants.Market_Space_Char : holdSale_value.Trim();
                    }));
                }
                else
                {
                    label_holdBuy_title.Visible = !holdBuy_value.IsNull();
                    label_holdBuy_value.Visible = label_holdBuy_title.Visible;
                    label_holdBuy_value.Text = holdBuy_value;

                    label_holdSale_title.Visible = !holdSale_value.IsNull();
                    label_holdSale_value.Visible = label_holdSale_title.Visible;
                    label_holdSale_value.Text = holdSale_value;

                    GlobalValues.MainDisplayInfo.HoldBuy = holdBuy_value.IsNull() ? GlobalConstants.Market_Space_Char : holdBuy_value.Trim();
                    GlobalValues.MainDisplayInfo.HoldSale = holdSale_value.IsNull() ? GlobalConstants.Market_Space_Char : holdSale_value.Trim();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }









        /// <summary>
        /// Color table for the strip: most colors are read from GlobalValues.SystemColorConfig on
        /// each access, so a theme change takes effect at the next repaint, while the selected-menu
        /// and button-press highlights are fixed to red.
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public RenderColorTable()
            {
            }

            //分割线亮色。即点击分割线后的底边线颜色  
            public override Color SeparatorLight
            {
                get
                {
                    // Returning the strip background color makes the separator's light edge match
                    // the strip.
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            //分割线暗色。即点击分割线后的左边线颜色  
            public override Color SeparatorDark
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                }
            }

            //菜单选项背景色。background-color  
            public override Color MenuItemSelected
            {
                get
                {
                    return Color.Red;
                }
            }

            //菜单选项背景开始处的渐变色  
            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    return Color.Red;
                }
            }

            //菜单选项背景结尾处的渐变色  
            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    return Color.Red;
                }
            }

            //图片按钮按下时的外边框颜色  
            public override Color ButtonPressedBorder
            {
                get
                {
                    return Color.Red;
                }
            }

            //图片按钮按下时的渐变背景色（高亮底色）  
            public override Color ButtonPressedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }

            /// <summary>
            /// The border and all three gradient stops share BottomMenuBackColor, so the strip
            /// paints as one flat color.
            /// </summary>
            public override Color ToolStripBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ToolStripGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ToolStripGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ToolStripGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ButtonSelectedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }

            /// <summary>
            /// Pressed buttons use the menu mouse-enter color at both ends, and selected buttons
            /// use the tab selection color, so neither shows a gradient.
            /// </summary>
            public override Color ButtonPressedGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }

            public override Color ButtonPressedGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }
            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }

            public override Color ButtonSelectedBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.DefaultBorderColor;
                }
            }
        }

        //ToolStrip使用。进一步细化样式
        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Every renderer builds its own RenderColorTable.
            /// </summary>
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            {
            }

            /// <summary>
            /// Sets the item's ForeColor before the base class paints the background; only the
            /// unselected branch also sets BackColor, so a selected item keeps whatever BackColor
            /// it had.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (e.Item.Selected)
                {
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.TabSelectForeColor;
                }
                else
                {
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.MenuSelectForeColor;
                    e.Item.BackColor = GlobalValues.SystemColorConfig.MenuSelectBackColor;
                }
                base.OnRenderButtonBackground(e);
            }
        }



        

    }
}
