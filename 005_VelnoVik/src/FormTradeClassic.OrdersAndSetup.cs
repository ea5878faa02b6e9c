/*
 * Places orders from the classic trade form and adapts the form's panels to the current trade kind
 * and order mode. The buy, sell, short-sell and clear-short methods each follow the same path: log
 * the action, apply gates, run CheckData, read the combo codes and labels, and pass everything to
 * logic.DoOrder. After submitting, they clear the inputs unless the keep-data setting is on.
 * CheckData picks one per-market check by StockInfo's trade type and market type; each check runs
 * its steps in a fixed order and stops at the first failure. The setup half shares StockInfo,
 * TradeType, FormTradeClsLogic.OrderMode and logic with the order half, and decides which input
 * panels and trade buttons those methods will read from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraLayout;
using BaseLib.TelnoRio;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using System.Windows.Forms.Layout;
using TelnoRio.Common;
using DevExpress.XtraGrid.Views.Layout;
using WeifenLuo.WinFormsUI.Docking;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using static BaseLib.DraraVio.ZDEnumCls;
using static BaseLib.GlobalConstants;


namespace VelnoVik
{
    /// <summary>
    /// 交易窗体
    /// </summary>
    public partial class FormTradeClassic : FormLayoutContentBase, FormInterface
    {
        #region "下单部分"

        /// <summary>
        /// 买操作
        /// </summary>
        private void DoOrderBuy()
        {
            // Any exception in the buy flow is logged and swallowed, so a failed click leaves the
            // form running and submits nothing.
            try
            {
                GlobalFunctions.logOperation("买单操作");

                // This gate only applies when all of these hold: an outside-futures market, an
                // order mode other than Normal, and a Futures trade type. If isCanMakeOrder then
                // returns false, the order stops with only a log line and no message to the user.
                // In Normal mode the buy path skips this gate.
                if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesOut && FormTradeClsLogic.OrderMode != OrderMode.Normal && StockInfo.TradeType == BaseLib.TradeType.Futures && !GlobalFunctions.isCanMakeOrder())
                {
                    GlobalFunctions.logOperation("强平了不可以下单");
                    return;
                }

                // Condition orders for futures go straight to logic.DoConditionOrder with the
                // trigger-price, comparison, trigger-time and order controls, then return.
                // CheckData, DoOrder and the post-submit clearing below never run for them.
                if (FormTradeClsLogic.OrderMode == OrderMode.Conditions && StockInfo != null && StockInfo.TradeType == BaseLib.TradeType.Futures)
                {
                    logic.DoConditionOrder(cmbTriggerpPriceName, cmbTriggerpPriceCompare, cmbOrderTypeConditions
                         , zdTextPrice, dateTimePickerTriggerTime, cmbOrderType
                         , ZDTxtOrderPrice, ZDTxtOrderQuantity, cmbValidDate, BuySellDirection.Buy);
                    return;
                }

                if (CheckData(BuySellDirection.Buy))
                {
                    // Each combo contributes two values to DoOrder: the code from
                    // GetCmbInfoVal(SelectedItem) and the display Text. Both are passed, so order
                    // type and price type reach DoOrder as a code and a label pair.
                    string validDateVal = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                    string orderTypeVal = logic.GetCmbInfoVal((object)cmbOrderType.SelectedItem);
                    string orderTypePriceVal = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                    // The minimum filled volume comes from GetMinFilledVol, which also sees the
                    // IOC type combo and the order quantity. The short-sell paths pass the raw
                    // editor text instead.
                    string minFilledVol = logic.GetMinFilledVol(cmbIOCType, ZDTxtOrderQuantity, ZDTxtMinFilledVol);
                    // Commas are stripped from quantity and show volume, so an entry of "1,000"
                    // reaches DoOrder as "1000". The price is read with GetEditValue for the Buy
                    // side, and the open/close value is the kaiping combo's text.
                    logic.DoOrder(BuySellDirection.Buy, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy)
                        , ZDTxtOrderQuantity.Text.Replace(",", ""), cmbKaiPing.Text, validDateVal, ZDTxtTriggerPrice.Text
                        , ZDTxtShowVol.Text.Replace(",", ""), minFilledVol, orderTypeVal, cmbOrderType.Text
                        , orderTypePriceVal, cmbOrderTypePrice.Text);
                    // Inputs are kept only when common_order_keep_data_flag equals exactly "1".
                    // Any other value returned for that key clears them after submission.
                    if (GlobalFunctions.getIniValueFromDic("common"
                        , "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // The post-submit clear passes false; InitialData uses the true variant
                        // when the form is first set up.
                        ClearOrderData(false);
                    }
                }
                else
                {
                    // A failed validation is only logged here. Whatever the user sees comes from
                    // the individual check methods.
                    GlobalFunctions.logOperation("下单验证没通过");
                }
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// 卖操作
        /// </summary>
        private void DoOrderSale()
        {
            // The sell flow matches the buy flow, except that it tests for condition mode first
            // and applies a wider isCanMakeOrder gate only on the non-condition path.
            try
            {
                GlobalFunctions.logOperation("卖单操作");
                if (FormTradeClsLogic.OrderMode == OrderMode.Conditions && StockInfo != null && StockInfo.TradeType == BaseLib.TradeType.Futures)
                {
                    logic.DoConditionOrder(cmbTriggerpPriceName, cmbTriggerpPriceCompare, cmbOrderTypeConditions
                          , zdTextPrice, dateTimePickerTriggerTime, cmbOrderType
                         , ZDTxtOrderPrice, ZDTxtOrderQuantity, cmbValidDate, BuySellDirection.Sell);
                }
                else
                {
                    // On the sell side the isCanMakeOrder gate covers every Futures trade type in
                    // any non-condition mode, whatever the market type. When it fails, the method
                    // returns without logging.
                    if (StockInfo.TradeType == BaseLib.TradeType.Futures && !GlobalFunctions.isCanMakeOrder())
                    {
                        return;
                    }
                    if (CheckData(BuySellDirection.Sell))
                    {
                        string validDateVal = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                        string orderTypeVal = logic.GetCmbInfoVal((object)cmbOrderType.SelectedItem);
                        string orderTypePriceVal = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                        string minFilledVol = logic.GetMinFilledVol(cmbIOCType, ZDTxtOrderQuantity, ZDTxtMinFilledVol);
                        logic.DoOrder(BuySellDirection.Sell, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell)
                            , ZDTxtOrderQuantity.Text.Replace(",", ""), cmbKaiPing.Text, validDateVal, ZDTxtTriggerPrice.Text
                            , ZDTxtShowVol.Text.Replace(",", ""), minFilledVol, orderTypeVal, cmbOrderType.Text
                            , orderTypePriceVal, cmbOrderTypePrice.Text);
                        if (GlobalFunctions.getIniValueFromDic("common"
                            , "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                        {
                            ClearOrderData(false);
                        }
                    }
                }
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }


        /// <summary>
        /// The short sell passes isShortSell = true to CheckData, so the stock check treats price,
        /// quantity and holdings as a short sale. It then submits a Sell with a fixed open/close
        /// value and a trailing true flag on DoOrder.
        /// </summary>
        private void DoOrderShortSellAM()
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");
                if (CheckData(BuySellDirection.Sell, true))
                {
                    string validDateVal = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                    string orderTypeVal = logic.GetCmbInfoVal((object)cmbOrderType.SelectedItem);
                    string orderTypePriceVal = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                    // The open/close argument is the literal "1" here and "2" in the clear-short
                    // method. The minimum filled volume is the raw editor text with commas
                    // removed, not the result of GetMinFilledVol.
                    logic.DoOrder(BuySellDirection.Sell, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell)
                        , ZDTxtOrderQuantity.Text.Replace(",", ""), "1", validDateVal, ZDTxtTriggerPrice.Text
                        , ZDTxtShowVol.Text.Replace(",", ""), ZDTxtMinFilledVol.Text.Replace(",", ""), orderTypeVal, cmbOrderType.Text
                        , orderTypePriceVal, cmbOrderTypePrice.Text, true);
                    if (GlobalFunctions.getIniValueFromDic("common"
                        , "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        ClearOrderData(false);
                    }
                }
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// Clearing a short is submitted as a Buy with isShortSell = true and open/close "2".
        /// Unlike the other order methods, it writes no operation log before validating.
        /// </summary>
        private void DoOrderClearShortSellAM()
        {
            try
            {
                if (CheckData(BuySellDirection.Buy, true))
                {
                    string validDateVal = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                    string orderTypeVal = logic.GetCmbInfoVal((object)cmbOrderType.SelectedItem);
                    string orderTypePriceVal = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                    logic.DoOrder(BuySellDirection.Buy, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy)
                        , ZDTxtOrderQuantity.Text.Replace(",", ""), "2", validDateVal, ZDTxtTriggerPrice.Text
                        , ZDTxtShowVol.Text.Replace(",", ""), ZDTxtMinFilledVol.Text.Replace(",", ""), orderTypeVal, cmbOrderType.Text
                        , orderTypePriceVal, cmbOrderTypePrice.Text, true);
                    if (GlobalFunctions.getIniValueFromDic("common"
                        , "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        ClearOrderData(false);
                    }
                }

            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// 检查下单数据是否符合要求
        /// </summary>
        private bool CheckData(BuySellDirection buySaleFlag, bool isShortSell = false)
        {
            // resultFlag starts false, so an instrument that matches none of the branches below is
            // rejected rather than passed.
            bool resultFlag = false;
            // The login check runs before anything reads the controls; failing it returns false
            // immediately.
            if (!GlobalFunctions.TradeLoginValidate(StockInfo))
            {
                return false;
            }
            // In non-Normal futures modes, RstPnlByTradeType does not show pnlDirect. So the
            // direction text is filled in from the clicked button here, before CheckOrderBuySale
            // compares the two. In Normal mode the user's own entry is compared instead.
            if (StockInfo.TradeType == BaseLib.TradeType.Futures && FormTradeClsLogic.OrderMode != OrderMode.Normal)
            {
                txtDirect.Text = buySaleFlag == BuySellDirection.Buy ? TRADE_BUYSALE_BUY : TRADE_BUYSALE_SALE;
            }
            if (!BusinessFunction.CheckOrderBuySale(txtDirect, buySaleFlag))
            {
                return false;
            }
            // Branch order decides which check runs. FuturesCNOut is tested by trade type before
            // the market-type tests, so it is routed to the INE check even if its market type
            // would also match MarketType_FuturesOut.
            if (StockInfo != null && StockInfo.TradeType == BaseLib.TradeType.FuturesCNOut)
            {
                resultFlag = CheckFuturesIneData(buySaleFlag);
            }
            else if (StockInfo.MarketType == MarketType_FuturesOut)
            {
                resultFlag = CheckFuturesData(buySaleFlag);
            }
            else if (BaseLib.TradeType.Stock.Contains(StockInfo.TradeType))
            {
                resultFlag = CheckStockData(buySaleFlag, isShortSell);
            }
            else if (StockInfo.MarketType == MarketType_FuturesInner)
            {
                resultFlag = CheckFuturesInnerData(buySaleFlag);
            }
            else if (StockInfo.MarketType == MarketType_Spot)
            {
                resultFlag = CheckSpotData(buySaleFlag);
            }
            return resultFlag;
        }

        /// <summary>
        /// 检查期货下单数据是否符合要求
        /// </summary>
        /// <param name="buySaleFlag"></param>
        /// <returns></returns>
        private bool CheckFuturesData(BuySellDirection buySaleFlag)
        {
            try
            {
                // The outside-futures checks run in a fixed sequence: contract, order type with
                // validity, price and trigger price, quantity, open/close, show volume, minimum
                // fill, validity, option selling, order filter, and finally YingSunSetMsg. The
                // first one that fails returns false.
                if (!TradeUtils.checkOrderFuturesContract(cmbContract, StockInfo))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesOrderType(cmbOrderType, cmbValidDate, StockInfo))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesOrderPriceTriggerPrice(ZDTxtOrderPrice, ZDTxtTriggerPrice, txtDirect, cmbOrderType, StockInfo))
                {
                    return false;
                }

                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }

                // The open/close check here only runs when the trade type is FuturesCNOut.
                if (StockInfo.TradeType == BaseLib.TradeType.FuturesCNOut && !logic.CheckKaiPing(buySaleFlag, cmbKaiPing.Text))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesShowQuantity(ZDTxtShowVol, ZDTxtOrderQuantity))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesMinFillQuantity(ZDTxtMinFilledVol, ZDTxtOrderQuantity, cmbValidDate))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesValidate(ZDTxtMinFilledVol, cmbValidDate))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesSellOption(txtDirect, ZDTxtOrderQuantity, StockInfo))
                {
                    return false;
                }

                // After DoOrderFilter passes, the result comes entirely from YingSunSetMsg. It is
                // given the instrument code, the side and the quantity text with its formatting
                // removed.
                if (!GlobalFunctions.DoOrderFilter(StockInfo))
                {
                    return false;
                }

                return GlobalFunctions.YingSunSetMsg(StockInfo.code, buySaleFlag, GlobalFunctions.getTextUnFomatting(ZDTxtOrderQuantity.Text));
            }
            catch (Exception ce)
            {
                // An exception in any step counts as a failed validation, so the order is not
                // sent.
                GlobalFunctions.logException(ce);
                return false;
            }
        }

        /// <summary>
        /// 检查股票下单数据是否符合要求
        /// </summary>
        /// <param name="buySaleFlag">买卖标志</param>
        /// <returns></returns>
        private bool CheckStockData(BuySellDirection buySaleFlag, bool isShortSell = false)
        {
            // Stock checks stop at the first failure. The returned false lets the caller log the
            // rejection; focus is moved where a step does so.
            try
            {
                if (StockInfo == null)
                {
                    return false;
                }

                //港股通不允许交易
                if (StockInfo.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                //交易权限验证（港股行情权限与交易权限不是同一个权限，市场行情权限一样可以提交港美股下单）
                if (!GlobalFunctions.TradeRightValidate(StockInfo))
                {
                    // When trade rights are missing, focus goes back to the stock code box so the
                    // user can change the instrument.
                    txtStockCd.Focus();
                    return false;
                }

                if (!logic.CheckZijin())
                {
                    return false;
                }

                if (string.IsNullOrEmpty(cmbOrderTypePrice.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100161"));
                    cmbOrderTypePrice.Focus();
                    return false;
                }

                // When the incomplete-stock-quantity checkbox is usable, only price type value "7"
                // is accepted; any other selection is rejected with a message.
                if (chk_IncompleteStockQty.CheckedCanUse && !cmbOrderTypePrice.SelectedValue.Equals("7"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100831"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    cmbOrderTypePrice.Focus();
                    return false;
                }

                if (!logic.CheckStockCd(txtStockCd, TradeType))
                {
                    return false;
                }

                //市价单不需要校验价格
                decimal orderPrice = default(decimal);
                // orderPrice stays 0 when the price type value is "2" or "6", or when nothing is
                // selected. In that case CheckStock below receives a price of 0.
                if (cmbOrderTypePrice.SelectedValue != null && cmbOrderTypePrice.SelectedValue.ToString() != "2" && cmbOrderTypePrice.SelectedValue.ToString() != "6")
                {
                    if (!logic.CheckStockPrice(ZDTxtOrderPrice, buySaleFlag, chk_IncompleteStockQty.CheckedCanUse))
                    {
                        return false;
                    }
                    orderPrice = ZDTxtOrderPrice.GetEditValue(buySaleFlag).Decimal();
                }

                // The quantity check also receives the short-sell flag and the incomplete-quantity
                // flag, so the allowed quantities can differ from a normal order.
                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag, isShortSell, chk_IncompleteStockQty.CheckedCanUse))
                {
                    return false;
                }

                // CheckStock gets the quantity editor, the side, the price (0 when the price check
                // was skipped), the price-type code and label, and the short-sell flag.
                if (!logic.CheckStock(ZDTxtOrderQuantity, buySaleFlag, orderPrice, logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem), cmbOrderTypePrice.Text, isShortSell))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
                return false;
            }
        }

        /// <summary>
        /// 检查INE期货下单数据是否符合要求
        /// </summary>
        /// <param name="buySaleFlag">买卖标志</param>
        /// <returns></returns>
        private bool CheckFuturesIneData(BuySellDirection buySaleFlag)
        {
            // The INE check runs trade rights, contract, supported order type, price, quantity and
            // open/close, in that order.
            try
            {
                //交易权限验证
                if (!GlobalFunctions.TradeRightValidate(StockInfo))
                {
                    // Focus goes to the contract box because INE orders are chosen by contract
                    // rather than by stock code.
                    cmbContract.Focus();
                    return false;
                }

                if (!logic.CheckContract(cmbContract))
                {
                    return false;
                }

                // A null order type selection skips the supported-type check. Otherwise the
                // exchange and commodity of StockInfo decide whether the selected type is allowed.
                if (cmbOrderType.SelectedValue != null && !GlobalFunctions.checkIsSupportOrderType(StockInfo.jiaoyisuo, StockInfo.commodityNo, cmbOrderType.SelectedValue.ToString(), cmbOrderType.SelectedValue.ToString()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    cmbOrderType.Focus();
                    return false;
                }

                // CheckFuturesPrice receives the order type's SelectedIndex, not its value. Its
                // result therefore depends on the item order that GetOrderType produced.
                if (!logic.CheckFuturesPrice(ZDTxtOrderPrice, cmbOrderType.SelectedIndex, buySaleFlag))
                {
                    return false;
                }

                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }

                if (!logic.CheckKaiPing(buySaleFlag, cmbKaiPing.Text))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
                return false;
            }
        }

        /// <summary>
        /// 检查境内期货下单数据是否符合要求
        /// </summary>
        /// <param name="buySaleFlag">买卖标志</param>
        /// <returns></returns>
        private bool CheckFuturesInnerData(BuySellDirection buySaleFlag)
        {
            // Domestic futures use the same sequence as the INE check, but without the
            // trade-rights step.
            try
            {
                if (!logic.CheckContract(cmbContract))
                {
                    return false;
                }

                if (cmbOrderType.SelectedValue != null && !GlobalFunctions.checkIsSupportOrderType(StockInfo.jiaoyisuo, StockInfo.commodityNo, cmbOrderType.SelectedValue.ToString(), cmbOrderType.SelectedValue.ToString()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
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

                if (!logic.CheckKaiPing(buySaleFlag, cmbKaiPing.Text))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
                return false;
            }
        }

        /// <summary>
        /// 检查现货单下单数据是否符合要求
        /// </summary>
        /// <param name="buySaleFlag">买卖标志</param>
        /// <returns></returns>
        private bool CheckSpotData(BuySellDirection buySaleFlag)
        {
            // Spot orders check funds and stock code first, then price and quantity.
            try
            {
                if (!logic.CheckZijin())
                {
                    return false;
                }

                if (!logic.CheckStockCd(txtStockCd, TradeType))
                {
                    return false;
                }

                // The price is validated only when the first price-type item (index 0) is
                // selected; any other price type skips CheckPrice.
                if (cmbOrderTypePrice.SelectedIndex == 0 && !logic.CheckPrice(ZDTxtOrderPrice, buySaleFlag))
                {
                    return false;
                }

                if (!logic.CheckOrderQuantity(ZDTxtOrderQuantity, buySaleFlag))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
                return false;
            }
        }



        #endregion

        #region "初始化"
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitialData()
        {
            try
            {

                // TradeType is assigned from logic.GetCurTradeType before the follow-price setup
                // and the initial clear run, and the input control list is built last.
                BaseLib.DraraVio.ZDEnumCls.TradeKind tradeKind = logic.GetCurTradeType();
                // Auto-trimming on focus is turned off for the three volume editors: quantity,
                // show volume and minimum filled volume.
                ZDTxtOrderQuantity.isFocusedAutoTrimDot = false;
                ZDTxtShowVol.isFocusedAutoTrimDot = false;
                ZDTxtMinFilledVol.isFocusedAutoTrimDot = false;

                TradeType = tradeKind;

                DoChangeFollowPriceSet();
                ClearOrderData(true);

                // InitInputControlList only appends to inputControlList and does not clear it
                // first.
                InitInputControlList();
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
                    
        }

        /// <summary>
        /// 根据不同的TradeType进行位置重置及部分初始化调整
        /// </summary>
        private void RstFormLayoutByTradeType()
        {
            // isChanging is set for the duration of the three layout steps and reset afterwards.
            // The steps run in this order: quick-mode editor styles, then control data sources,
            // then panel visibility and sizing.
            isChanging = true;

            SetQuickPnlByChk();
            InitialCtrlByTradeType();
            RstPnlByTradeType();

            isChanging = false;
        }

        /// <summary>
        /// 根据不同的TradeType进行各个自定义Panel的位置重置
        /// </summary>
        private void RstPnlByTradeType()
        {
            // The default array lists all sixteen input panels and is kept for trade kinds that no
            // branch below replaces. ShowItemAndHideRest then shows the named panels and hides the
            // others.
            bool hasSwitch = false;
            bool hasShortSell = false;
            string[] strPnlNameArray = new string[] {"pnlStockType","pnlExchange",
                "pnlCommondity" , "pnlStockCd" ,"pnlContract"
            , "pnlDirect" , "pnlKaiping", "pnlOrderTypePrice" , "pnlOrderType"
            , "pnlIOCType", "pnlOrderPrice" , "pnlOrderQuantity", "pnlTriggerPrice"
            ,"pnlValidate" ,  "pnlShowVol" , "pnlMinFilledVol" };

            // For futures, an INE instrument gets the exchange, commodity and open/close panels.
            // Other futures get the mode switch panel and a panel set chosen by the current order
            // mode.
            if (TradeType == ZDEnumCls.TradeKind.Futures)
            {
                if (IsINE())
                {
                    strPnlNameArray = new string[] {"pnlExchange",
                    "pnlCommondity" ,  "pnlContract"
                    , "pnlDirect" , "pnlKaiping", "pnlOrderType"
                    , "pnlOrderPrice" , "pnlOrderQuantity"
                    };
                }
                else
                {
                    hasSwitch = true;
                    if (FormTradeClsLogic.OrderMode == OrderMode.Normal)
                    {
                        strPnlNameArray = new string[] {"pnlContract"
                        , "pnlDirect" , "pnlOrderType", "pnlIOCType", "pnlOrderPrice" 
                        ,"pnlOrderQuantity", "pnlTriggerPrice"
                        ,"pnlValidate" ,  "pnlShowVol" , "pnlMinFilledVol" };
                    }
                    else if (FormTradeClsLogic.OrderMode == OrderMode.All)
                    {
                        strPnlNameArray = new string[] { "pnlContract", "pnlOrderType"
                         , "pnlOrderPrice", "pnlOrderQuantity","pnlValidate"};
                    }
                    else if (FormTradeClsLogic.OrderMode == OrderMode.StopLoss)
                    {
                        strPnlNameArray = new string[] {"pnlContract" , "pnlOrderType"
                        , "pnlOrderPrice" , "pnlOrderQuantity","pnlTriggerPrice", "pnlValidate" };
                    }
                    else if (FormTradeClsLogic.OrderMode == OrderMode.IOC)
                    {
                        strPnlNameArray = new string[] {"pnlContract" , "pnlOrderType",
                         "pnlIOCType", "pnlOrderPrice" , "pnlOrderQuantity","pnlTriggerPrice"
                         ,"pnlMinFilledVol" ,"pnlValidate"};
                    }
                    else if (FormTradeClsLogic.OrderMode == OrderMode.Ice)
                    {
                        strPnlNameArray = new string[] {"pnlContract" , "pnlOrderType"
                        , "pnlOrderPrice" , "pnlOrderQuantity","pnlTriggerPrice" ,"pnlShowVol" ,"pnlValidate" };
                    }
                    else if (FormTradeClsLogic.OrderMode == OrderMode.Conditions)
                    {
                        strPnlNameArray = new string[] {"pnlContract" , "pnlOrderType"
                        , "pnlOrderPrice" , "pnlOrderQuantity","pnlTriggerPrice" ,"pnlValidate", "pnlTriggerPrice1", "pnlcomparetype", "pnlcompareprice" };
                    }

                    // In every mode except Normal, show volume and minimum filled volume are
                    // emptied. This includes Ice and IOC, which still show one of those panels.
                    if (FormTradeClsLogic.OrderMode != OrderMode.Normal)
                    {
                        ZDTxtMinFilledVol.EditValue = null;
                        ZDTxtShowVol.EditValue = null;
                    }
                }
            }
            else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
            {
                // Domestic futures show exchange, commodity, contract, direction, open/close,
                // order type, price and quantity.
                strPnlNameArray = new string[] {"pnlExchange",
                    "pnlCommondity" ,  "pnlContract"
                    , "pnlDirect" , "pnlKaiping", "pnlOrderType"
                    , "pnlOrderPrice" , "pnlOrderQuantity"
                    };
            }
            else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
            {
                strPnlNameArray = new string[] {"pnlExchange" , "pnlStockCd"
                ,  "pnlDirect" ,"pnlKaiping" , "pnlOrderTypePrice"  , "pnlOrderPrice" , "pnlOrderQuantity" };
            }
            else if (TradeType == ZDEnumCls.TradeKind.StockOut)
            {
                // Outside stocks show stock type, code, direction, price type, price and quantity.
                strPnlNameArray = new string[] {  "pnlStockType", "pnlStockCd"
               , "pnlDirect" , "pnlOrderTypePrice"  , "pnlOrderPrice" , "pnlOrderQuantity" };

                // The short-sell buttons appear only when stock type index 0 or 1 is selected, the
                // global CanUseShortSell setting is on, and the loaded StockInfo has FCanSell.
                if ((cmbStockType.SelectedIndex == 0 || cmbStockType.SelectedIndex == 1))
                {
                    if (GlobalValues.CanUseShortSell && StockInfo != null && StockInfo.FCanSell)
                    {
                        hasShortSell = true;
                    }
                }
            }

            ShowItemAndHideRest(strPnlNameArray);
            pnl_switch.Visible = hasSwitch;
            zdButton_shortSell.Visible = hasShortSell;
            label_shortSell_maxVol.Visible = hasShortSell;
            zdButton_clearShortSell.Visible = hasShortSell;
            label_clearShortSell_maxVol.Visible = hasShortSell;
            if (hasShortSell)
            {
                // The trade-button panel is trimmed to 5 pixels past its last visible button. With
                // short selling, that is the clear-short button.
                panel_trade_btn.Width = zdButton_clearShortSell.Right + 5;
            }
            else
            {
                // A single trade button is used only when the global setting is on and the form is
                // either domestic futures or futures in Normal mode. In that case the panel ends
                // after the buy button.
                bool useSingleTradeBtn = GlobalValues.isUseSingleTradeBtn
                    && (TradeType == ZDEnumCls.TradeKind.FutureIn || (TradeType == ZDEnumCls.TradeKind.Futures && FormTradeClsLogic.OrderMode == OrderMode.Normal));
                if (useSingleTradeBtn)
                {
                    panel_trade_btn.Width = zdButton_buy.Right + 5;
                }
                else if (this.IsNormalMode())
                {
                    // In normal mode the clear button stays visible and ends the panel. Otherwise
                    // the clear button is hidden and the panel ends at the sell button.
                    panel_trade_btn.Width = this.zdButton_clear.Right + 5;
                    this.zdButton_clear.Visible = true;
                }
                else
                {
                    panel_trade_btn.Width = this.zdButton_sale.Right + 5;
                    this.zdButton_clear.Visible = false;
                }
            }

            if (TradeType == ZDEnumCls.TradeKind.FutureIn)
            {
                //境内期货没有快速下单功能
                panel_quickorder.Visible = false;
            }
            else
            {
                panel_quickorder.Visible = true;
            }
            // The size-changed handler is called directly with null arguments so the layout is
            // recomputed for the new set of panels.
            FormTradeClassic_SizeChanged(null, null);
            // The stock description label follows the contract panel's visibility. Then the stock
            // name and incomplete-stock tip controls are moved to match.
            label_stockDesc.Visible = pnlContract.Visible;
            this.ChangeStockNameControlLocation();
            this.ChangeIncompleteStockTipControlLocation();
            // The incomplete-stock-quantity panel is shown only for outside stocks.
            panel_IncompleteStockQty.Visible = TradeType == ZDEnumCls.TradeKind.StockOut;
        }

        /// <summary>
        /// 根据不同的TradeType进行各个控件的初始化处理
        /// </summary>
        private void InitialCtrlByTradeType()
        {
            // Only futures kinds get data here. Each DataSource is set to null before the new list
            // is assigned, so the combo rebinds. The open/close combo is filled last because it
            // reads the exchange selected by the new data source.
            if (TradeType == ZDEnumCls.TradeKind.FutureIn ||
                TradeType == ZDEnumCls.TradeKind.Futures ||
                 TradeType == ZDEnumCls.TradeKind.FutureIn)
            {
                cmbExchange.DataSource = null;
                cmbExchange.DataSource = logic.GetExchange(TradeType);
                if (TradeType == ZDEnumCls.TradeKind.FutureIn)
                {
                    // Domestic futures use price types from GetOrderTypePrice(4) and switch the
                    // code box to the FuturesInner trade type. Other futures load the order types
                    // and validity choices instead.
                    InitOrderTypePrice(4);
                    txtStockCd.TradeType = BaseLib.TradeType.FuturesInner;
                }
                else
                {
                    InitOrderType();
                    InitValidDate();
                }
                InitKaiPing();
            }
        }

        /// <summary>
        /// 初始化开平选择框
        /// </summary>
        private void InitKaiPing()
        {
            // The open/close list depends on whether the selected exchange supports PingJin. With
            // no exchange selected, isPingJin stays false; the first item is selected afterwards.
            cmbKaiPing.DataSource = null;
            bool isPingJin = false;
            JiaoYiSuoInfo jyinfo = cmbExchange.SelectedItem as JiaoYiSuoInfo;
            if (jyinfo != null)
            {
                if (GlobalFunctions.isSupportPingJin(jyinfo.code))
                {
                    isPingJin = true;
                }
            }
            cmbKaiPing.DataSource = logic.GetKaiPing(TradeType, isPingJin);
            cmbKaiPing.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化输入控件集合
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
            catch (Exception ce)
            {

                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// 初始化有效期类型
        /// </summary>
        private void InitValidDate()
        {
            try
            {
                // The validity choices come from the current order mode, and the first one is
                // selected when the list is not empty. The combo is locked in IOC mode.
                List<ComboboxInfo> validDates = logic.GetValidDate(FormTradeClsLogic.OrderMode);
                cmbValidDate.DataSource = validDates;
                if (validDates.Count > 0)
                {
                    cmbValidDate.SelectedValue = validDates[0].value;
                }
                cmbValidDate.Enabled = FormTradeClsLogic.OrderMode == OrderMode.IOC ? false : true;
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// 初始化委托类型价格
        /// </summary>
        private void InitOrderTypePrice(int stockKind)
        {
            try
            {
                // Resetting to null first makes the combo rebind even when the new list is equal
                // to the old one.
                cmbOrderTypePrice.DataSource = null;
                cmbOrderTypePrice.DataSource = logic.GetOrderTypePrice(stockKind);
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// 初始化委托类型
        /// </summary>
        private void InitOrderType()
        {
            try
            {
                cmbOrderType.DataSource = null;
                // Order types depend on both the trade kind and the order mode, and the first
                // entry is selected. CheckFuturesPrice relies on this index.
                cmbOrderType.DataSource = logic.GetOrderType(TradeType, FormTradeClsLogic.OrderMode);
                cmbOrderType.SelectedIndex = 0;
            }
            catch (Exception ce)
            {
                GlobalFunctions.logException(ce);
            }
        }

        /// <summary>
        /// 根据checkbox修改Quick交易相关控件
        /// </summary>
        private void SetQuickPnlByChk()
        {
            // Quick mode hides the text editor part of the five numeric editors, disables the
            // stock code box and shows the quick quantity panel. Standard mode restores all three.
            bool useQuick = checkBox_quick_order_futures.Checked;

            TextEditStyles useHideTextBoxOrButton = TextEditStyles.Standard;
            if (useQuick)
            {
                useHideTextBoxOrButton = TextEditStyles.HideTextEditor;
            }
            ((RepositoryItemButtonEdit)ZDTxtOrderPrice.Properties).TextEditStyle = useHideTextBoxOrButton;
            ((RepositoryItemButtonEdit)ZDTxtOrderQuantity.Properties).TextEditStyle = useHideTextBoxOrButton;
            ((RepositoryItemButtonEdit)ZDTxtShowVol.Properties).TextEditStyle = useHideTextBoxOrButton;
            ((RepositoryItemButtonEdit)ZDTxtMinFilledVol.Properties).TextEditStyle = useHideTextBoxOrButton;
            ((RepositoryItemButtonEdit)ZDTxtTriggerPrice.Properties).TextEditStyle = useHideTextBoxOrButton;

            txtStockCd.Enabled = !useQuick;
            panel_quickorder_num.Visible = useQuick;
            // Leaving quick mode replays the order-type change handler, so the limit-price and
            // market-price state matches the current order type again.
            if (!useQuick)
            {
                //更新下限价、市价相关显示
                cmbOrderType_SelectedIndexChanged(this.cmbOrderType, new EventArgs());
            }
            // The quick rate text is refreshed on every call, from the current TradeType.
            textBox_quickorder_rate.Text = logic.GetQuickRateByTradeType(TradeType);
        }


        /// <summary>
        /// 显示隐藏条件单控件
        /// </summary>
        private void ShowHideConditions(bool showHideFlag)
        {
            // Hiding the conditions clears the trigger price as well as disabling it. This means
            // the order methods, which read ZDTxtTriggerPrice.Text, submit an empty trigger rather
            // than a stale one.
            try
            {
                if (showHideFlag)
                {
                    ZDTxtTriggerPrice.Enabled = true;
                }
                else
                {
                    ZDTxtTriggerPrice.EditValue = null;
                    ZDTxtTriggerPrice.Enabled = false;
                }
            }
            catch (Exception ce)
            {

                GlobalFunctions.logException(ce);
            }
        }


        #endregion
    }
}
