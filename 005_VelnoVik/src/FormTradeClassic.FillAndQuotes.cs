/*
 * Fills the order-entry part of the trading form from the current instrument and lays out its
 * buttons and item panels. FillFormBySelStockInfo picks a futures, spot or stock path by
 * MarketType. Each path sets the exchange, commodity, contract or stock-type selectors, the
 * direction and, when the "common_order_autofill_flag" setting is "1", a default price and
 * quantity. Every path except an empty or failed one then calls UpdateMaxOrderQuantity to refresh
 * the "can buy / can sell" labels. These methods share StockInfo, stkInfo, PreviousStockInfo,
 * prvStkInfo and txtDirect, so the direction and instrument must be set before the price and
 * quantity steps run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.XtraEditors;


namespace VelnoVik
{
    public partial class FormTradeClassic : FormLayoutContentBase, FormInterface
    {
        #region 显示或隐藏指定名称的控件
        /// <summary>
        /// 显示或隐藏指定名称的控件
        /// </summary>
        /// <param name="itemNmLst"></param>
        private void ShowItemAndHideRest(string[] itemNmLst)
        {
            // Scans from the last child down to find the last visible item panel, and resets the
            // left padding of that panel's last control to 0. This undoes the 30-pixel gap a
            // previous call made for btn_Fold before a different panel may become the last one.
            // Only the first visible panel found is touched.
            for (int i = pnlItem.Controls.Count - 1; i >= 0; i--)
            {
                // Hidden panels are skipped, so the scan stops at the last panel the user could
                // see.
                if (!pnlItem.Controls[i].Visible) continue;
                // A visible panel with no children ends the scan without changing any padding.
                if (pnlItem.Controls[i].Controls.Count <= 0) break;
                {
                    Control lastControl = pnlItem.Controls[i].Controls[
                        pnlItem.Controls[i].Controls.Count - 1];
                    // Only the left padding changes; top, right and bottom are copied unchanged.
                    lastControl.Padding = new Padding(0,
                        lastControl.Padding.Top, lastControl.Padding.Right,
                        lastControl.Padding.Bottom);
                }
                break;
            }
            // Names are matched exactly against itemNmLst. A listed panel is shown and any other
            // is hidden, except panel_trade_btn, which this loop never hides.
            foreach (Control c in pnlItem.Controls)
            {
                if (itemNmLst.Contains(c.Name))
                {
                    c.Visible = true;
                }
                else if (!"panel_trade_btn".Equals(c.Name))
                {
                    // Hiding here also covers panels that were visible before, so only the listed
                    // panels and the trade-button panel remain.
                    c.Visible = false;
                }
            }
            // The trade-button panel is always shown, even when its name is not in itemNmLst.
            panel_trade_btn.Visible = true;
            // The buttons are relaid after the visibility change so that their positions match the
            // current trade mode and direction.
            RstPnlTradeBtn();
            // Second scan from the end: finds the panel that is now last and visible, and gives
            // btn_Fold a place at its left edge.
            for (int i = pnlItem.Controls.Count - 1; i >= 0; i--)
            {
                if (pnlItem.Controls[i].Visible)
                {
                    // If that panel has no child controls, the scan ends and btn_Fold stays in its
                    // current parent.
                    if (pnlItem.Controls[i].Controls.Count <= 0) break;
                    Control lastControl = pnlItem.Controls[i].Controls[
                        pnlItem.Controls[i].Controls.Count - 1];
                    // Leaves a left gap of 30 pixels scaled by ToDpiSize, so the fold button
                    // placed at x = 0 does not cover the control's content.
                    lastControl.Padding = new Padding(
                        30.ToDpiSize(), lastControl.Padding.Top,
                        lastControl.Padding.Right, lastControl.Padding.Bottom);
                    // Adding btn_Fold to a new Controls collection in WinForms takes it out of its
                    // previous parent, so the button is only ever in one panel.
                    lastControl.Parent.Controls.Add(btn_Fold);
                    // Point(0) is (0, 0), the top-left corner of the new parent; BringToFront
                    // keeps it above the padded control.
                    btn_Fold.Location = new Point(0);
                    btn_Fold.BringToFront();
                    return;
                }
            }
        }
        #endregion

        #region panel_trade_btn
        #region RstPnlTradeBtn
        /// <summary>
        /// BUY、SALE按钮、铺满整个panel
        /// </summary>
        private void RstPnlTradeBtn()
        {
            // All trade buttons share top 0 and the buy button's current height; the max-volume
            // labels go directly below at Top = that height.
            int top = 0;
            SizeF size = zdButton_buy.CreateGraphics().MeasureString("国", zdButton_buy.Font);
            // The buy button's existing height is reused for every button, so resizing
            // zdButton_buy in the designer resizes them all here.
            int tradeBtnHeight = zdButton_buy.Height;
            int nxtLeft = 0;
            if (GlobalValues.isUseSingleTradeBtn)
            {//单个按钮
                // Because && binds tighter than ||, this is true for every FutureIn trade, and for
                // FutureOut only when the order mode is Conditions. In that case a single confirm
                // button is shown for the current direction.
                if (TradeType == ZDEnumCls.TradeKind.FutureIn || TradeType == ZDEnumCls.TradeKind.FutureOut && FormTradeClsLogic.OrderMode == ZDEnumCls.OrderMode.Conditions)
                {//期权 或  期货条件单  暂时把期货通用单纳入
                    // The single button follows txtDirect: the buy direction shows zdButton_buy,
                    // any other text shows zdButton_sale. Each carries the localized confirm text.
                    if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {//买入
                        zdButton_buy.Visible = true;
                        lbl_BuyMaxVol.Visible = true;
                        zdButton_sale.Visible = false;
                        lbl_SaleMaxVol.Visible = false;
                        zdButton_buy.Text = GlobalFunctions.getTxtByKey("FormSetting_btnConfirm");
                        zdButton_buy.Top = top;
                        zdButton_buy.Height = tradeBtnHeight;
                        // The single visible button sits at x = 5. Example: width 80 gives nxtLeft
                        // = 5 + 80 + 5 = 90.
                        zdButton_buy.Left = 5;
                        nxtLeft = zdButton_buy.Left + zdButton_buy.Width + 5;
                    }
                    else //卖出
                    {
                        zdButton_buy.Visible = false;
                        lbl_BuyMaxVol.Visible = false;
                        zdButton_sale.Visible = true;
                        lbl_SaleMaxVol.Visible = true;
                        zdButton_sale.Text = GlobalFunctions.getTxtByKey("FormSetting_btnConfirm");
                        zdButton_sale.Top = top;
                        zdButton_sale.Height = tradeBtnHeight;
                        zdButton_sale.Left = 5;
                        nxtLeft = zdButton_sale.Left + zdButton_sale.Width + 5;
                    }
                }
                else
                {
                    // Single-button setting but not option or conditional futures: both buy and
                    // sale are shown side by side, as in the two-button layout.
                    zdButton_buy.Visible = true;
                    lbl_BuyMaxVol.Visible = true;
                    zdButton_sale.Visible = true;
                    lbl_SaleMaxVol.Visible = true;
                    zdButton_buy.Top = top;
                    zdButton_buy.Height = tradeBtnHeight;
                    zdButton_buy.Left = 5;
                    zdButton_buy.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    zdButton_sale.Top = top;
                    zdButton_sale.Height = tradeBtnHeight;
                    // The sale button follows the buy button with a 5-pixel gap. Example: buy
                    // width 80 gives sale Left 90, and with sale width 80 nxtLeft is 175.
                    zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 5;
                    zdButton_sale.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    nxtLeft = zdButton_sale.Left + zdButton_sale.Width + 5;
                }
            }
            else
            {//2个按钮
                // Two-button layout: buy at x = 5 and sale right after it, each labeled with the
                // buy or sale constant.
                zdButton_buy.Visible = true;
                lbl_BuyMaxVol.Visible = true;
                zdButton_sale.Visible = true;
                lbl_SaleMaxVol.Visible = true;
                zdButton_buy.Top = top;
                zdButton_buy.Height = tradeBtnHeight;
                zdButton_buy.Left = 5;
                zdButton_buy.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                zdButton_sale.Top = top;
                zdButton_sale.Height = tradeBtnHeight;
                zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 5;
                zdButton_sale.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                nxtLeft = zdButton_sale.Left + zdButton_sale.Width + 5;
            }


            // The short-sell button starts at nxtLeft, right after the last visible buy or sale
            // button. This method does not change its visibility.
            zdButton_shortSell.Top = top;
            zdButton_shortSell.Height = tradeBtnHeight;
            zdButton_shortSell.Left = nxtLeft;

            // The clear-short-sell button follows the short-sell button with the same 5-pixel gap.
            zdButton_clearShortSell.Top = top;
            zdButton_clearShortSell.Height = tradeBtnHeight;
            zdButton_clearShortSell.Left = zdButton_shortSell.Left + zdButton_shortSell.Width + 5;

            // Each max-volume label sits under its button with the same Left and Width. In
            // single-button mode the hidden button's label is still positioned from that button's
            // current Left.
            lbl_BuyMaxVol.Top = tradeBtnHeight;
            lbl_BuyMaxVol.Left = zdButton_buy.Left;
            lbl_BuyMaxVol.Width = zdButton_buy.Width;

            lbl_SaleMaxVol.Top = tradeBtnHeight;
            lbl_SaleMaxVol.Left = zdButton_sale.Left;
            lbl_SaleMaxVol.Width = zdButton_sale.Width;

            label_shortSell_maxVol.Top = tradeBtnHeight;
            label_shortSell_maxVol.Left = zdButton_shortSell.Left;
            label_shortSell_maxVol.Width = zdButton_shortSell.Width;

            label_clearShortSell_maxVol.Top = tradeBtnHeight;
            label_clearShortSell_maxVol.Left = zdButton_clearShortSell.Left;
            label_clearShortSell_maxVol.Width = zdButton_clearShortSell.Width;

            // zdButton_clear takes the same Left as zdButton_shortSell, so the two overlap. This
            // method leaves their visibility as it was.
            zdButton_clear.Top = top;
            zdButton_clear.Height = tradeBtnHeight;
            zdButton_clear.Left = nxtLeft;
        }
        #endregion
        #endregion

        #region IsNormalMode
        /// <summary>
        /// 非条件单情况
        /// </summary>
        /// <returns></returns>
        private bool IsNormalMode()
        {
            // Returns true only for a non-null futures instrument while the order mode is Normal.
            // Any exception is logged and reported as false.
            try
            {
                if (StockInfo == null) return false;
                if (StockInfo.TradeType != BaseLib.TradeType.Futures) return false;
                if (FormTradeClsLogic.OrderMode != ZDEnumCls.OrderMode.Normal) return false;
                return true;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the final return false.
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        #endregion

        #region 设置查询界面页签
        /// <summary>
        /// Maps a stock type to the matching selector. INE futures select the "NY-INE" exchange.
        /// The HK, AM, KR and SGQ stock types select cmbStockType items 0 to 3. Any other type
        /// leaves both selectors unchanged.
        /// </summary>
        private void SetFormByStockType(ZDEnumCls.StockType stkType)
        {
            if (stkType == ZDEnumCls.StockType.FUTURE_INE)
            {
                // temp is null if no "NY-INE" exchange is loaded, and then the exchange stays as it is.
                var temp = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == "NY-INE");
                if (temp != null) cmbExchange.SelectedValue = temp.code;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_HK)
            {//香港
                // These indices assume cmbStockType lists HK, AM, KR and SGQ in that order;
                // FillStockOrderData uses the same order.
                cmbStockType.SelectedIndex = 0;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_AM)
            {//国贸
                cmbStockType.SelectedIndex = 1;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_KR)
            {//道证
                cmbStockType.SelectedIndex = 2;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_SGQ)
            {//上古期
                cmbStockType.SelectedIndex = 3;
            }
        }
        #endregion

        #region FillFormBySelStockInfo
        /// <summary>
        /// 已选品种填充到下单界面
        /// </summary>
        private void FillFormBySelStockInfo()
        {
            // With no instrument selected, nothing is filled and the input controls keep their
            // previous instrument.
            if (StockInfo != null)
            {
                // The price, trigger, quantity, display-volume, minimum-fill and condition-price
                // inputs all receive the current instrument before any values are written into
                // them.
                ZDTxtOrderPrice.StockInfo = StockInfo;
                ZDTxtTriggerPrice.StockInfo = StockInfo;
                ZDTxtOrderQuantity.StockInfo = StockInfo;
                ZDTxtShowVol.StockInfo = StockInfo;
                ZDTxtMinFilledVol.StockInfo = StockInfo;
                zdTextPrice.StockInfo = StockInfo;

                // External and internal futures share FillFuturesOrderData; the dictionaries it
                // reads decide which side applies.
                if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {//外盘期货
                    FillFuturesOrderData();
                }
                else if (StockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {//现货
                    FillSpotOrderData();
                }
                else if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {//内盘期货
                    FillFuturesOrderData();
                }
                else
                {//股票
                    // Any MarketType other than the two futures kinds and spot is treated as a
                    // stock.
                    FillStockOrderData();
                }
            }
        }

        #region FillFuturesOrderData
        /// <summary>
        /// 填充(外盘)期货下单界面
        /// </summary>
        private void FillFuturesOrderData()
        {
            // fillDirect sets the direction box and returns whether the direction changed. That
            // result later decides, together with isSameCode, whether autofill runs.
            bool isChgDirect = GlobalFunctions.fillDirect(txtDirect);

            // Refreshes follow prices first; UpdateMarketPrice returns early when there is no
            // market data or the instrument's displayFlag is false.
            UpdateMarketPrice(StockInfo, StockInfo.marketData);
            JiaoYiSuoInfo selExchangeInfo = null;
            // For productType "S" the exchange entry is looked up by KUAQI_NAME instead of the
            // instrument's own exchange code.
            if (StockInfo.productType == "S")
            {//海外市场  跨期显示在美国交易所/日本交易所
                selExchangeInfo = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == GlobalConstants.KUAQI_NAME);
            }
            else
            {
                selExchangeInfo = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == StockInfo.jiaoyisuo);
            }
            if (selExchangeInfo != null)
            {
                // The exchange selector is only changed when needed, so an unchanged selection
                // does not set SelectedValue again.
                if (cmbExchange.SelectedItem != null)
                {
                    var temp = cmbExchange.SelectedItem as JiaoYiSuoInfo;
                    // For productType "S" the KUAQI_NAME entry is always selected, whatever is
                    // currently selected.
                    if (StockInfo.productType == "S")
                    {//海外市场  跨期显示在美国交易所/日本交易所， 以品种品种交易所为准
                        cmbExchange.SelectedValue = selExchangeInfo.code;
                    }
                    // Otherwise the selection is corrected only when the selected exchange code
                    // differs from StockInfo.jiaoyisuo.
                    if (temp.code != StockInfo.jiaoyisuo)
                    {
                        cmbExchange.SelectedValue = selExchangeInfo.code;
                    }
                }
                else
                {
                    // With nothing selected yet, the found exchange is selected directly.
                    cmbExchange.SelectedValue = selExchangeInfo.code;
                }
                // InitKaiPing runs only when a matching exchange entry was found; with no match
                // the exchange selector and InitKaiPing are both skipped.
                InitKaiPing();
            }

            UseContract selCommondity = null;
            // The external commodity dictionary is checked first, so a commodity number found in
            // both dictionaries uses the external entry.
            if (GlobalValues.CommondityDataDicFutures.ContainsKey(StockInfo.commodityNo))
            {//外盘
                selCommondity = GlobalValues.CommondityDataDicFutures[StockInfo.commodityNo];
            }
            else if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(StockInfo.commodityNo))
            {//内盘
                selCommondity = GlobalValues.CommondityDataDicFuturesInner[StockInfo.commodityNo];

                // For an internal commodity the selector is set at once; the block below may set
                // the same value again.
                cmbCommondity.SelectedValue = selCommondity.FCommodityNo;
            }
            // As with the exchange, the commodity is only reselected when the current item's
            // FCommodityNo differs or nothing is selected.
            if (selCommondity != null)
            {
                if (cmbCommondity.SelectedItem != null)
                {
                    if ((cmbCommondity.SelectedItem as UseContract).FCommodityNo != StockInfo.commodityNo)
                    {
                        cmbCommondity.SelectedValue = selCommondity.FCommodityNo;
                    }

                }
                else
                {
                    cmbCommondity.SelectedValue = selCommondity.FCommodityNo;
                }
            }


            UseContract selContract = null;
            // The contract is looked up by StockInfo.code, external dictionary first, then
            // internal. If neither holds the code, the contract selector is left unchanged.
            if (GlobalValues.ContractDataDicFutures.ContainsKey(StockInfo.code))
            {//外盘
                selContract = GlobalValues.ContractDataDicFutures[StockInfo.code];
            }
            else if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(StockInfo.code))
            {
                //内盘
                selContract = GlobalValues.ContractDataDicFuturesInner[StockInfo.code];
            }

            // The contract selector is set only when the selected item's code differs or nothing
            // is selected.
            if (selContract != null)
            {
                if (cmbContract.SelectedItem != null)
                {
                    if ((cmbContract.SelectedItem as UseContract).code != StockInfo.code)
                    {
                        cmbContract.SelectedValue = selContract.code;
                    }

                }
                else
                {
                    cmbContract.SelectedValue = selContract.code;
                }
            }
            // Autofill of price and quantity only runs when this setting is exactly "1"; any other
            // value falls through to clearing both fields.
            if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
            {
                // Autofill also needs either a changed direction or a true result from isSameCode
                // for prvStkInfo.
                if (isChgDirect || logic.isSameCode(prvStkInfo))
                {
                    //按配置情况下 设置默认的报单类型
                    string defaultOrderType = GlobalFunctions.getIniValueFromDic("common",
                        "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);

                    // The configured default order type is 1-based. Example: "3" gives index 2; a
                    // value outside 1 to cmbOrderType.Count leaves the current selection.
                    if (!string.IsNullOrEmpty(defaultOrderType))
                    {
                        int index = GlobalFunctions.PaseInt(defaultOrderType) - 1;
                        if (index >= 0 && index < cmbOrderType.Count)
                        {
                            cmbOrderType.SelectedIndex = index;
                        }
                    }

                    // Order types 0 and 2 get a limit price from GetFuturePrice for the current
                    // direction; every other type has its price cleared.
                    if (cmbOrderType.SelectedIndex == 0 || cmbOrderType.SelectedIndex == 2)
                    {//限价
                        ZDTxtOrderPrice.Text = logic.GetFuturePrice(txtDirect.Text);
                    }
                    else
                    {//市价和止损直接清空
                        ZDTxtOrderPrice.Text = "";
                    }
                    // The object casts force a reference comparison. The default quantity is
                    // refilled only when PreviousStockInfo and stkInfo are different instances,
                    // using "1" for buy and "2" for anything else, with commas stripped from the
                    // current text.
                    if ((object)PreviousStockInfo != (object)stkInfo)
                    {//品种变化后设置默认的委托数量
                        if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(
                                    GlobalFunctions.getDefaultOrderNumber(
                                    StockInfo, "1",
                                    ZDTxtOrderQuantity.Text.Replace(",", ""),
                                    false, false));
                        }
                        else
                        {
                            ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(
                                    GlobalFunctions.getDefaultOrderNumber(
                                    StockInfo, "2",
                                    ZDTxtOrderQuantity.Text.Replace(",", ""),
                                    false, false));
                        }

                    }
                    // The trigger price is cleared first, so for condition types 0 and 2 it is
                    // always refilled from market data below.
                    zdTextPrice.Text = "";
                    // 根据条件单 设置激活价格
                    if (cmbOrderTypeConditions.SelectedIndex == 0 ||
                        cmbOrderTypeConditions.SelectedIndex == 2)
                    {//大于etc. 最新价优先
                        // The latest price is tried first. If getMarketHideData gives an empty
                        // string for it, oldTradePrice is used instead.
                        if (string.IsNullOrEmpty(zdTextPrice.Text))
                        {
                            if (string.IsNullOrEmpty(zdTextPrice.Text))
                            {
                                zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.currPrice);
                            }
                            if (string.IsNullOrEmpty(zdTextPrice.Text))
                            {
                                zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.oldTradePrice);
                            }
                        }
                    }

                    // The validity selector is reset to its first item on every autofill.
                    cmbValidDate.SelectedIndex = 0;     //日内有效
                    UpdateMaxOrderQuantity();
                    // Returning here skips the clearing below, which is only for the non-autofill
                    // path.
                    return;
                }
            }
            //标的改变 报价处理
            ZDTxtOrderPrice.Text = "";
            //标的改变 手数处理
            ZDTxtOrderQuantity.Text = "";
            // Without autofill, price and quantity are emptied, and the max-quantity labels are
            // recomputed for the new instrument.
            UpdateMaxOrderQuantity();
        }

        #endregion

        #region FillStockOrderData
        /// <summary>
        /// 填充证券下单界面
        /// </summary>
        private void FillStockOrderData()
        {
            // Any exception is logged and swallowed, so a failure partway through leaves the form
            // partly filled.
            try
            {
                label_IncompleteStockQty.Text = FormTradeClsLogic.GetIncompleteStockQty(StockInfo);
                if (StockInfo == null) return;

                // The exchange code is tested in a fixed order: HK, AM, KRX, SGQ, then the generic
                // trade configuration. The first match sets the stock type, the order-type list,
                // the code box's trade type and the default order-type value.
                if (GlobalFunctions.isStockHKContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 0;
                    // Only the HK branch writes the global CurrentStockTradeType, and it is the
                    // only branch that selects order-type value "7".
                    GlobalValues.CurrentStockTradeType = 0;
                    InitOrderTypePrice(1);
                    txtStockCd.TradeType = BaseLib.TradeType.StockHK;
                    cmbOrderTypePrice.SelectedValue = "7";
                }
                else if (GlobalFunctions.isStockAMContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 1;
                    InitOrderTypePrice(2);
                    txtStockCd.TradeType = BaseLib.TradeType.StockAM;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                else if (GlobalFunctions.isStockKRXContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 2;
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = BaseLib.TradeType.StockKR;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                else if (GlobalFunctions.isStockSGQContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 3;
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = BaseLib.TradeType.StockSGQ;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                else
                {//通用交易类型
                    // Generic exchanges take their stock-type value and trade type from the
                    // configuration indexed by the exchange code.
                    var stkTraConfig = TradeConfigDataManager.StockInstance[stkInfo.jiaoyisuo];
                    cmbStockType.EditValue =
                        stkTraConfig.TradeTypeConfig.ID.ToString();
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = stkTraConfig.TradeType;
                    cmbOrderTypePrice.SelectedValue = "1";
                }

                // The incomplete-quantity option is enabled only for HK stock; every other trade
                // type disables it.
                chk_IncompleteStockQty.Enabled = txtStockCd.TradeType == BaseLib.TradeType.StockHK;

                RstPnlByTradeType();
                txtStockCd.Text = StockInfo.code;
                lblStockNm.Text = StockInfo.name;
                // The direction is set after the code and name are shown; as with futures, its
                // change flag gates autofill.
                bool isChgDirect = GlobalFunctions.fillDirect(txtDirect);
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (isChgDirect || logic.isSameCode(prvStkInfo))
                    {
                        // The price is cleared before FillStockOrderPrice so that order types
                        // without a price stay empty.
                        ZDTxtOrderPrice.Text = "";
                        FillStockOrderPrice();

                        // Commas are removed so that the current quantity is passed to
                        // getDefaultOrderNumber as a plain number string.
                        string orderNumber = ZDTxtOrderQuantity.Text.Replace(",", "");
                        // Markets other than AM refill the default quantity whenever the
                        // instrument instance has changed.
                        if (StockInfo.MarketType != GlobalConstants.MarketType_StockAM)
                        {
                            if ((object)PreviousStockInfo != (object)stkInfo)
                            {
                                if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(
                                        GlobalFunctions.getDefaultOrderNumber(
                                        StockInfo, "1", orderNumber, false, false));
                                }
                                else
                                {
                                    ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(
                                        GlobalFunctions.getDefaultOrderNumber(
                                        StockInfo, "2", orderNumber, false, false));
                                }
                            }
                        }
                        //A股市场的其他参数
                        else if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            string tradetypeVal = StockInfo.TradeType.GetValue();
                            // AM stocks only refill a quantity when
                            // "common_order_autofillnumber_flag" is "1" and a default exists under
                            // the key of trade type, split character and code. Otherwise the
                            // quantity is cleared.
                            if (DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(
                                tradetypeVal + GlobalConstants.ExchangeAndContract_SplitChar +
                                StockInfo.code))
                            {
                                // With a stored default but the same instrument instance, the
                                // entered quantity is kept.
                                if ((object)PreviousStockInfo != (object)stkInfo)
                                {
                                    if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(
                                            GlobalFunctions.getDefaultOrderNumber(
                                            StockInfo, "1", orderNumber, false, false));
                                    }
                                    else
                                    {
                                        ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(
                                            GlobalFunctions.getDefaultOrderNumber(
                                            StockInfo, "2", orderNumber, false, false));
                                    }
                                }
                            }
                            else
                            {
                                ZDTxtOrderQuantity.Text = "";
                            }
                        }
                        else
                        {
                            ZDTxtOrderQuantity.Text = "";
                        }

                        // The max-quantity labels are refreshed with the autofilled values before
                        // returning.
                        UpdateMaxOrderQuantity();
                        return;
                    }
                }

                //标的改变 报价处理
                ZDTxtOrderPrice.Text = "";
                //标的改变 手数处理
                ZDTxtOrderQuantity.Text = "";
                UpdateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller continues normally.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region FillSpotOrderData
        /// <summary>
        /// 填充现货下单界面
        /// </summary>
        private void FillSpotOrderData()
        {
            try
            {
                // Spot ignores the autofill setting: price and quantity are always refilled for a
                // non-null instrument.
                if (StockInfo == null) return;
                var selExchangeInfo = GlobalValues.ExchangeSpotList.FirstOrDefault(p => p.code == StockInfo.jiaoyisuo);
                // Trade type Spot is set on the code box only when the exchange is in
                // ExchangeSpotList.
                if (selExchangeInfo != null)
                {
                    cmbExchange.SelectedValue = selExchangeInfo.code;
                    txtStockCd.TradeType = BaseLib.TradeType.Spot;
                }
                // The code and name are shown only when the commodity number is a key of
                // ContractDataDicSpotGold.
                if (GlobalValues.ContractDataDicSpotGold.ContainsKey(StockInfo.commodityNo))
                {
                    txtStockCd.Text = StockInfo.commodityNo;
                    lblStockNm.Text = StockInfo.name;
                }
                // The direction-change result is not used here, because spot fills its fields
                // unconditionally.
                GlobalFunctions.fillDirect(txtDirect);
                // The first order type is selected before FillStockOrderPrice, which reads
                // cmbOrderTypePrice.SelectedValue.
                cmbOrderTypePrice.SelectedIndex = 0;
                ZDTxtOrderPrice.Text = "";
                FillStockOrderPrice();
                // The spot default quantity is looked up by direction constant, buy or sale, and
                // written without getTextFomatting.
                if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    ZDTxtOrderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else
                {
                    ZDTxtOrderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }
                // Max-quantity labels are recomputed with the new price and quantity.
                UpdateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region FillStockOrderPrice
        /// <summary>
        /// 填充证券报价
        /// </summary>
        private void FillStockOrderPrice()
        {
            try
            {
                // With no instrument the price is emptied.
                if (StockInfo == null)
                {
                    ZDTxtOrderPrice.Text = "";
                    return;
                }
                // A null selection or order-type values "2" and "6" leave the price empty; any
                // other value takes GetStockPrice for the current direction.
                if (cmbOrderTypePrice.SelectedValue != null && cmbOrderTypePrice.SelectedValue.ToString() != "2" && cmbOrderTypePrice.SelectedValue.ToString() != "6")
                {
                    ZDTxtOrderPrice.Text = logic.GetStockPrice(txtDirect.Text);
                }
                else
                {
                    ZDTxtOrderPrice.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 从持仓 余额界面 填充下单界面
        /// </summary>
        /// <param name="fillInfo"></param>
        private void FillOrderInfo(BaseLib.Bean.FillOrderInfo fillInfo)
        {
            // Direction code 1 means buy and 2 means sale; any other code keeps the current
            // direction.
            if (fillInfo.direct == 1)
            {
                txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
            }
            else if (fillInfo.direct == 2)
            {
                txtDirect.Text = GlobalConstants.TRADE_BUYSALE_SALE;
            }
            // The price is copied as given, without formatting.
            ZDTxtOrderPrice.Text = fillInfo.price;
            // StockInfo must be non-null here. HK stock quantities go through GetFillOrderQty with
            // the incomplete-quantity option, and other trade types copy the quantity directly.
            if (StockInfo.TradeType == BaseLib.TradeType.StockHK)
            {
                ZDTxtOrderQuantity.Text = FormTradeClsLogic.GetFillOrderQty(StockInfo, fillInfo.quantity, chk_IncompleteStockQty.CheckedCanUse);
            }
            else
            {
                ZDTxtOrderQuantity.Text = fillInfo.quantity;
            }
        }
        #endregion

        #region UpdateFormInfo

        #region 更新最大委托量信息
        /// <summary>
        /// 更新最大委托量信息
        /// </summary>
        private void UpdateMaxOrderQuantity()
        {
            // Exceptions are logged, leaving the labels with their previous text.
            try
            {
                // With no instrument nothing is recalculated and the labels keep their last
                // values.
                if (StockInfo != null)
                {
                    // 自定义模式以当前委托价格计算，否则以最新价计算
                    string orderPrice2CalVol = ZDTxtOrderPrice.IsCustomerMode ? ZDTxtOrderPrice.Text :
                        GlobalFunctions.getMarketHideData(StockInfo.lastPrice);

                    // The raw quantity text is kept here; commas are stripped only where it is
                    // passed to the stock calculators.
                    string orderNumber = ZDTxtOrderQuantity.Text;
                    string direct = txtDirect.Text;
                    if (TradeType == ZDEnumCls.TradeKind.FutureIn || TradeType == ZDEnumCls.TradeKind.FutureOut)
                    {//期货、期权
                        // For market and stop-market orders the entered price is not used. The
                        // volume is based on currPrice, then the opposite side's quote, then
                        // oldTradePrice.
                        if (cmbOrderType.Text == GlobalConstants.TRADE_ORDERTYPE_MARKET ||
                            cmbOrderType.Text == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                        {//市价以最新价、对手价或昨结算价计算
                            // currPrice is used as stored; only the fallback prices go through
                            // getMarketHideData.
                            orderPrice2CalVol = StockInfo.currPrice;
                            if (GlobalFunctions.isNull(orderPrice2CalVol))
                            {
                                // A buy is valued at the sale quote and a sell at the buy quote,
                                // the prices the order would trade against.
                                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    orderPrice2CalVol = GlobalFunctions.getMarketHideData(StockInfo.salePrice);
                                }
                                else
                                {
                                    orderPrice2CalVol = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);
                                }

                                // If both the last price and the opposite quote are null,
                                // yesterday's settlement (oldTradePrice) is used.
                                if (GlobalFunctions.isNull(orderPrice2CalVol))
                                {
                                    orderPrice2CalVol = GlobalFunctions.getMarketHideData(StockInfo.oldTradePrice);
                                }
                            }
                        }
                        // Both volumes start at 0 and are filled by reference; a calculator that
                        // sets nothing leaves 0 on the labels.
                        long buyVol = 0, saleVol = 0;
                        // External futures use calMaxOrderNumberFutures and internal futures use
                        // calMaxOrderNumberFuturesCN.
                        if (TradeType == ZDEnumCls.TradeKind.FutureOut)
                        {
                            GlobalFunctions.calMaxOrderNumberFutures(StockInfo, orderPrice2CalVol, ref buyVol, ref saleVol);
                        }
                        else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
                        {
                            GlobalFunctions.calMaxOrderNumberFuturesCN(StockInfo, orderPrice2CalVol, ref buyVol, ref saleVol);
                        }
                        // Each label is the localized prefix, a space and the number; example:
                        // buyVol 12 gives "<prefix> 12".
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + " " + buyVol; //”可买：“
                        lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + " " + saleVol; //”可卖：“
                        lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                        lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (TradeType == ZDEnumCls.TradeKind.StockOut || TradeType == ZDEnumCls.TradeKind.StockOut)
                    {
                        //证券
                        long maxOrder = 0;
                        // The enclosing condition tests StockOut on both sides, so this branch
                        // runs only for StockOut and other trade kinds update no labels. Buy and
                        // sell limits both use the HK calculator with "1" as the last argument.
                        maxOrder = GlobalFunctions.calMaxOrderQuantityStockHK(StockInfo, BuySellDirection.Buy,
                            orderPrice2CalVol, orderNumber.Replace(",", ""), "1");
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + " " +
                                             maxOrder;
                        //”可买：“
                        maxOrder = GlobalFunctions.calMaxOrderQuantityStockHK(StockInfo, BuySellDirection.Sell,
                            orderPrice2CalVol, orderNumber.Replace(",", ""), "1");
                        lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + " " +
                                              maxOrder;
                        //”可卖：“

                        if (TradeType == ZDEnumCls.TradeKind.StockOut)
                        {//沽空
                            // TradeType is already StockOut inside this branch, so the short-sell
                            // and clear-short-sell limits are always refreshed here. They use "1"
                            // and "2" with the order-type value read from cmbOrderTypePrice.
                            string orderTypePrice = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                            maxOrder = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(StockInfo, "1", orderPrice2CalVol, orderNumber.Replace(",", ""), orderTypePrice);
                            label_shortSell_maxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_shortSell_maxVol") + " " + maxOrder; //”可沽空：”
                            // The clear-short-sell limit uses the same price, quantity and
                            // order-type value as the short-sell limit, with "2" as the second
                            // argument.
                            maxOrder = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(StockInfo, "2", orderPrice2CalVol, orderNumber.Replace(",", ""), orderTypePrice);
                            label_clearShortSell_maxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_clearShortSell_maxVol") + " " + maxOrder; //”可平沽空：”
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in any calculator are logged, and labels already written keep their new
                // text.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 更新现价信息
        /// <summary>
        /// 更新现价信息
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        private void UpdateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // The check uses the StockInfo property, not the stockInfo parameter. Follow
                // prices update only when an instrument is set, marketData is non-null and the
                // instrument's displayFlag is true.
                if (StockInfo == null || marketData == null || !StockInfo.displayFlag) return;
                // Only UpdateFollowPrice runs here; marketData is checked for null but not passed
                // on.
                UpdateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion
    }
}
