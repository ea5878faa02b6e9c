/*
 * Fills the trade form from the selected StockInfo and keeps the order buttons and max-volume
 * labels in step with it. FillFormBySelStockInfo gives the instrument to each price and quantity
 * box, then branches on MarketType to FillFuturesOrderData, FillSpotOrderData or
 * FillStockOrderData. Those methods set the exchange, commodity, contract or stock-type selectors,
 * may pre-fill price and quantity, and end by calling UpdateMaxOrderQuantity.
 * UpdateMaxOrderQuantity reads the price, quantity and direction already in the text boxes, so
 * those must be filled before it runs. RstPnlTradeBtn lays out the buttons and their labels, and
 * calls IsNormalMode to decide whether the clear button shows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using ZalveVia.Trading.CTP;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    public partial class FormTradeModern : FormLayoutContentBase, FormInterface,ILocationToQuantityControl
    {
        /// <summary>
        /// 同步交易按钮位置
        /// </summary>
        private void RstPnlTradeBtn()
        {
            // All first-row buttons share Top 2. The height is read from the buy button before any
            // change, so every button and the rows below it use that same base height.
            int top = 2;
            Graphics g = zdButton_buy.CreateGraphics();
            SizeF sizeF = g.MeasureString("国", zdButton_buy.Font);
            int height = zdButton_buy.Height;

            // Single-button layout is used only when the global single-button setting is on and
            // the form trades inner futures, or outer futures in Normal order mode. In that layout
            // only the button for the current txtDirect direction is shown, placed at Left 15 and
            // labelled with the localized confirm text.
            if (BaseLib.GlobalValues.isUseSingleTradeBtn &&
                (TradeType == ZDEnumCls.TradeKind.FutureIn || (TradeType == ZDEnumCls.TradeKind.Futures && FormTradeClsLogic.OrderMode == ZDEnumCls.OrderMode.Normal)))
            {
                // Any direction text other than the buy constant goes to the else branch, so an
                // empty txtDirect shows the sell button.
                if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    zdButton_buy.Visible = true;
                    lbl_BuyMaxVol.Visible = true;
                    zdButton_sale.Visible = false;
                    lbl_SaleMaxVol.Visible = false;

                    // In this mode txtDirect holds the direction, so the button shows the generic
                    // confirm text instead of the buy constant.
                    zdButton_buy.Text = GlobalFunctions.getTxtByKey("FormSetting_btnConfirm");
                    zdButton_buy.Top = top;
                    zdButton_buy.Height = height;
                    zdButton_buy.Left = 15;
                    int left = zdButton_buy.Left;
                    int width = zdButton_buy.Width;
                }
                else
                {
                    zdButton_buy.Visible = false;
                    lbl_BuyMaxVol.Visible = false;
                    zdButton_sale.Visible = true;
                    lbl_SaleMaxVol.Visible = true;

                    zdButton_sale.Text = GlobalFunctions.getTxtByKey("FormSetting_btnConfirm"); ;
                    zdButton_sale.Top = top;
                    zdButton_sale.Height = height;
                    zdButton_sale.Left = 15;
                    int left = zdButton_sale.Left;
                    int width = zdButton_sale.Width;
                }
            }
            else
            {
                // Two-button layout: both buttons and both max-volume labels are shown, with the
                // buy and sell constants as their texts.
                zdButton_buy.Visible = true;
                lbl_BuyMaxVol.Visible = true;
                zdButton_sale.Visible = true;
                lbl_SaleMaxVol.Visible = true;

                // In normal mode the buy button starts at Left 2 and the clear button is shown to
                // the right. Otherwise buy starts at Left 45 and clear is hidden.
                if (IsNormalMode())
                {
                    zdButton_buy.Left = 2;
                    zdButton_clear.Visible = true;
                }
                else
                {
                    zdButton_buy.Left = 45;
                    zdButton_clear.Visible = false;
                }
                zdButton_buy.Top = top;
                zdButton_buy.Height = height;
                zdButton_buy.Text = GlobalConstants.TRADE_BUYSALE_BUY;

                zdButton_sale.Top = top;
                zdButton_sale.Height = height;
                // Sell is placed 5 pixels right of buy. For example, buy at Left 2 with Width 80
                // puts sell at Left 87.
                zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 5;
                zdButton_sale.Text = GlobalConstants.TRADE_BUYSALE_SALE;

                if (IsNormalMode())
                {
                    zdButton_clear.Top = top;
                    zdButton_clear.Height = height;
                    // Clear is chained after sell with the same 5-pixel gap, so it must be placed
                    // after sell's Left is set.
                    zdButton_clear.Left = zdButton_sale.Right + 5;
                }

                int left = zdButton_sale.Left;
                int width = zdButton_sale.Width;
            }

            // height + 5 becomes the Top of both max-volume labels, just under the buttons at Top
            // 2. For example, a 30-pixel button puts the labels at 35. The same value is also used
            // as the height of the short-sell buttons below.
            height += 5;
            // 买入可开
            lbl_BuyMaxVol.Top = height;
            // Each label copies its button's Left and Width so its text lines up under that
            // button. In single-button mode the label of the hidden button was hidden along with
            // it.
            lbl_BuyMaxVol.Left = zdButton_buy.Left;
            lbl_BuyMaxVol.Width = zdButton_buy.Width;

            // 卖出可开
            lbl_SaleMaxVol.Top = height;
            lbl_SaleMaxVol.Left = zdButton_sale.Left;
            lbl_SaleMaxVol.Width = zdButton_sale.Width;

            // 卖开
            zdButton_shortSell.Top = lbl_BuyMaxVol.Bottom;
            zdButton_shortSell.Height = height;
            zdButton_shortSell.Left = lbl_BuyMaxVol.Left;

            // 买平
            zdButton_clearShortSell.Top = zdButton_shortSell.Top;
            zdButton_clearShortSell.Height = height;
            // Buy-to-close sits 5 pixels right of short-sell, the same spacing used for buy and
            // sell.
            zdButton_clearShortSell.Left = zdButton_shortSell.Right + 5;

            // 卖开可平
            label_shortSell_maxVol.Top = zdButton_shortSell.Bottom + 5;
            label_shortSell_maxVol.Left = zdButton_shortSell.Left;
            label_shortSell_maxVol.Width = zdButton_shortSell.Width;
            // 买平可卖
            label_clearShortSell_maxVol.Top = label_shortSell_maxVol.Top;
            label_clearShortSell_maxVol.Left = zdButton_clearShortSell.Left;
            label_clearShortSell_maxVol.Width = zdButton_clearShortSell.Width;
        }

        /// <summary>
        /// Normal mode requires a loaded instrument whose TradeType is Stock while the form's order
        /// mode is Normal. A null StockInfo, any other trade type or mode, or an exception all give
        /// false.
        /// </summary>
        private bool IsNormalMode()
        {
            try
            {
                if (this.StockInfo == null)
                {
                    return false;
                }

                if (this.StockInfo.TradeType != BaseLib.TradeType.Stock)
                {
                    return false;
                }

                if (FormTradeClsLogic.OrderMode != ZDEnumCls.OrderMode.Normal)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure here is logged and treated as not normal, which hides the clear button
                // in RstPnlTradeBtn.
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Maps a stock type onto the form's selectors. FUTURE_INE selects an exchange, while HK,
        /// AM, KR and SGQ set cmbStockType to index 0, 1, 2 and 3 in that order. Any other type
        /// leaves the form unchanged.
        /// </summary>
        private void SetFormByStockType(ZDEnumCls.StockType stkType)
        {
            if (stkType == ZDEnumCls.StockType.FUTURE_INE)
            {
                // If "NY-INE" is absent from ExchangeList, FirstOrDefault returns null and the
                // exchange stays as it is.
                JiaoYiSuoInfo info = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == "NY-INE");
                if (info != null) cmbExchange.SelectedValue = info.code;
                return;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_HK)
            {
                // Nothing follows the if chain, so branches that return and branches that fall
                // through end the same way.
                this.cmbStockType.SelectedIndex = 0;
                return;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_AM)
            {
                this.cmbStockType.SelectedIndex = 1;
                return;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_KR)
            {
                this.cmbStockType.SelectedIndex = 2;
            }
            else if (stkType == ZDEnumCls.StockType.STOCK_SGQ)
            {
                this.cmbStockType.SelectedIndex = 3;
            }
        }

        private void FillFormBySelStockInfo()
        {
            // Nothing is filled while no instrument is selected. Each box is given StockInfo
            // before any fill method writes text into it, and the trigger price is cleared on
            // every fill.
            if (StockInfo != null)
            {
                ZDTxtTriggerPrice.Text = "";
                ZDTxtOrderPrice.StockInfo = StockInfo;
                ZDTxtTriggerPrice.StockInfo = StockInfo;
                ZDTxtOrderQuantity.StockInfo = StockInfo;
                ZDTxtShowVol.StockInfo = StockInfo;
                ZDTxtMinFilledVol.StockInfo = StockInfo;
                zdTextPrice.StockInfo = StockInfo;

                // Outer and inner futures share FillFuturesOrderData and spot has its own path.
                // Every other market type, stocks included, goes to FillStockOrderData.
                if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    FillFuturesOrderData();
                }
                else if (StockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {
                    FillSpotOrderData();
                }
                else if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    FillFuturesOrderData();
                }
                else
                {
                    FillStockOrderData();
                }
            }
        }

        private void FillFuturesOrderData()
        {
            // The flag returned by fillDirect is one of two conditions, with isSameCode on
            // prvStkInfo, that allow the autofill block further down.
            bool bDirectFlag = GlobalFunctions.fillDirect(txtDirect);
            this.UpdateMarketPrice(StockInfo, StockInfo.marketData);

            #region 交易所下拉列表
            JiaoYiSuoInfo infoExChange = null;
            // For productType "S", the exchange looked up is the one whose code is KUAQI_NAME, not
            // the instrument's own jiaoyisuo.
            if (StockInfo.productType == "S")
            {
                infoExChange = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == GlobalConstants.KUAQI_NAME);
            }
            else
            {
                infoExChange = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == StockInfo.jiaoyisuo);
            }

            if (infoExChange != null)
            {
                // If an exchange is already selected, it is replaced only when its code differs
                // from the instrument's exchange, or always for productType "S". If nothing is
                // selected it is set directly. InitKaiPing runs only when a matching exchange was
                // found.
                if (cmbExchange.SelectedItem != null)
                {
                    JiaoYiSuoInfo selectedExchange = cmbExchange.SelectedItem as JiaoYiSuoInfo;
                    if (StockInfo.productType == "S")
                    {
                        cmbExchange.SelectedValue = infoExChange.code;
                    }

                    if (selectedExchange.code != StockInfo.jiaoyisuo)
                    {
                        cmbExchange.SelectedValue = infoExChange.code;
                    }
                }
                else
                {
                    cmbExchange.SelectedValue = infoExChange.code;
                }
                this.InitKaiPing();
            }
            #endregion

            #region 商品下拉列表
            UseContract comData = null;

            // The outer-futures commodity dictionary is checked first, so a code present in both
            // resolves to the outer entry. Only an inner match sets the combo right away, before
            // the shared check below.
            if (GlobalValues.CommondityDataDicFutures.ContainsKey(StockInfo.commodityNo))
            {
                comData = GlobalValues.CommondityDataDicFutures[StockInfo.commodityNo];
            }
            else if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(StockInfo.commodityNo))
            {
                comData = GlobalValues.CommondityDataDicFuturesInner[StockInfo.commodityNo];
                cmbCommondity.SelectedValue = comData.FCommodityNo;
            }
            if (comData != null)
            {
                // The commodity combo is changed only when it is empty or shows a different
                // commodity number.
                if (cmbCommondity.SelectedItem != null)
                {
                    UseContract selectedCommodity = cmbCommondity.SelectedItem as UseContract;
                    if (selectedCommodity.FCommodityNo != StockInfo.commodityNo)
                    {
                        cmbCommondity.SelectedValue = comData.FCommodityNo;
                    }
                }
                else
                {
                    cmbCommondity.SelectedValue = comData.FCommodityNo;
                }
            }
            #endregion

            #region 合约下拉列表
            UseContract contData = null;
            // The contract is looked up by its full code, outer dictionary first and then inner.
            // If neither holds the code, the contract combo is left as it is.
            if (GlobalValues.ContractDataDicFutures.ContainsKey(StockInfo.code))
            {
                contData = GlobalValues.ContractDataDicFutures[StockInfo.code];
            }
            else if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(StockInfo.code))
            {
                contData = GlobalValues.ContractDataDicFuturesInner[StockInfo.code];
            }
            if (contData != null)
            {
                if (cmbContract.SelectedItem != null)
                {
                    UseContract selectedContract = cmbContract.SelectedItem as UseContract;
                    if (selectedContract.code != StockInfo.code)
                    {
                        cmbContract.SelectedValue = contData.code;
                    }
                }
                else
                {
                    cmbContract.SelectedValue = contData.code;
                }
            }
            #endregion

            // Autofill runs only when the "common_order_autofill_flag" setting is "1" and either
            // fillDirect returned true or the instrument matches prvStkInfo. Otherwise the order
            // price, quantity and condition price are cleared.
            if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1"
                && (bDirectFlag || this.logic.isSameCode(prvStkInfo)))
            {
                string strDefaultOrderType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(strDefaultOrderType))
                {
                    // The setting is a 1-based position, so "3" selects index 2. Values outside 1
                    // to Count leave the order type as it is.
                    int iindex = GlobalFunctions.PaseInt(strDefaultOrderType) - 1;
                    if ((iindex >= 0) && (iindex < cmbOrderType.Count))
                    {
                        cmbOrderType.SelectedIndex = iindex;
                    }
                }

                // Order-type indexes 0 and 2 get a price from GetFuturePrice for the current
                // direction. All other order types get an empty price box.
                if (cmbOrderType.SelectedIndex == 0 || cmbOrderType.SelectedIndex == 2)
                {
                    ZDTxtOrderPrice.Text = this.logic.GetFuturePrice(txtDirect.Text);
                }
                else
                {
                    ZDTxtOrderPrice.Text = "";
                }

                // The default quantity is recalculated only when the instrument differs from the
                // previous one. It passes "1" when txtDirect is buy and "2" otherwise, with
                // thousands separators removed from the current quantity.
                if (this.PreviousStockInfo != this.stkInfo)
                {
                    if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(StockInfo, "1", ZDTxtOrderQuantity.Text.Replace(",", ""), false, false));
                    }
                    else
                    {
                        ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(StockInfo, "2", ZDTxtOrderQuantity.Text.Replace(",", ""), false, false));
                    }
                }

                // The condition selectors are reset to their first entries and the condition price
                // is cleared. For condition types 0 and 2 the price is then refilled from
                // currPrice, or from oldTradePrice when that result is empty.
                cmbTriggerpPriceName.SelectedIndex = 0;
                cmbTriggerpPriceCompare.SelectedIndex = 0;
                zdTextPrice.Text = "";
                if (cmbOrderTypeConditions.SelectedIndex == 0 || cmbOrderTypeConditions.SelectedIndex == 2)
                {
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
                cmbValidDate.SelectedIndex = 0;
                UpdateMaxOrderQuantity();
            }
            else
            {
                ZDTxtOrderPrice.Text = "";
                ZDTxtOrderQuantity.Text = "";
                zdTextPrice.Text = "";
            }
            // Max volumes are refreshed on both paths, from whatever price and quantity the boxes
            // now hold.
            this.UpdateMaxOrderQuantity();
        }
        private void FillStockOrderData()
        {
            try
            {
                label_IncompleteStockQty.Text = FormTradeClsLogic.GetIncompleteStockQty(this.StockInfo);
                if (StockInfo == null)
                {
                    return;
                }

                // The instrument's exchange decides the stock type. HK, AM, KRX and SGQ set
                // cmbStockType to index 0 to 3 and call InitOrderTypePrice with 1, 2, 3 and 3. HK
                // then selects order-price value "7" and the others select "1".
                if (GlobalFunctions.isStockHKContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 0;
                    // Only the HK branch writes the global CurrentStockTradeType.
                    GlobalValues.CurrentStockTradeType = 0;
                    this.InitOrderTypePrice(1);
                    txtStockCd.TradeType = BaseLib.TradeType.StockHK;
                    cmbOrderTypePrice.SelectedValue = "7";
                }
                else if (GlobalFunctions.isStockAMContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 1;

                    this.InitOrderTypePrice(2);
                    txtStockCd.TradeType = BaseLib.TradeType.StockAM;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                else if (GlobalFunctions.isStockKRXContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 2;
                    this.InitOrderTypePrice(3);
                    txtStockCd.TradeType = BaseLib.TradeType.StockKR;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                else if (GlobalFunctions.isStockSGQContract(stkInfo.jiaoyisuo))
                {
                    cmbStockType.SelectedIndex = 3;
                    this.InitOrderTypePrice(3);
                    txtStockCd.TradeType = BaseLib.TradeType.StockSGQ;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                else
                {
                    // Any other exchange is looked up in TradeConfigDataManager.StockInstance. Its
                    // config supplies both the stock-type edit value and the trade type given to
                    // txtStockCd.
                    var tradeCfg = TradeConfigDataManager.StockInstance[stkInfo.jiaoyisuo];

                    cmbStockType.EditValue = tradeCfg.TradeTypeConfig.ID.ToString();
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = tradeCfg.TradeType;
                    cmbOrderTypePrice.SelectedValue = "1";

                }

                // The incomplete-lot checkbox is enabled only for HK. This matches FillOrderInfo,
                // which applies GetFillOrderQty only to StockHK.
                chk_IncompleteStockQty.Enabled = this.txtStockCd.TradeType == BaseLib.TradeType.StockHK;

                // Runs only after txtStockCd.TradeType has been set by one of the branches above.
                RstPnlByTradeType();

                this.txtStockCd.Text = StockInfo.code;
                this.lblStockNm.Text = StockInfo.name;

                bool bDirectFlag = GlobalFunctions.fillDirect(txtDirect);

                // Uses the same autofill condition as the futures path: the setting must be "1",
                // and either fillDirect returned true or the code matches prvStkInfo.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1"
                    && (bDirectFlag || this.logic.isSameCode(prvStkInfo)))
                {
                    ZDTxtOrderPrice.Text = "";
                    // The price is cleared first, so whatever FillStockOrderPrice returns, even an
                    // empty value, replaces any stale price.
                    this.FillStockOrderPrice();

                    string strLeftOrderQty = ZDTxtOrderQuantity.Text.Replace(",", "");
                    // Outside the AM market the default quantity is always computed. In AM it is
                    // computed only when "common_order_autofillnumber_flag" is "1" and
                    // DefaultOrderQualityDic holds the key trade-type value + SplitChar + code.
                    // Otherwise the quantity is left empty.
                    if (StockInfo.MarketType != GlobalConstants.MarketType_StockAM)
                    {
                        if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(StockInfo, "1", strLeftOrderQty, false, false));
                        }
                        else
                        {
                            ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber( StockInfo, "2", strLeftOrderQty, false, false));
                        }
                    }
                    else
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                        { 
                            string strTradeType = StockInfo.TradeType.GetValue();
                            if (DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(strTradeType + GlobalConstants.ExchangeAndContract_SplitChar + StockInfo.code))
                            {
                                if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(StockInfo, "1", strLeftOrderQty, false, false));
                                }
                                else
                                {
                                    ZDTxtOrderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(StockInfo, "2", strLeftOrderQty, false, false));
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
                    }
                }
                else
                {
                    ZDTxtOrderPrice.Text = "";
                    ZDTxtOrderQuantity.Text = "";
                }
                // Runs whether or not autofill happened. Any exception in this method is logged,
                // not rethrown.
                this.UpdateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FillSpotOrderData()
        {
            try
            {
                if (StockInfo == null)
                {
                    return;
                }

                // The exchange is chosen from the spot list, and txtStockCd switches to Spot only
                // when that exchange exists. The code and name are filled only when commodityNo is
                // in ContractDataDicSpotGold.
                JiaoYiSuoInfo exInfo = GlobalValues.ExchangeSpotList.FirstOrDefault(p => p.code == StockInfo.jiaoyisuo);
                if (exInfo != null)
                {
                    cmbExchange.SelectedValue = exInfo.code;
                    txtStockCd.TradeType = BaseLib.TradeType.Spot;
                }

                if (GlobalValues.ContractDataDicSpotGold.ContainsKey(StockInfo.commodityNo))
                {
                    txtStockCd.Text = this.StockInfo.commodityNo;
                    this.lblStockNm.Text = StockInfo.name;
                }

                // Spot always fills price and default quantity, regardless of the autofill
                // setting. The result of fillDirect is not used here.
                GlobalFunctions.fillDirect(txtDirect);

                // The price type is set to index 0 before FillStockOrderPrice runs, because that
                // method reads this combo's value.
                cmbOrderTypePrice.SelectedIndex = 0;
                ZDTxtOrderPrice.Text = "";
                this.FillStockOrderPrice();

                if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    ZDTxtOrderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else
                {
                    ZDTxtOrderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }

                this.UpdateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填充证券价格
        /// </summary>
        private void FillStockOrderPrice()
        {
            try
            {
                // A null instrument or no selected price type clears the price. Values "2" and "6"
                // also give an empty price, and any other value takes GetStockPrice for the
                // current direction.
                if (StockInfo == null || cmbOrderTypePrice.SelectedValue == null)
                {
                    ZDTxtOrderPrice.Text = "";
                    return;
                }
                if (cmbOrderTypePrice.SelectedValue.ToString() != "2" && cmbOrderTypePrice.SelectedValue.ToString() != "6")
                {
                    ZDTxtOrderPrice.Text = this.logic.GetStockPrice(txtDirect.Text);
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

        private void FillOrderInfo(FillOrderInfo fillInfo)
        {
            // direct 1 sets buy and direct 2 sets sell. Any other value keeps the current
            // direction, and the price is copied as given.
            if (fillInfo.direct == 1)
            {
                txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
            }
            else if (fillInfo.direct == 2)
            {
                txtDirect.Text = GlobalConstants.TRADE_BUYSALE_SALE;
            }
            ZDTxtOrderPrice.Text = fillInfo.price;

            // StockInfo must be set before this call, because its TradeType is read directly. HK
            // quantities go through GetFillOrderQty with the incomplete-lot checkbox; other
            // quantities are copied as given.
            if (StockInfo.TradeType == BaseLib.TradeType.StockHK)
            {
                ZDTxtOrderQuantity.Text = FormTradeClsLogic.GetFillOrderQty(this.StockInfo, fillInfo.quantity, this.chk_IncompleteStockQty.CheckedCanUse);
            }
            else
            {
                ZDTxtOrderQuantity.Text = fillInfo.quantity;
            }
        }

        /// <summary>
        /// 更新最大委托量
        /// </summary>
        private void UpdateMaxOrderQuantity()
        {
            try
            {
                // Nothing is updated without an instrument. Trade kinds other than futures, inner
                // futures, StockOut and StockCN leave every label unchanged.
                if (StockInfo != null)
                {
                    string strOrderPrice = ZDTxtOrderPrice.Text;
                    string strOrderQty = ZDTxtOrderQuantity.Text;
                    string strDirect = txtDirect.Text;

                    if (TradeType == ZDEnumCls.TradeKind.Futures || TradeType == ZDEnumCls.TradeKind.FutureIn)
                    {
                        // For market and stop-market orders the price box is ignored. The price
                        // comes from currPrice, then from the opposite side (sell price when
                        // buying, buy price when selling), then from oldTradePrice.
                        if (cmbOrderType.Text == GlobalConstants.TRADE_ORDERTYPE_MARKET || cmbOrderType.Text == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                        {
                            strOrderPrice = StockInfo.currPrice;
                            if (GlobalFunctions.isNull(strOrderPrice))
                            {
                                if (strDirect == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    strOrderPrice = GlobalFunctions.getMarketHideData(StockInfo.salePrice);
                                }
                                else
                                {
                                    strOrderPrice = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);
                                }
                                if (GlobalFunctions.isNull(strOrderPrice))
                                {
                                    strOrderPrice = GlobalFunctions.getMarketHideData(StockInfo.oldTradePrice);
                                }
                            }
                        }

                        long maxBuyVol = 0;
                        long maxSellVol = 0;
                        // Outer futures use calMaxOrderNumberFutures and inner futures use
                        // calMaxOrderNumberFuturesCN. Both fill the buy and sell limits by ref,
                        // starting from 0.
                        if (TradeType == ZDEnumCls.TradeKind.Futures)
                        {
                            GlobalFunctions.calMaxOrderNumberFutures(StockInfo, strOrderPrice, ref maxBuyVol, ref maxSellVol);
                        }
                        else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
                        {
                            GlobalFunctions.calMaxOrderNumberFuturesCN(StockInfo, strOrderPrice, ref maxBuyVol, ref maxSellVol);
                        }
                        // Each label reads as its localized prefix, a space, then the number, for
                        // example the buy prefix followed by " 12".
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + " " + maxBuyVol;
                        lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + " " + maxSellVol;

                        lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                        lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (TradeType == ZDEnumCls.TradeKind.StockOut || TradeType == ZDEnumCls.TradeKind.StockCN)
                    {
                        long maxQty = 0;
                        // Both directions use calMaxOrderQuantityStockHK with the price and the
                        // comma-free quantity, for StockCN as well as StockOut.
                        maxQty = GlobalFunctions.calMaxOrderQuantityStockHK(StockInfo, BuySellDirection.Buy, strOrderPrice, strOrderQty.Replace(",", ""), "1");
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + " " + maxQty;

                        maxQty = GlobalFunctions.calMaxOrderQuantityStockHK(StockInfo, BuySellDirection.Sell, strOrderPrice, strOrderQty.Replace(",", ""), "1");
                        lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + " " + maxQty;

                        if (TradeType == ZDEnumCls.TradeKind.StockOut)
                        {
                            // Only StockOut computes the short-sell row, passing "1" and "2" for
                            // its two labels and the mode read from the price-type combo.
                            var orderMode = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                            // 卖空可选数量
                            maxQty = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(StockInfo, "1", strOrderPrice, strOrderQty.Replace(",", ""), orderMode);
                            label_shortSell_maxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_shortSell_maxVol") + " " + maxQty;

                            // 买平低可选数量
                            maxQty = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(StockInfo, "2", strOrderPrice, strOrderQty.Replace(",", ""), orderMode);
                            label_clearShortSell_maxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_clearShortSell_maxVol") + " " + maxQty;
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
        /// 更新行情数据
        /// </summary>
        private void UpdateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // Returns early when the form has no instrument, marketData is null or the
                // instrument's displayFlag is false. Otherwise it refreshes the follow price, and
                // any exception is logged.
                if (StockInfo == null || marketData == null || !StockInfo.displayFlag)
                {
                    return;
                }
                //更新跟价
                this.UpdateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
