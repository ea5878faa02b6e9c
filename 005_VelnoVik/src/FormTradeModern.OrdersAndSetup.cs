/*
 * Validates and sends orders from the trade form, and lays out its order-entry panels for the
 * current trade kind and order mode. The short-sell, clear-short and clear-position handlers first
 * call CheckData, which checks login and direction and then hands off to one market-specific
 * checker. An order goes to logic.DoOrder only if that check passes, and the input is cleared
 * afterwards unless the keep-data setting is "1". The setup half rebinds combo boxes and shows or
 * hides panels by name, reading the shared StockInfo, TradeType and FormTradeClsLogic.OrderMode.
 * InitialData prepares the form; RstFormLayoutByTradeType rebuilds it whenever the trade kind or
 * mode changes.
 */
using BaseLib;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static BaseLib.DraraVio.ZDEnumCls;

namespace VelnoVik
{
    public partial class FormTradeModern : BaseLib.TelnoRio.Forms.FormLayoutContentBase, BaseLib.FormInterface, BaseLib.ILocationToQuantityControl
    {
        /// <summary>
        /// Sends a short sell: it validates in sell direction with isShortSell set, so the stock
        /// checks apply their short-sell quantity rules, and then submits with the flag argument
        /// "1". Any exception is logged and swallowed, so a failed order shows no error beyond what
        /// the checks display.
        /// </summary>
        private void DoOrderShortSellAM()
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("美股交易窗体老版卖空操作");
                // On a false result the checker has already shown its own message, so this returns
                // without sending.
                if (!CheckData(BuySellDirection.Sell, true))
                {
                    return;
                }

                var validDate = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                var orderType = logic.GetCmbInfoVal(cmbOrderType.SelectedItem);
                var orderTypePrice = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);

                // Commas are stripped from the three quantity texts so thousands-formatted input
                // such as "1,200" reaches DoOrder as "1200". The trigger price text is passed as
                // typed.
                logic.DoOrder(BuySellDirection.Sell, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell), ZDTxtOrderQuantity.Text.Replace(",", ""), "1", validDate, ZDTxtTriggerPrice.Text, ZDTxtShowVol.Text.Replace(",", ""), ZDTxtMinFilledVol.Text.Replace(",", ""), orderType, cmbOrderType.Text, orderTypePrice, cmbOrderTypePrice.Text, true, true);
                // The form keeps its input after an order only when this setting equals "1"; a
                // missing or other value clears it.
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", BaseLib.GlobalValues.SelfParamSetConfig) != "1")
                {
                    ClearOrderData(false);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Mirror of DoOrderShortSellAM for covering a short: it validates and orders in buy
        /// direction with isShortSell still true, and passes "2" where the short sell passes "1".
        /// </summary>
        private void DoOrderClearShortSellAM()
        {
            try
            {
                if (!CheckData(BuySellDirection.Buy, true))
                {
                    return;
                }

                var validDate = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                var orderType = logic.GetCmbInfoVal(cmbOrderType.SelectedItem);
                var orderTypePrice = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);

                logic.DoOrder(BuySellDirection.Buy, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy), ZDTxtOrderQuantity.Text.Replace(",", ""), "2", validDate, ZDTxtTriggerPrice.Text, ZDTxtShowVol.Text.Replace(",", ""), ZDTxtMinFilledVol.Text.Replace(",", ""), orderType, cmbOrderType.Text, orderTypePrice, cmbOrderTypePrice.Text, true, true);
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", BaseLib.GlobalValues.SelfParamSetConfig) != "1")
                {
                    ClearOrderData(false);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Closes the current holding in the selected code. The holding is looked up in the global
        /// position list by code, and the side with a non-zero quantity decides whether a sell or a
        /// buy is placed.
        /// </summary>
        private void zdButton_clear_Click(object sender, EventArgs e)
        {
            try
            {
                var holdInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == StockInfo.code);
                // A missing position, or one with zero on both sides, is reported and nothing is
                // ordered.
                if (holdInfo == null || (holdInfo.totalHoldBuyNumber.Int() == 0 && holdInfo.totalHoldSaleNumber.Int() == 0))
                {
                    BaseLib.ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100070");
                    return;
                }
                // The larger of the two sides caps the order; for example, with buy 300 and sell
                // 0, holdNum is 300.
                var holdNum = Math.Max(holdInfo.totalHoldBuyNumber.Int(), holdInfo.totalHoldSaleNumber.Int());
                // If the typed quantity exceeds the holding (e.g. 500 against 300), the user must
                // confirm before the quantity is cut to 300. Cancel leaves the form unchanged and
                // sends nothing.
                if (holdNum < ZDTxtOrderQuantity.Value)
                {
                    var clearTips = string.Format(BaseLib.ZDExtensionMethods.ResourceValue("Msg_Content_100866"), holdNum);
                    if (!clearTips.Format().ShowMessageBoxOKCancel())
                    {
                        return;
                    }
                    else
                    {
                        ZDTxtOrderQuantity.EditValue = holdNum;
                    }
                }
                // The buy side wins when both sides are non-zero, so only one closing order is
                // sent per click, and DoOrderSale/DoOrderBuy run their own checks.
                if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber) > 0)
                {
                    DoOrderSale();
                }
                else if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber) > 0)
                {
                    DoOrderBuy();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #region 数据校验

        /// <summary>
        /// 交易数据检查
        /// </summary>
        /// <param name="buySaleFlag"></param>
        /// <param name="isShortSell"></param>
        /// <returns></returns>
        private bool CheckData(BuySellDirection buySaleFlag, bool isShortSell = false)
        {
            // Stays false when no branch below matches the instrument, so unknown trade or market
            // types are rejected without a message.
            bool returnFlag = false;
            // Login is checked before anything reads or writes the direction field.
            if (!GlobalFunctions.TradeLoginValidate(StockInfo))
            {
                return false;
            }
            // Foreign futures hide the direction box in every mode (RstPnlByTradeType shows Normal
            // as All), so the direction field is filled from the button pressed. This must happen
            // before CheckOrderBuySale reads txtDirect.
            if (StockInfo.TradeType == BaseLib.TradeType.Futures)
            {
                txtDirect.Text = buySaleFlag == BuySellDirection.Buy ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
            }
            // The direction in txtDirect must agree with the button pressed before any market
            // check runs.
            if (!BaseLib.BusinessFunction.CheckOrderBuySale(txtDirect, buySaleFlag))
            {
                return false;
            }

            // Branch order matters: the FuturesCNOut trade type is tested before the
            // foreign-futures market type, so such contracts use CheckFuturesIneData even if their
            // market type is foreign futures.
            if (StockInfo.TradeType == BaseLib.TradeType.FuturesCNOut)
            {
                returnFlag = CheckFuturesIneData(buySaleFlag);
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
            {
                returnFlag = CheckFuturesData(buySaleFlag);
            }
            else if (BaseLib.TradeType.Stock.Contains(StockInfo.TradeType))
            {
                // Only stock checks receive isShortSell; the futures and spot checks ignore it.
                returnFlag = CheckStockData(buySaleFlag, isShortSell);
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
            {
                returnFlag = CheckFuturesInnerData(buySaleFlag);

            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                returnFlag = CheckSpotData(buySaleFlag);
            }

            return returnFlag;
        }

        /// <summary>
        /// 国内期货数据检查
        /// </summary>
        /// <returns></returns>
        private bool CheckFuturesData(BuySellDirection buySaleFlag)
        {
            // Checks run in a fixed order and stop at the first failure, so the user sees one
            // message per attempt. An exception counts as failure.
            try
            {
                //合约验证
                if (!TradeUtils.checkOrderFuturesContract(cmbContract, StockInfo))
                {
                    return false;
                }

                //156389 b2c2上线，订单类型检查
                if (!TradeUtils.checkOrderFuturesOrderType(cmbOrderType, cmbValidDate, StockInfo))
                {
                    return false;
                }

                //价格
                if (!TradeUtils.checkOrderFuturesOrderPriceTriggerPrice(ZDTxtOrderPrice, ZDTxtTriggerPrice, txtDirect, cmbOrderType, StockInfo))
                {
                    return false;
                }

                //数量
                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }

                //开平仓
                if (StockInfo.TradeType == BaseLib.TradeType.FuturesCNOut && !logic.CheckKaiPing(buySaleFlag, cmbKaiPing.Text))
                {
                    return false;
                }
                //显示数量
                if (!TradeUtils.checkOrderFuturesShowQuantity(ZDTxtShowVol, ZDTxtOrderQuantity))
                {
                    return false;
                }

                //最小成交量
                if (!TradeUtils.checkOrderFuturesMinFillQuantity(ZDTxtMinFilledVol, ZDTxtOrderQuantity, cmbValidDate))
                {
                    return false;
                }

                //委托有效期
                if (!TradeUtils.checkOrderFuturesValidate(ZDTxtMinFilledVol, cmbValidDate))
                {
                    return false;
                }

                //卖空校验
                if (!TradeUtils.checkOrderFuturesSellOption(txtDirect, ZDTxtOrderQuantity, StockInfo))
                {
                    return false;
                }

                //用户检查委托
                if (!GlobalFunctions.DoOrderFilter(StockInfo))
                {
                    // DoOrderFilter runs after all field checks, so it only sees orders whose
                    // input is already valid.
                    return false;
                }

                //ying_sun 设置
                return GlobalFunctions.YingSunSetMsg(StockInfo.code, buySaleFlag, GlobalFunctions.getTextUnFomatting(ZDTxtOrderQuantity.Text));
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 股票数据检查
        /// </summary>
        /// <param name="isShortSell"></param>
        /// <returns></returns>
        private bool CheckStockData(BuySellDirection buySaleFlag, bool isShortSell = false)
        {
            // Stock checks in order: product type, trading right, funds, price type, code, price,
            // quantity and then the combined stock check. Each one shows its own message and stops
            // the chain.
            try
            {
                if (StockInfo == null) return false;
                // Product type "8" is refused outright with a message, before trading right or
                // funds are checked.
                if (StockInfo.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    return false;
                }

                //交易权检查
                if (!BaseLib.GlobalFunctions.TradeRightValidate(StockInfo))
                {
                    // Focus moves back to the code box so the user can correct the instrument.
                    txtStockCd.Focus();
                    return false;
                }

                //资金余额检查
                if (!logic.CheckZijin())
                {
                    return false;
                }
                //委托价格类型
                if (string.IsNullOrEmpty(cmbOrderTypePrice.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100161", null));
                    cmbOrderTypePrice.Focus();
                    return false;
                }
                else if (chk_IncompleteStockQty.CheckedCanUse && !cmbOrderTypePrice.SelectedValue.Equals("7"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100739", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    cmbOrderTypePrice.Focus();
                    return false;
                }

                //股票检查
                if (!logic.CheckStockCd(txtStockCd, TradeType))
                {
                    return false;
                }
                // Stays 0 when the price type is "2" or "6"; for those types the price box is not
                // checked and CheckStock receives 0.
                decimal orderPrice = default(decimal);
                if (cmbOrderTypePrice.SelectedValue != null && cmbOrderTypePrice.SelectedValue.ToString() != "2" &&
                    cmbOrderTypePrice.SelectedValue.ToString() != "6")
                {
                    //价格
                    if (!logic.CheckStockPrice(ZDTxtOrderPrice, buySaleFlag, chk_IncompleteStockQty.CheckedCanUse))
                    {
                        return false;
                    }
                    // The price is read for the current direction, matching what the order itself
                    // will send.
                    orderPrice = ZDTxtOrderPrice.GetEditValue(buySaleFlag).Decimal();
                }
                //数量
                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag, isShortSell, chk_IncompleteStockQty.CheckedCanUse))
                {
                    return false;
                }

                //Stock检查
                if (!logic.CheckStock(ZDTxtOrderQuantity, buySaleFlag, orderPrice, logic.GetCmbInfoVal( cmbOrderTypePrice.SelectedItem), cmbOrderTypePrice.Text, isShortSell))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }
        /// <summary>
        /// Checks for FuturesCNOut contracts: trading right, contract, order-type support, price,
        /// quantity and open/close, in that order.
        /// </summary>
        private bool CheckFuturesIneData(BuySellDirection buySaleFlag)
        {
            try
            {
                if (!GlobalFunctions.TradeRightValidate(StockInfo))
                {
                    cmbContract.Focus();
                    return false;
                }

                //合约检查
                if (!logic.CheckContract(cmbContract))
                {
                    return false;
                }

                //股票商品种类对应的订单种类
                if (cmbOrderType.SelectedValue != null && !BaseLib.GlobalFunctions.checkIsSupportOrderType(StockInfo.jiaoyisuo, StockInfo.commodityNo, cmbOrderType.SelectedValue.ToString(), cmbValidDate.SelectedValue + ""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null));
                    cmbOrderType.Focus();
                    return false;
                }

                // Price is checked against the order type's list index, not its value, so the item
                // order in cmbOrderType matters here.
                if (!logic.CheckFuturesPrice(ZDTxtOrderPrice, cmbOrderType.SelectedIndex, buySaleFlag))
                {
                    return false;
                }
                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }
                //开平校验
                if (!logic.CheckKaiPing(buySaleFlag, cmbKaiPing.Text))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }
        /// <summary>
        /// Same sequence as CheckFuturesIneData minus the trading-right check, used for the
        /// domestic futures market type.
        /// </summary>
        private bool CheckFuturesInnerData(BuySellDirection buySaleFlag)
        {
            try
            {

                //合约检查
                if (!logic.CheckContract(cmbContract))
                {
                    return false;
                }
                //股票商品种类对应的订单种类
                if (cmbOrderType.SelectedValue != null && !BaseLib.GlobalFunctions.checkIsSupportOrderType(StockInfo.jiaoyisuo, StockInfo.commodityNo, cmbOrderType.SelectedValue.ToString(), cmbValidDate.SelectedValue + ""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null));
                    cmbOrderType.Focus();
                    return false;
                }
                if (!logic.CheckFuturesPrice(ZDTxtOrderPrice, cmbOrderType.SelectedIndex, buySaleFlag))
                {
                    return false;
                }
                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }
                //开平校验
                if (!logic.CheckKaiPing(buySaleFlag, cmbKaiPing.Text))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 现货数据检查
        /// </summary>
        /// <returns></returns>
        private bool CheckSpotData(BuySellDirection buySaleFlag)
        {
            // Spot checks funds, code, price and quantity. Unlike the stock path, it has no
            // trading-right or product-type test.
            try
            {
                //资金余额检查
                if (!logic.CheckZijin())
                {
                    return false;
                }

                //股票检查
                if (!logic.CheckStockCd(txtStockCd, TradeType))
                {
                    return false;
                }

                //价格
                if (cmbOrderTypePrice.SelectedIndex == 0)
                {
                    if (!logic.CheckPrice(ZDTxtOrderPrice, buySaleFlag))
                    {
                        return false;
                    }
                }
                //数量
                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 初始数据
        /// </summary>
        private void InitialData()
        {
            try
            {
                // The trade kind is read once and stored in TradeType before the follow-price
                // setup and the clear run, since both follow the form's current TradeType.
                var tradeType = logic.GetCurTradeType();

                // Turns off automatic dot trimming on focus for the three quantity boxes; the
                // price and trigger boxes keep their setting.
                ZDTxtOrderQuantity.isFocusedAutoTrimDot = false;
                ZDTxtShowVol.isFocusedAutoTrimDot = false;
                ZDTxtMinFilledVol.isFocusedAutoTrimDot = false;

                TradeType = tradeType;
                DoChangeFollowPriceSet();
                // ClearOrderData(true) runs at setup; order sending calls it with false.
                ClearOrderData(true);

                InitInputControlList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据交易种类显示/隐藏某些界面
        /// </summary>
        private void RstFormLayoutByTradeType()
        {
            // isChanging is held true for the whole reset and set false at the end; an exception
            // inside would leave it true.
            isChanging = true;
            //快速下单
            SetQuickPnlByChk();
            //重置
            InitialCtrlByTradeType();
            // Panels are rebuilt after the controls are rebound, so the layout reads the newly
            // selected combo items such as the stock type.
            RstPnlByTradeType();
            isChanging = false;
        }

        private void RstPnlByTradeType()
        {
            // Default layout shows every standard panel; it is kept for any trade kind not matched
            // below.
            bool isShowPnlSwitch = false;
            bool isShowShortSell = false;
            var visibleControls = new string[] { "pnlStockType", "pnlExchange", "pnlCommondity", "pnlStockCd", "pnlContract", "pnlDirect", "pnlKaiping", "pnlOrderTypePrice", "pnlOrderType", "pnlIOCType", "pnlOrderPrice", "pnlOrderQuantity", "pnlTriggerPrice", "pnlValidate", "pnlShowVol", "pnlMinFilledVol" };
            if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.FutureOut)
            {
                // INE contracts get the same fixed panel set as domestic futures, with no mode
                // switch.
                if (IsINE())
                {
                    visibleControls = new string[] { "pnlExchange", "pnlCommondity", "pnlContract", "pnlDirect", "pnlKaiping", "pnlOrderType", "pnlOrderPrice", "pnlOrderQuantity" };
                }
                else
                {
                    isShowPnlSwitch = true;
                    var orderMode = FormTradeClsLogic.OrderMode;
                    // The mode switch has no All choice and shows a stored All as Normal, so it
                    // is laid out as Normal too.
                    if (orderMode == OrderMode.All)
                    {
                        orderMode = OrderMode.Normal;
                    }
                    if (orderMode == OrderMode.Normal)
                    {
                        visibleControls = new string[] { "pnlExchange", "pnlCommondity", "pnlContract", "pnlDirect", "pnlOrderType", "pnlIOCType", "pnlOrderPrice", "pnlOrderQuantity", "pnlTriggerPrice", "pnlValidate", "pnlShowVol", "pnlMinFilledVol" };
                    }
                    else if (orderMode == OrderMode.All)
                    {
                        visibleControls = new string[] { "pnlContract", "pnlOrderType", "pnlOrderPrice", "pnlOrderQuantity", "pnlValidate" };
                    }
                    else if (orderMode == OrderMode.StopLoss)
                    {
                        visibleControls = new string[] { "pnlContract", "pnlOrderType", "pnlOrderPrice", "pnlOrderQuantity", "pnlTriggerPrice", "pnlValidate" };
                    }
                    else if (orderMode == OrderMode.IOC)
                    {
                        visibleControls = new string[] { "pnlContract", "pnlOrderType", "pnlIOCType", "pnlOrderPrice", "pnlOrderQuantity", "pnlTriggerPrice", "pnlMinFilledVol", "pnlValidate" };
                    }
                    else if (orderMode == OrderMode.Ice)
                    {
                        visibleControls = new string[] { "pnlContract", "pnlOrderType", "pnlOrderPrice", "pnlOrderQuantity", "pnlTriggerPrice", "pnlShowVol", "pnlValidate" };
                    }
                    else if (orderMode == OrderMode.Conditions)
                    {
                        visibleControls = new string[] { "pnlContract", "pnlOrderType", "pnlOrderPrice", "pnlOrderQuantity", "pnlValidate", "pnlTriggerPrice1", "pnlPrice" };
                    }

                    // Display and minimum fill quantities are emptied on every non-INE foreign
                    // futures layout, whatever the mode.
                    ZDTxtMinFilledVol.EditValue = null;
                    ZDTxtShowVol.EditValue = null;
                }
            }
            else if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.FutureIn)
            {
                visibleControls = new string[] { "pnlExchange", "pnlCommondity", "pnlContract", "pnlDirect", "pnlKaiping", "pnlOrderType", "pnlOrderPrice", "pnlOrderQuantity" };
            }
            else if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.Spot)
            {
                visibleControls = new string[] { "pnlExchange", "pnlStockCd", "pnlDirect", "pnlKaiping", "pnlOrderTypePrice", "pnlOrderPrice", "pnlOrderQuantity" };
            }
            else if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut)
            {
                visibleControls = new string[] { "pnlStockType", "pnlStockCd", "pnlDirect", "pnlOrderTypePrice", "pnlOrderPrice", "pnlOrderQuantity" };
                // Short-sell buttons need the first or second stock type, the global short-sell
                // permission and a stock flagged as sellable short; a null StockInfo hides them.
                if (cmbStockType.SelectedIndex == 0 || cmbStockType.SelectedIndex == 1)
                {
                    if (BaseLib.GlobalValues.CanUseShortSell && StockInfo != null && StockInfo.FCanSell)
                    {
                        isShowShortSell = true;
                    }
                }
            }
            // Visibility is applied before the button-panel height is measured below.
            ShowItemAndHideRest(visibleControls);

            pnl_switch.Visible = isShowPnlSwitch;
            //卖空
            zdButton_shortSell.Visible = isShowShortSell;
            label_shortSell_maxVol.Visible = isShowShortSell;
            zdButton_clearShortSell.Visible = isShowShortSell;
            label_clearShortSell_maxVol.Visible = isShowShortSell;
            if (isShowShortSell)
            {
                // The button panel ends 5 pixels below the lowest visible label: the short-sell
                // max label when those buttons show, else the buy max label. pnlItem then ends at
                // the button panel's bottom.
                panel_trade_btn.Height = label_shortSell_maxVol.Top + label_shortSell_maxVol.Height + 5;
            }
            else
            {
                panel_trade_btn.Height = lbl_BuyMaxVol.Top + lbl_BuyMaxVol.Height + 5;
            }
            pnlItem.Height = panel_trade_btn.Top + panel_trade_btn.Height;
            if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.Spot)
            {
                panel_quickorder.Visible = false;
            }
            else
            {
                panel_quickorder.Visible = true;
            }
            // The size handler is called directly with null arguments to re-lay out the form for
            // the new panel heights.
            FormTradeModern_SizeChanged(null, null);

            // The incomplete-lot panel appears only for overseas stocks, and its tip only while
            // the option is usable.
            panel_IncompleteStockQty.Visible = TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut;
            if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut)
            {
                label_IncompleteStock_tip.Visible = chk_IncompleteStockQty.CheckedCanUse;
            }
            else
            {
                label_IncompleteStock_tip.Visible = false;
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitialCtrlByTradeType()
        {
            // Only futures and spot rebind their combos here; stock kinds keep their existing
            // lists.
            if (TradeType == TradeKind.FutureIn || TradeType == TradeKind.FutureOut || TradeType == TradeKind.Spot)
            {
                // The data source is nulled before reassignment so the combo drops its old items
                // and binds the new list.
                cmbExchange.DataSource = null;
                cmbExchange.DataSource = logic.GetExchange(TradeType);
                if (TradeType == TradeKind.Spot)
                {
                    // Spot uses the price-type list for stock kind 4 and tells the code box it
                    // takes spot codes; futures get order types and validity lists instead.
                    InitOrderTypePrice(4);
                    txtStockCd.TradeType = BaseLib.TradeType.Spot;
                }
                else
                {
                    InitOrderType();
                    InitValidDate();
                }

                // Runs after the exchange list is bound because InitKaiPing reads the selected
                // exchange.
                InitKaiPing();
            }
        }

        /// <summary>
        /// Rebuilds the open/close list. The extra close option depends on whether the selected
        /// exchange supports it, and a missing exchange selection counts as no support. The first
        /// entry is then selected.
        /// </summary>
        private void InitKaiPing()
        {
            cmbKaiPing.DataSource = null;
            bool canPingJin = false;
            var jysinfo = cmbExchange.SelectedItem as BaseLib.Bean.JiaoYiSuoInfo;
            if (jysinfo != null && BaseLib.GlobalFunctions.isSupportPingJin(jysinfo.code))
            {
                canPingJin = true;
            }
            cmbKaiPing.DataSource = logic.GetKaiPing(TradeType, canPingJin);
            cmbKaiPing.SelectedIndex = 0;

        }

        /// <summary>
        /// Adds the order-entry controls to inputControlList in form order, from stock type through
        /// the order buttons. The display and minimum fill boxes are not added, and the list is not
        /// cleared first.
        /// </summary>
        private void InitInputControlList()
        {
            try
            {
                inputControlList.Add(cmbStockType);
                inputControlList.Add(cmbExchange);
                inputControlList.Add(cmbCommondity);
                inputControlList.Add(txtStockCd);
                inputControlList.Add(cmbContract);
                inputControlList.Add(txtDirect);
                inputControlList.Add(cmbKaiPing);

                inputControlList.Add(cmbOrderTypePrice);
                inputControlList.Add(cmbOrderType);
                inputControlList.Add(ZDTxtOrderPrice);
                inputControlList.Add(ZDTxtOrderQuantity);
                inputControlList.Add(ZDTxtTriggerPrice);
                inputControlList.Add(cmbValidDate);
                inputControlList.Add(zdButton_buy);

                inputControlList.Add(zdButton_sale);
                inputControlList.Add(zdButton_shortSell);
                inputControlList.Add(zdButton_clearShortSell);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始ValidDate
        /// </summary>
        private void InitValidDate()
        {
            try
            {
                // The validity choices depend on the current order mode; when the list is not
                // empty its first value is selected.
                var list = logic.GetValidDate(FormTradeClsLogic.OrderMode);
                cmbValidDate.DataSource = list;
                if (list.Count > 0)
                {
                    cmbValidDate.SelectedValue = list[0].value;
                }
                // In IOC mode the box is locked, so the order keeps the first validity value
                // chosen above.
                cmbValidDate.Enabled = FormTradeClsLogic.OrderMode != OrderMode.IOC;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始OrderTypePrice
        /// </summary>
        private void InitOrderTypePrice(int stockKind)
        {
            // The caller's stock kind chooses the price-type list; errors are only logged and can
            // leave the combo empty.
            try
            {
                cmbOrderTypePrice.DataSource = null;
                cmbOrderTypePrice.DataSource = logic.GetOrderTypePrice(stockKind);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始OrderType
        /// </summary>
        private void InitOrderType()
        {
            try
            {
                cmbOrderType.DataSource = null;
                // A FuturesCNOut instrument always uses the foreign-futures order-type list,
                // whatever TradeType holds. When StockInfo is null the ?. test is true, so the
                // list for TradeType is used.
                if (StockInfo?.TradeType != BaseLib.TradeType.FuturesCNOut)
                {
                    cmbOrderType.DataSource = logic.GetOrderType(TradeType, FormTradeClsLogic.OrderMode);
                }
                else
                {
                    cmbOrderType.DataSource = logic.GetOrderType(TradeKind.FutureOut, FormTradeClsLogic.OrderMode);
                }
                // Selecting the first item fires the combo's change event with the new list in
                // place.
                cmbOrderType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetQuickPnlByChk()
        {
            // Quick mode sets the five numeric boxes to DevExpress HideTextEditor style, blocking
            // typing into them, disables the code box and unlocks the rate box. Leaving quick mode
            // restores the standard style.
            var isQuick = checkBox_quick_order_futures.Checked;
            var quickStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            if (isQuick)
            {
                quickStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
            ZDTxtOrderPrice.Properties.TextEditStyle = quickStyle;
            ZDTxtOrderQuantity.Properties.TextEditStyle = quickStyle;
            ZDTxtShowVol.Properties.TextEditStyle = quickStyle;
            ZDTxtMinFilledVol.Properties.TextEditStyle = quickStyle;
            ZDTxtTriggerPrice.Properties.TextEditStyle = quickStyle;
            txtStockCd.Enabled = !isQuick;
            textBox_quickorder_rate.ReadOnly = !isQuick;
            if (!isQuick)
            {
                // When quick mode is off, the order-type change handler is rerun so fields that
                // depend on the order type are set again.
                cmbOrderType_SelectedIndexChanged(cmbOrderType, new EventArgs());
            }
            // The rate text is reloaded for the trade kind on every call, in both modes.
            textBox_quickorder_rate.Text = logic.GetQuickRateByTradeType(TradeType);
        }

        /// <summary>
        /// 显示/隐藏条件单
        /// </summary>
        /// <param name="showHide_flag"></param>
        private void ShowHideConditions(bool showHide_flag)
        {
            try
            {
                // True enables the trigger price box; false empties it and then disables it, so no
                // earlier trigger price remains in it.
                if (showHide_flag)
                {
                    ZDTxtTriggerPrice.Enabled = true;
                }
                else
                {
                    ZDTxtTriggerPrice.Text = "";
                    ZDTxtTriggerPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示指定的Item，隐藏其他
        /// </summary>
        /// <param name="itemNmLst"></param>
        private void ShowItemAndHideRest(string[] itemNmLst)
        {
            // Only direct children of pnlItem are touched, and names are matched exactly. Names in
            // the list that no child has are ignored.
            foreach (Control ctr in pnlItem.Controls)
            {
                if (itemNmLst.Contains(ctr.Name))
                {
                    ctr.Visible = true;
                }
                else
                {
                    // The trade-button panel is never hidden, even when it is missing from the
                    // list, and is always made visible before its buttons are reset.
                    if (!"panel_trade_btn".Equals(ctr.Name))
                    {
                        ctr.Visible = false;
                    }
                }
            }
            panel_trade_btn.Visible = true;
            RstPnlTradeBtn();
        }
    }
}
