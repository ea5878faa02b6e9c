/*
 * Partial of the all-market quote form that does four jobs. It reads the stock search filter
 * controls into a SearchInfo, validating each numeric range, and renders that condition back as
 * one summary line. It maps a tab index, a trade type or a contract's StockInfo to a MarketType,
 * then selects the matching exchange page on the tab control of that market. It picks each
 * market's tab control and grid, and shows the link panels that depend on permission flags. It
 * queues synchronisation messages in StockInfoDataLst, which tmrSynchro sends one per tick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using BaseLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;
using FenneLio.FormMarket;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib.TelnoRio.Controls;
using FenneLio;
using BaseLib.TelnoRio;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.Utils;
using GlobalFunctions = BaseLib.GlobalFunctions;
using static BaseLib.DraraVio.ZDEnumCls;
using static BaseLib.StockInfo;



namespace FenneLio
{
    /// <summary>
    /// 全部品种行情界面
    /// </summary>
    public partial class FormAllMarket : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// 获取当前查询的总条件
        /// </summary>
        /// <returns>总条件的语句</returns>
        private string GetTotalCondition(SearchInfo condition)
        {
            // Builds the text by appending one labelled segment per active filter, each followed
            // by five spaces. When nothing applies, it falls back to the "all" text.
            string result = "";
            string blank = "".PadLeft(5, ' ');
            // The exchange combo is read directly from the control, not from the condition, so it
            // shows whatever exchange is currently displayed.
            if (!comboBox_exchange_WLNXZ.Text.IsNull())
            {
                result += BaseLib.ZDExtensionMethods.ResourceValue("pnlExchange_lblExchange") + " " + comboBox_exchange_WLNXZ.Text + blank;
            }
            if (!string.IsNullOrEmpty(condition.stockCode))
            {
                result += (lblSearchHint.Text + condition.stockCode + blank);
            }
            // An endDateKind of -1 is treated as "no end-date filter". The label is followed by
            // the combo's current text, not by a value stored in the condition.
            if (condition.endDateKind != -1)
            {
                result += (lblEndDate.Text + cmbEndDate.Text + blank);
            }
            // condition.type is a string of the digits 1 to 4, one for each checked type box. For
            // example, "13" renders as chkType1.Text + "," + chkType3.Text. An empty type adds no
            // segment.
            if (!string.IsNullOrEmpty(condition.type))
            {
                string typeValue = string.Empty;
                if (condition.type.Contains("1") && string.IsNullOrEmpty(typeValue))
                {
                    typeValue = chkType1.Text;
                }
                if (condition.type.Contains("2"))
                {
                    if (string.IsNullOrEmpty(typeValue))
                    {
                        typeValue = chkType2.Text;
                    }
                    else
                    {
                        typeValue = typeValue + "," + chkType2.Text;
                    }
                }
                if (condition.type.Contains("3"))
                {
                    if (string.IsNullOrEmpty(typeValue))
                    {
                        typeValue = chkType3.Text;
                    }
                    else
                    {
                        typeValue = typeValue + "," + chkType3.Text;
                    }
                }
                if (condition.type.Contains("4"))
                {
                    if (string.IsNullOrEmpty(typeValue))
                    {
                        typeValue = chkType4.Text;
                    }
                    else
                    {
                        typeValue = typeValue + "," + chkType4.Text;
                    }
                }
                result += (typeValue + blank);
            }
            if (!string.IsNullOrEmpty(condition.publisher))
            {
                result += (lblPublisher.Text + condition.publisher + blank);
            }
            string v = string.Empty;
            // Each range pair uses -1 for an unset bound. A segment is added when either bound is
            // set, and GetRankString fills in the open side.
            if (condition.strikePriceStart != -1 || condition.strikePriceEnd != -1)
            {
                v = this.GetRankString(condition.strikePriceStart, condition.strikePriceEnd, lblStrikePrice.Text);
                result += (v + blank);
            }
            if (condition.strikeRateStart != -1 || condition.strikeRateEnd != -1)
            {
                v = this.GetRankString(condition.strikeRateStart, condition.strikeRateEnd, lblStrikeRate.Text);
                result += (v + blank);
            }
            if (condition.receivePriceStart != -1 || condition.receivePriceEnd != -1)
            {
                v = this.GetRankString(condition.receivePriceStart, condition.receivePriceEnd, lblReceivePrice.Text);
                result += (v + blank);
            }
            if (condition.totalNumberStart != -1 || condition.totalNumberEnd != -1)
            {
                v = this.GetRankString(condition.totalNumberStart, condition.totalNumberEnd, lblTotalNumber.Text);
                result += (v + blank);
            }
            // 全部
            if (string.IsNullOrEmpty(result))
            {
                result = GlobalFunctions.getTxtByKey("FormStockHAList_LblTotalCondition", null) + " " + GlobalFunctions.getTxtByKey("Common_All", null);
            }
            else
            {
                result = GlobalFunctions.getTxtByKey("FormStockHAList_LblTotalCondition", null) + " " + result;
            }
            return result;
        }

        /// <summary>
        /// 获取范围字符串
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="itemNm"></param>
        /// <returns></returns>
        private string GetRankString(decimal min, decimal max, string itemNm)
        {
            // An unset minimum (-1) is shown as "0", and an unset maximum is shown as two spaces.
            // For example, min -1, max 50, label "Price" gives "Price0～50". Min 10, max -1 gives
            // "Price10～  ". Decimals use their default ToString, so the current culture's format
            // applies.
            string result = string.Empty;
            string fromValue = min == -1 ? "0" : min + "";
            string toValue = max == -1 ? "".PadLeft(2, ' ') : max + "";
            result = string.Format("{0}{1}～{2}", itemNm, fromValue, toValue);
            return result;
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        private SearchInfo GetSearchCondition()
        {
            // Any validation failure below returns null instead of a partial condition, so callers
            // must check for null before searching.
            SearchInfo result = new SearchInfo();
            // Only the text is taken, and only when the editor has a value. A null EditValue
            // yields an empty code, which GetTotalCondition skips.
            result.stockCode = (txtStockCode.EditValue == null ? "" : txtStockCode.Text);
            // Index 0 of the end-date combo stands for "no filter", so only later entries are
            // stored, and the stored value is the index itself.
            if (cmbEndDate.SelectedIndex > 0)
            {
                result.endDateKind = cmbEndDate.SelectedIndex;
            }
            // The digits are appended in the fixed order 1, 2, 3, 4, which is the order
            // GetTotalCondition reads them back.
            result.type = "";
            if (chkType1.Checked)
            {
                result.type = result.type + "1";
            }
            if (chkType2.Checked)
            {
                result.type = result.type + "2";
            }
            if (chkType3.Checked)
            {
                result.type = result.type + "3";
            }
            if (chkType4.Checked)
            {
                result.type = result.type + "4";
            }
            // When all four boxes are checked the filter is cleared to "", so "all types" and "no
            // type filter" look the same downstream. Leaving every box unchecked also gives "".
            if (result.type.Length == 4)
            {
                result.type = "";
            }
            // Publisher index 0 is likewise the unfiltered entry. Any other selection stores the
            // displayed text, not the index.
            if (cmbPublisher.SelectedIndex > 0)
            {
                result.publisher = cmbPublisher.Text;
            }
            // Each range is handled in three steps: parse the start box, parse the end box, then
            // check the pair with ChkRank. The first failure stops everything, so later boxes are
            // not parsed. The row label is passed so each check can name the field.
            if (ChkInput(txtStrikePriceStart, out result.strikePriceStart, lblStrikePrice.Text) == false)
            {
                return null;
            }
            if (ChkInput(txtStrikePriceEnd, out result.strikePriceEnd, lblStrikePrice.Text) == false)
            {
                return null;
            }
            if (ChkRank(result.strikePriceStart, result.strikePriceEnd, lblStrikePrice.Text, txtStrikePriceStart) == false)
            {
                return null;
            }
            if (ChkInput(txtStrikeRateStart, out result.strikeRateStart, lblStrikeRate.Text) == false)
            {
                return null;
            }
            if (ChkInput(txtStrikeRateEnd, out result.strikeRateEnd, lblStrikeRate.Text) == false)
            {
                return null;
            }
            if (ChkRank(result.strikeRateStart, result.strikeRateEnd, lblStrikeRate.Text, txtStrikeRateStart) == false)
            {
                return null;
            }
            if (ChkInput(txtReceivePriceStart, out result.receivePriceStart, lblReceivePrice.Text) == false)
            {
                return null;
            }
            if (ChkInput(txtReceivePriceEnd, out result.receivePriceEnd, lblReceivePrice.Text) == false)
            {
                return null;
            }
            if (ChkRank(result.receivePriceStart, result.receivePriceEnd, lblReceivePrice.Text, txtReceivePriceStart) == false)
            {
                return null;
            }
            if (ChkInput(txtTotalNumberStart, out result.totalNumberStart, lblTotalNumber.Text) == false)
            {
                return null;
            }
            if (ChkInput(txtTotalNumberEnd, out result.totalNumberEnd, lblTotalNumber.Text) == false)
            {
                return null;
            }
            if (ChkRank(result.totalNumberStart, result.totalNumberEnd, lblTotalNumber.Text, txtTotalNumberStart) == false)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// 搜寻条件重置
        /// </summary>
        private void ResetSearchCondition()
        {
            // Restores the unfiltered state. All type boxes are checked, which GetSearchCondition
            // turns into an empty type filter, both combos go to their "no filter" index 0, and
            // every range box is emptied so ChkInput sees empty text.
            this.txtStockCode.Text = "";
            this.chkType1.Checked = true;
            this.chkType2.Checked = true;
            this.chkType3.Checked = true;
            this.chkType4.Checked = true;
            this.cmbPublisher.SelectedIndex = 0;
            this.cmbEndDate.SelectedIndex = 0;
            this.txtStrikePriceStart.Text = string.Empty;
            this.txtStrikePriceEnd.Text = string.Empty;
            this.txtStrikeRateStart.Text = string.Empty;
            this.txtStrikeRateEnd.Text = string.Empty;
            this.txtReceivePriceStart.Text = string.Empty;
            this.txtReceivePriceEnd.Text = string.Empty;
            this.txtTotalNumberStart.Text = string.Empty;
            this.txtTotalNumberEnd.Text = string.Empty;
        }

        /// <summary>
        /// 取得文字列
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetValue(object val)
        {
            // Null becomes an empty string, and anything else becomes its ToString result.
            if (val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }

        /// <summary>
        /// 设置控件在父控件中居中
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="parent"></param>
        private void SetCtrlCenter(System.Windows.Forms.Control ctrl, System.Windows.Forms.Control parent)
        {
            // Adds parent.Top and parent.Left, so the result is in the coordinates of the parent's
            // own container. This suits a control that sits over the parent as a sibling. For
            // example, parent Top 10, Height 101 and ctrl Height 20 give ceil(81 / 2.0) = 41, so
            // Top becomes 51. Ceiling rounds odd gaps down and right by one pixel.
            ctrl.Top = parent.Top + (int)(Math.Ceiling((parent.Height - ctrl.Height) / 2.0F));
            ctrl.Left = parent.Left + (int)(Math.Ceiling((parent.Width - ctrl.Width) / 2.0F));
        }

        /// <summary>
        /// 设置绑定期货合约按钮的显示状态
        /// </summary>
        private void SetBtnRegMarketVisible()
        {
            // The link panel is shown only when the user's account allows online business but
            // lacks quote rights for the current exchange. Any exception is logged and leaves the
            // panels as they were.
            try
            {
                bool IsBoolReBind = false;
                if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.Futures)
                {
                    // The futures panel is hidden and the method returns when there is no futures
                    // user, online business is off, or the futures account is virtual.
                    if (GlobalValues.CurrentUserFutures.IsNull() || !GlobalValues.CanUseOnlineBusiness
                        || AccountManager.Futures.AccountType == AccountType.Virtual)// 行情
                    {
                        this.pnlLinkFutures.Visible = false;
                        return;
                    }
                    // For CME, the panel stays hidden if any one of the three CME flags is set.
                    // Exchanges not listed below keep IsBoolReBind false and so hide the panel.
                    if (Exchange == "CME")
                    {
                        IsBoolReBind = !(BaseLib.GlobalValues.canUseCMEMarketFlag || BaseLib.GlobalValues.canUseCMECOMEXMarketFlag || BaseLib.GlobalValues.canUseCMENYMEXMarketFlag);
                    }
                    else if (Exchange == "CME_CBT")
                    {
                        IsBoolReBind = !(BaseLib.GlobalValues.canUseCMECBTMarketFlag);
                    }
                    else if (Exchange == "NYBOT" || Exchange == "eCBOT")
                    {
                        IsBoolReBind = !BaseLib.GlobalValues.canUseICEUSMarketFlag;
                    }
                    else if (Exchange == "ICE")
                    {
                        IsBoolReBind = !GlobalValues.canUseICEECMarketFlag;
                    }
                    else if (Exchange == "Liffe")
                    {
                        IsBoolReBind = !GlobalValues.canUseICEEFMarketFlag;
                    }
                    else if (Exchange == EXCHANGE_HKEX)
                    {
                        IsBoolReBind = !TradeConfigDataManager.FuturesInstance[EXCHANGE_HKEX].MarketRight;
                    }
                    else if (Exchange == BaseLib.GlobalConstants.KUAQI_NAME)
                    {
                        IsBoolReBind = !GlobalValues.canUseCMEMarketFlag;
                    }
                    else if (Exchange == "XEurex")
                    {
                        IsBoolReBind = !GlobalValues.canUseXEurexMarketFlag;
                    }
                    // The link panel is brought forward first and the grid second, so the grid
                    // ends up above the panel in z-order.
                    this.pnlLinkFutures.Visible = IsBoolReBind;
                    this.pnlLinkFutures.BringToFront();
                    this.pnlDgvFutures.BringToFront();
                }
                else if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.StockHA)
                {
                    // The HK stock branch works the same way, keyed on the HK stock user.
                    // Exchanges other than HKEX and STKSELL always hide the panel.
                    if (GlobalValues.CurrentUserStockHK.IsNull() || !GlobalValues.CanUseOnlineBusiness)
                    {
                        this.pnlLinkHA.Visible = false;
                        return;
                    }
                    //港股通持股市场
                    if (Exchange == EXCHANGE_HKEX)
                    {
                        IsBoolReBind = !GlobalValues.canUseStockHKMarketFlag;
                    }
                    else if (Exchange == EXCHANGE_STKSELL)
                    {
                        // STKSELL needs neither the HK nor the AM market flag set before the panel
                        // is shown. Either flag alone hides it.
                        IsBoolReBind = !(GlobalValues.canUseStockHKMarketFlag || GlobalValues.canUseStockAMMarketFlag);
                    }
                    else
                    {
                        IsBoolReBind = false;
                    }
                    this.pnlLinkHA.Visible = IsBoolReBind;
                    this.pnlLinkHA.BringToFront();
                    this.pnlDgvHA.BringToFront();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从选装CTRL中获得交易所
        /// </summary>
        /// <param name="tabCtrl"></param>
        private string GetExchagneFromTAB(BaseLib.TelnoRio.Controls.ZDMenuItemControl tabCtrl)
        {
            // Returns "" when there is no control, no selected page or no tag.
            string selTabValue = "";
            if (tabCtrl == null)
            {
                return selTabValue;
            }
            if (tabCtrl.SelectedTabPage != null && tabCtrl.SelectedTabPage.Tag != null)
            {
                // 外盘自选
                if (tabCtrl.SelectedTabPage.Tag.ToString() == BaseLib.GlobalValues.plateTabPageTagValue)
                {
                    // 自定义期货
                    if (MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
                    {
                        if (selectedFuturesGroup != null)
                        {
                            selTabValue = selectedFuturesGroup.pageExchange;
                        }
                    }
                    // 自定义股票
                    else if (MarketType == ZDEnum.ZDEnumCls.MarketType.StockHA)
                    {
                        if (selectedStockGroup != null)
                        {
                            selTabValue = selectedStockGroup.pageExchange;
                        }
                    }
                }
                else
                {
                    selTabValue = tabCtrl.SelectedTabPage.Tag.ToString();
                }
            }
            return selTabValue;
        }

        /// <summary>
        /// 按当前市场获取对应的行情TAB控件
        /// </summary>
        /// <returns></returns>
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl GetCurTabCtrlByMarket()
        {
            // Starts from tabHA, so market types not matched below, such as Option and WarrantNXZ,
            // get the HK stock tab control. The Futures test stands alone, and its result is kept
            // because the later branches test other types.
            BaseLib.TelnoRio.Controls.ZDMenuItemControl curTabCtrl = tabHA;
            if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
            {
                curTabCtrl = tabFutures;
            }
            if (MarketType == ZDEnum.ZDEnumCls.MarketType.FuturesCN)
            {
                curTabCtrl = tabFCN;
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.StockHA)
            {
                curTabCtrl = tabHA;
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.MarketSelf)
            {
                curTabCtrl = tabSM;
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.Spot)
            {
                curTabCtrl = tabSpot;
            }
            return curTabCtrl;
        }

        /// <summary>
        /// 按当前市场获取对应的行情Grid
        /// </summary>
        /// <returns></returns>
        private BaseLib.TelnoRio.Controls.ZDGridBase GetCurDgvByMarket()
        {
            // Starts from the HK stock grid as the fallback. The Option grid is fetched from
            // ZDOptionInfo rather than held by this form.
            BaseLib.TelnoRio.Controls.ZDGridBase curDgv = dataGrid_HangQing;
            if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
            {
                curDgv = dgvFutures;
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.FuturesCN)
            {
                curDgv = dgvFCN;
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.StockHA)
            {
                curDgv = dataGrid_HangQing;
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.MarketSelf)
            {
                curDgv = dgvSM;
            }
            else if (this.MarketType == MarketType.Spot)
            {
                curDgv = dgvSpot;
            }
            else if (this.MarketType == MarketType.Option)
            {
                curDgv = ZDOptionInfo.GetDgv();
            }
            else if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.WarrantNXZ)
            {
                curDgv = dgvWolun;
            }
            return curDgv;
        }

        /// <summary>
        /// 只看交易权限按交易大类切换市场Tab页签
        /// </summary>
        private void SetMarketAndExchange(int selTab)
        {
            // Groups tab indices by market: 0, 1, 5, 8, 17 and 18 go to StockHA, 2, 9 and 16 go to
            // Futures, 4 to FuturesCN and 7 to Spot. Any other index keeps MarketSelf.
            BaseLib.DraraVio.ZDEnumCls.MarketType marketType = MarketType.MarketSelf;
            // 港股
            if (selTab == 0 || selTab == 1 || selTab == 5 || selTab == 8
                || selTab == 17 || selTab == 18)
            {
                marketType = MarketType.StockHA;
            }
            // 期货
            else if (selTab == 2 || selTab == 9 || selTab == 16)
            {
                marketType = MarketType.Futures;
            }
            else if (selTab == 4)
            {
                marketType = MarketType.FuturesCN;
            }
            else if (selTab == 7)
            {
                marketType = MarketType.Spot;
            }

            // 只有自选市场没有对应的持仓或报单
            if (this.MarketType == MarketType.MarketSelf
                && this.ExistedStockTypeByTab(selTab))
            {
                return;
            }
            // MarketType must be assigned before GetCurTabCtrlByMarket, because that lookup reads
            // it to choose the tab control.
            this.MarketType = marketType;
            BaseLib.TelnoRio.Controls.ZDMenuItemControl curTabCtrl = GetCurTabCtrlByMarket();
            string curExchange = "";
            if (selTab == 1)
            {
                curExchange = EXCHANGE_HKEX;
            }
            else if (selTab == 2)
            {
                // Tab 2 does not target one exchange; it only moves off the NY-INE page or an
                // out-of-country page. For example, with NY-INE at index 3 and selected, the
                // control goes to index 0. With NY-INE at index 0, it goes to 1. The method then
                // returns without the exchange lookup below.
                int index1 = GetTabIdxByExchange(curTabCtrl, "NY-INE");
                if (index1 == curTabCtrl.SelectedTabPageIndex
                    || BaseLib.ExchangeCode.IsFuturesCNOut(curTabCtrl.SelectedTabPage.Name))
                {
                    if (index1 != 0)
                    {
                        curTabCtrl.SelectedTabPageIndex = 0;
                    }
                    else
                    {
                        curTabCtrl.SelectedTabPageIndex = 1;
                    }
                }
                return;
            }
            else if (selTab == 5)
            {
                curExchange = "NASD";
            }
            else if (selTab == 8)
            {
                curExchange = EXCHANGE_KRX;
            }
            else if (selTab == 17)
            {
                curExchange = EXCHANGE_SGQ;
            }
            else if (selTab == 9)
            {
                curExchange = "NY-INE";
            }
            else if (selTab == 16)
            {
                curExchange = BaseLib.GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
            }
            else if (selTab == 18)
            {
                curExchange = "ASX";
            }
            // Tabs 0, 4 and 7 leave curExchange empty. The selected page changes only when the
            // lookup finds an index other than -1.
            int activeTabIndex = GetTabIdxByExchange(curTabCtrl, curExchange);
            if (activeTabIndex != -1)
            {
                curTabCtrl.SelectedTabPageIndex = activeTabIndex;
            }
        }

        /// <summary>
        /// 按交易大类市场切换大类市场Tab页签
        /// </summary>
        private void SetMarketAndExchange()
        {
            try
            {
                // This may be called from a non-UI thread. It re-invokes itself synchronously on
                // the UI thread and returns, so the body below only ever runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                    {
                        SetMarketAndExchange();
                    }));
                    return;
                }
                int selTab = 0;
                BaseLib.DraraVio.ZDEnumCls.MarketType marketType = MarketType.MarketSelf;
                string curExchange = "";
                // 港股
                if (TradeDataManager.StockTradeTypeList.Contains(base.BaseForm.handler.CurrTradeType)
                    || base.BaseForm.handler.CurrTradeType == TradeType.Stock)
                {
                    curExchange = EXCHANGE_HKEX;
                    marketType = BaseLib.DraraVio.ZDEnumCls.MarketType.StockHA;
                    if (base.BaseForm.handler.CurrTradeType == TradeType.Stock && tabHA != null
                        && tabHA.SelectedTabPage != null && tabHA.SelectedTabPage.Tag != null)
                    {
                        curExchange = tabHA.SelectedTabPage.Tag.ToString();
                    }
                    else if (TradeDataManager.StockTradeTypeList.Contains(base.BaseForm.handler.CurrTradeType))
                    {
                        curExchange = TradeConfigDataManager.StockInstance[base.BaseForm.handler.CurrTradeType].ExchangeCode;
                    }
                }
                // 期货
                else if (base.BaseForm.handler.CurrTradeType == TradeType.Futures)
                {
                    // An Option view is kept when the trade type is Futures, so switching the
                    // trade type does not drop the user out of options. selTab 2 then leads to the
                    // NY-INE step-away below.
                    if (this.MarketType == MarketType.Futures || this.MarketType == MarketType.Option)
                    {
                        marketType = this.MarketType;
                    }
                    else
                    {
                        marketType = MarketType.Futures;
                    }
                    selTab = 2;
                }
                // 外盘期货
                else if (base.BaseForm.handler.CurrTradeType == TradeType.FuturesCNOut)//4096
                {
                    // The FuturesCNOut trade type opens the overseas futures market on the page
                    // named by TRADE_HEYUE_TYPE_QIQUAN, which is set below through selTab 16.
                    marketType = MarketType.Futures;
                    selTab = 16;
                }
                // 境内期货
                else if (base.BaseForm.handler.CurrTradeType == TradeType.FuturesInner)
                {
                    marketType = MarketType.FuturesCN;
                    selTab = 4;
                }
                // 现货
                else if (base.BaseForm.handler.CurrTradeType == TradeType.Spot)
                {
                    marketType = MarketType.Spot;
                    selTab = 7;
                }

                // 只有自选市场没有对应的持仓或报单
                if (this.MarketType == MarketType.MarketSelf
                    && this.ExistedStockTypeByTab(base.BaseForm.handler.CurrTradeType))
                {
                    return;
                }
                this.MarketType = marketType;
                BaseLib.TelnoRio.Controls.ZDMenuItemControl curTabCtrl = GetCurTabCtrlByMarket();
                int activeTabIndex;
                // 商品
                if (selTab == 2)
                {
                    int hasExchange = GetTabIdxByExchange(curTabCtrl, "NY-INE");
                    if ((hasExchange == curTabCtrl.SelectedTabPageIndex) || BaseLib.ExchangeCode.IsFuturesCNOut(curTabCtrl.SelectedTabPage.Name))
                    {
                        if (hasExchange != 0)
                        {
                            curTabCtrl.SelectedTabPageIndex = 0;
                        }
                        else
                        {
                            curTabCtrl.SelectedTabPageIndex = 1;
                        }
                    }
                    return;
                }
                if (selTab == 16)
                {
                    curExchange = BaseLib.GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
                }

                // For FuturesInner and Spot, curExchange is still "", so the lookup decides
                // whether any page is selected.
                activeTabIndex = GetTabIdxByExchange(curTabCtrl, curExchange);
                if (activeTabIndex != -1)
                {
                    curTabCtrl.SelectedTabPageIndex = activeTabIndex;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 按合约信息切换大类市场ZDMenuItemControl
        /// </summary>
        /// <param name="stkInfo">合约信息</param>
        private void SetMarketAndExchange(StockInfo stkInfo)
        {
            BaseLib.DraraVio.ZDEnumCls.MarketType marketType = MarketType.MarketSelf;

            // Stock trade types are matched through TradeDataManager, while futures and spot are
            // matched by the contract's MarketType string. Contracts that match nothing fall back
            // to MarketSelf. Unlike the other overloads, this one has no MarketSelf guard, so the
            // market is always switched.
            string mktType = stkInfo.MarketType;
            // 港股
            if (TradeDataManager.StockTradeTypeList.Contains(stkInfo.TradeType))
            {
                marketType = MarketType.StockHA;
                if (stkInfo.productType == "1")
                {
                    marketType = MarketType.WarrantNXZ;
                }
            }
            // 境外期货--境外期货账户信息
            else if (mktType == BaseLib.GlobalConstants.MarketType_FuturesOut)
            {
                marketType = MarketType.Futures;
                if (stkInfo.productType == "O")
                {
                    marketType = MarketType.Option;
                }
            }
            // 境内期货--期货账户信息
            else if (mktType == BaseLib.GlobalConstants.MarketType_FuturesInner)
            {
                marketType = MarketType.FuturesCN;
            }
            // 现货--贵金属账户信息
            else if (mktType == BaseLib.GlobalConstants.MarketType_Spot)
            {
                marketType = MarketType.Spot;
            }

            this.MarketType = marketType;
            BaseLib.TelnoRio.Controls.ZDMenuItemControl curTabCtrl = GetCurTabCtrlByMarket();

            // The exchange page defaults to the contract's jiaoyisuo field, but the productType
            // codes "8", "1", "O" and "S" are redirected to the index, warrant, option and
            // cross-period pages.
            string curExchage = stkInfo.jiaoyisuo;
            if (stkInfo.productType == "8")
            {
                curExchage = EXCHANGE_INDEX;
            }
            else if (stkInfo.productType == "1")
            {
                curExchage = EXCHANGE_WOLUN;
            }
            else if (stkInfo.productType == "O")
            {
                curExchage = BaseLib.GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
            }
            else if (stkInfo.productType == "S")
            {
                curExchage = GlobalConstants.TRADE_HEYUE_TYPE_KUAQI;
            }
            else if (stkInfo.MainStockInfo != null)
            {
                return;
            }

            int activeTabIndex = GetTabIdxByExchange(curTabCtrl, curExchage);
            if (activeTabIndex != -1)
            {
                curTabCtrl.SelectedTabPageIndex = activeTabIndex;
            }
        }

        /// <summary>
        /// 按交易大类市场切换SelectedTabPage
        /// </summary>
        /// <param name="tradeType"></param>
        private void SetMarketAndExchange(TradeType tradeType)
        {
            // Marshals itself to the UI thread like the parameterless overload. This overload only
            // sets MarketType and never selects a tab page.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    SetMarketAndExchange(tradeType);
                }));
                return;
            }
            BaseLib.DraraVio.ZDEnumCls.MarketType type = MarketType.MarketSelf;
            int selTab = 0;

            // 港股
            if (tradeType == TradeType.Stock)
            {
                type = MarketType.StockHA;
                selTab = 0;
                // A warrant view counts as stock and an Option view counts as futures, so these
                // cases return early instead of being reset to the base market.
                if (this.MarketType == MarketType.WarrantNXZ)
                {
                    return;
                }
            }
            // 期货
            else if (tradeType == TradeType.Futures)
            {
                type = MarketType.Futures;
                selTab = 2;
                if (this.MarketType == MarketType.Option)// 期货大类--期权SelectedTab
                {
                    return;
                }
            }
            // 境内期货
            else if (tradeType == TradeType.FuturesInner)
            {
                type = MarketType.FuturesCN;
                selTab = 4;
            }
            // 现货
            else if (tradeType == TradeType.Spot)
            {
                type = MarketType.Spot;
                selTab = 7;
            }

            // 只有自选市场没有对应的持仓或报单
            if (this.MarketType == MarketType.MarketSelf
                && this.ExistedStockTypeByTab(selTab))
            {
                return;
            }
            this.MarketType = type;
        }

        /// <summary>
        /// 取得自选市场中存在的合约
        /// </summary>
        /// <param name="marketRank">市场范围</param>
        /// <returns></returns>
        private List<StockInfo> ExistedStockTypeInSMRank(string[] marketRank, bool isCheckExchange = false)
        {
            // A null marketRank gives an empty list, never null.
            List<StockInfo> existedStockInfo = new List<StockInfo>();
            if (marketRank == null)
            {
                return existedStockInfo;
            }
            string exchangeNo = this.Exchange;
            DataGridInfo dataGridInfo = new DataGridInfo();
            // Only the first self-select grid entry whose exchangeNo equals the current Exchange
            // is searched. No match, or an empty collection, gives an empty list.
            dataGridInfo = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
            if (null != dataGridInfo && dataGridInfo.StockDataCollection.Count > 0)
            {
                foreach (StockInfo item in dataGridInfo.StockDataCollection)
                {
                    // By default, items are matched on MarketType, and FuturesCNOut trade types
                    // are always left out. With isCheckExchange, items are matched on jiaoyisuo,
                    // and nothing is left out.
                    if (!isCheckExchange)
                    {
                        if (marketRank.Contains(item.MarketType) && item.TradeType != TradeType.FuturesCNOut)
                        {
                            existedStockInfo.Add(item);
                        }
                    }
                    else
                    {
                        if (marketRank.Contains(item.jiaoyisuo))
                        {
                            existedStockInfo.Add(item);
                        }
                    }
                }
            }
            return existedStockInfo;
        }

        /// <summary>
        /// 取得自选市场中存在的合约
        /// </summary>
        /// <param name="tradeType">交易类别</param>
        /// <returns></returns>
        private List<StockInfo> ExistedStockTypeInSMRank(TradeType tradeType)
        {
            try
            {
                // Returns an empty list when there is no matching grid entry or it holds no
                // contracts. It returns null only after an exception has been logged, so callers
                // need to handle both results.
                List<StockInfo> existedStockInfo = new List<StockInfo>();
                string exchangeNo = this.Exchange;
                DataGridInfo dataGridInfo = new DataGridInfo();
                dataGridInfo = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (null == dataGridInfo || dataGridInfo.StockDataCollection.Count == 0)
                {
                    return existedStockInfo;
                }
                // Keeps the items whose TradeType is matched by tradeType.Contains, in their
                // original order.
                existedStockInfo = dataGridInfo.StockDataCollection.Where(x => tradeType.Contains(x.TradeType)).ToList();
                return existedStockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// 按行情市场类别获取菜单唯一标识
        /// </summary>
        /// <param name="type">行情市场类别</param>
        /// <returns></returns>
        private string GetMenuNmByMarketType(BaseLib.DraraVio.ZDEnumCls.MarketType type)
        {
            // Market types without a menu, such as Option and WarrantNXZ, return "".
            string menuNm = "";
            // 自选市场
            if (type == MarketType.MarketSelf)
            {
                menuNm = "MarketSelf";
            }
            // 港股
            else if (type == MarketType.StockHA)
            {
                menuNm = "MarketStockHA";
            }
            // 外盘期货
            else if (type == ZDEnum.ZDEnumCls.MarketType.Futures)
            {
                menuNm = "MarketFutures";
            }
            // 境内期货
            else if (type == MarketType.FuturesCN)
            {
                menuNm = "MarketInnerFutures";
            }
            // 现货
            else if (type == MarketType.Spot)
            {
                menuNm = "MarketSpotGold";
            }

            return menuNm;
        }

        /// <summary>
        /// 按交易大类菜单页签切换设置ActiveMarketKey
        /// </summary>
        private void SetActiveMarketKeyByCurMarket()
        {
            try
            {
                // 自选市场
                if (winMarketType == MarketType.MarketSelf)
                {
                    GlobalValues.activedMarketFormKey = 2010;
                }
                // 境外期货
                else if (winMarketType == MarketType.Futures)
                {
                    GlobalValues.activedMarketFormKey = 2000;
                }
                // 境内期货
                else if (winMarketType == MarketType.FuturesCN)
                {
                    GlobalValues.activedMarketFormKey = 2012;
                }
                // 港股
                else if (winMarketType == MarketType.StockHA)
                {
                    GlobalValues.activedMarketFormKey = 2022;
                }
                // 现货
                else if (winMarketType == MarketType.Spot)
                {
                    GlobalValues.activedMarketFormKey = 2026;
                }
                // 境内期权
                else if (winMarketType == MarketType.Option)
                {
                    GlobalValues.activedMarketFormKey = FormSelectOption.FORM_KEY;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置外盘&内盘TAB底部按钮
        /// </summary>
        /// <param name="info">合约信息</param>
        private void SetTabFooter(StockInfo info)
        {
            // 商品合约
            CommonClassLib.UseContract ucSymbol = null;
            // Only Futures and FuturesCN have footer tabs. For other markets ucSymbol stays null
            // and nothing happens.
            BaseLib.TelnoRio.Controls.ZDMenuItemControl tabCtrlFoot = null;
            if (MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
            {
                ucSymbol = GlobalFunctions.getContractInfoFutures(info.code);
                tabCtrlFoot = tabFoodFutures;
            }
            else if (MarketType == ZDEnum.ZDEnumCls.MarketType.FuturesCN)
            {
                ucSymbol = GlobalFunctions.getContractInfoFuturesInner(info.code);
                tabCtrlFoot = tabFoodFCN;
            }
            // The page is selected only when the footer has a page keyed by the contract's
            // commodity number, which skips contracts with no footer entry.
            if (ucSymbol != null && tabCtrlFoot.ContainsKey(ucSymbol.FCommodityNo))
            {
                // 商品信息选中时,会触发TabFooter的TabPageChanged事件再次修改SelectedControl
                System.Windows.Forms.Control backupActiveCtrl = this.ActiveControl;
                // isBusy is set around the selection so the footer's page-changed handling can
                // tell that this change came from code. Focus is then given back to the control
                // that was active before, because the page change moves it.
                isBusy = true;
                tabCtrlFoot.SelectedTabPage = tabCtrlFoot[ucSymbol.FCommodityNo];
                if (backupActiveCtrl != null)
                {
                    backupActiveCtrl.Focus();
                }
                isBusy = false;
            }
        }

        /// <summary>
        /// 取得自选TAB列表
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelfTabList()
        {
            // The browsing-history label is always appended after the self-defined tab names, so
            // it is the last entry.
            List<string> dataSource = GlobalFunctions.getSelfDefineTabNameList();
            dataSource.Add(GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory", null));
            return dataSource;
        }

        /// <summary>
        /// 同步市场信息
        /// </summary>
        private void SynchroStockInfo()
        {
            // When market-info sync is switched off this is a no-op, and nothing is queued.
            if (GlobalValues.needSynMarketInfo == false)
            {
                return;
            }
            InfoData stkData = new InfoData();
            stkData.InfoType = InfoType.Common_SynchroStockInfo;
            ExecSynchro(stkData);
        }

        /// <summary>
        /// 执行同步
        /// </summary>
        /// <param name="info">消息数据</param>
        private void ExecSynchro(InfoData info)
        {
            // Messages are only queued here. The timer sends them later, one per tick, at a 100 ms
            // interval, so a caller returns before any listener has run.
            StockInfoDataLst.Add(info);
            tmrSynchro.Interval = 100;
            tmrSynchro.Enabled = true;
        }

        /// <summary>
        /// 外盘和各交易分类市场间的同步
        /// </summary>
        private void SynchroMarketInfo(object actionCode)
        {
            // The action code travels as the message's Info payload under the shared switch-sync
            // type. Queueing and timer start match ExecSynchro.
            InfoData stkData = new InfoData();
            stkData.Info = actionCode;
            // MarketSynchro统一消息KEY
            stkData.InfoType = InfoType.Common_SwitchSynchroForm;
            StockInfoDataLst.Add(stkData);
            tmrSynchro.Interval = 100;
            tmrSynchro.Enabled = true;
        }

        #region 定时器事件

        private void tmrSynchro_Tick(object sender, EventArgs e)
        {
            // Sends the oldest message first and removes it only after TriggerEvent returns, so
            // listeners see messages in queue order. For example, three queued messages are sent
            // over three ticks, and the timer turns itself off on the third.
            if (StockInfoDataLst.Count > 0)
            {
                BaseLib.DummyDoc.TriggerEvent(this, new BaseLib.InfoEvent(StockInfoDataLst[0]));
                try
                {
                    StockInfoDataLst.RemoveAt(0);
                }
                catch
                { }
            }
            // The timer is disabled once the queue is empty, so it runs only while messages are
            // pending. The next ExecSynchro or SynchroMarketInfo call re-enables it. The sender is
            // cast to a Windows Forms timer, whose Tick runs on the UI thread.
            if (StockInfoDataLst.Count == 0)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }

        #endregion

        #region 偏移量自动调整

        // 港股通页签上的新股Panel偏移量--跟随TabHeadWidth宽度变化
        private void tabHA_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the new-stock panel a fixed 38 pixels to the right of the tab header width, so
            // it moves whenever the header width changes with the control's size.
            this.pnlNewStock.Left = tabHA.TabHeadWidth + 38;
        }
        #endregion
    }
}
