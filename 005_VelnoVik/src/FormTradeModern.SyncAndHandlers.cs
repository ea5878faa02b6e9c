/*
 * Keeps the trade order panel in step with quotes, user settings and the shared selection held by
 * BaseForm.handler. The follow-price path copies the opposite best quote into the order price,
 * then refreshes the buy, sell and clear button captions from the price box. The sync methods push
 * the current code and stock out to the handler, and Handler_SelectedStockInfoChanged pulls them
 * back in. While an incoming selection is applied, needSynStockInfo is false, so SynchroStockInfo
 * returns without writing back to the handler. Handlers for the condition-order controls fill the
 * trigger price from stkInfo quotes, and the XML pair saves and restores the shown contract by
 * code and trade type.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace VelnoVik
{
    public partial class FormTradeModern : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        /// <summary>
        /// Rebuilds the order price and the button price captions from the current quote and the
        /// price box. Methods that touch controls re-enter themselves through Invoke when called
        /// off the UI thread, then return, so their body runs only on the UI thread.
        /// </summary>
        private void UpdateFollowPrice()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.UpdateFollowPrice();
                    }));
                    return;
                }
                // The follow-price box is usable only while no preset entry is picked in the price
                // box (SelectedIndex is -1).
                this.checkBox_FollowPrice.Enabled = this.ZDTxtOrderPrice.SelectedIndex < 0;
                if (StockInfo != null)
                {
                    // Follow price quotes against the opposite side. A buy order takes the best
                    // ask, so with salePrice at 101.5 the price box shows 101.5 as formatted by
                    // getMarketHideData. A sell order takes the best bid instead.
                    if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY && this.checkBox_FollowPrice.CheckedCanUse)//买入侧
                    {
                        this.ZDTxtOrderPrice.Text = GlobalFunctions.getMarketHideData(StockInfo.salePrice);//买入侧跟卖1价进行报价
                    }
                    else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && this.checkBox_FollowPrice.CheckedCanUse) //卖出侧
                    {
                        this.ZDTxtOrderPrice.Text = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//卖出侧跟买1价进行报价
                    }
                    // Runs after any price write, and also when neither side applied because
                    // follow price is off.
                    this.UpdateMaxOrderQuantity();
                }
                // When the price box is editable, the buy and clear-short buttons show its
                // buy-direction value and the sell and short-sell buttons show its sell-direction
                // value. Otherwise the captions fall back to one resource text.
                if (this.ZDTxtOrderPrice.Enabled)
                {
                    this.zdButton_buy.PriceText = this.zdButton_clearShortSell.PriceText = this.ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy);
                    this.zdButton_sale.PriceText = this.zdButton_shortSell.PriceText = this.ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell);
                }
                else
                {
                    this.zdButton_buy.PriceText = "Common_comboBox_OrderType_TradeFutures_2".ResourceValue();
                    this.zdButton_sale.PriceText = this.zdButton_buy.PriceText;
                    this.zdButton_clear.PriceText = this.zdButton_buy.PriceText;
                }
                // Runs last, after the button captions are set.
                SetClearPrice();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 改变跟价设置
        /// </summary>
        private void DoChangeFollowPriceSet()
        {
            try
            {
                // Read before the thread check, so a call from a worker thread reads it once there
                // and again inside the re-invoked call.
                string followPriceFlag = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.DoChangeFollowPriceSet();
                    }));
                    return;
                }
                // Only the exact value "1" turns follow price on. A missing or any other value
                // turns it off.
                if (followPriceFlag == "1")//跟买一价&跟卖一价
                {
                    this.checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    this.checkBox_FollowPrice.Checked = false;
                }
                // Called even when the checked state did not change, so the order price is always
                // recomputed from the current quote.
                this.UpdateFollowPrice();
            }
            catch (Exception eee)
            {
                GlobalFunctions.logException(eee);
            }
        }
        /// <summary>
        /// 清空输入
        /// </summary>
        public void ClearOrderData(bool isClearAll = false)
        {
            try
            {
                // Only a full clear resets the instrument pickers, the code box and the name.
                // Otherwise the chosen contract stays and only the order fields go back to buy,
                // first entries and empty text.
                if (isClearAll)
                {
                    this.cmbExchange.SelectedIndex = 0;
                    this.cmbCommondity.SelectedIndex = 0;
                    this.cmbContract.SelectedIndex = 0;
                    this.cmbStockType.SelectedIndex = 0;
                    this.txtStockCd.Text = "";
                    this.lblStockNm.Text = "";
                }
                this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.txtDirect.ForeColor = GlobalValues.buyForeColor;
                this.cmbOrderType.SelectedIndex = 0;
                this.cmbOrderTypePrice.SelectedIndex = 0;
                this.cmbKaiPing.SelectedIndex = 0;
                this.ZDTxtOrderPrice.Text = "";
                this.ZDTxtOrderQuantity.Text = "";
                this.ZDTxtTriggerPrice.Text = "";
                this.cmbValidDate.SelectedIndex = 0;
                this.ZDTxtMinFilledVol.Text = "";
                this.ZDTxtShowVol.Text = "";
            }
            catch (Exception xx)
            {
                GlobalFunctions.logException(xx);
            }
        }

        /// <summary>
        /// Walks the child controls in order and returns the height of the first one that is
        /// neither a Label nor a CheckBox. If a Panel comes first, the search descends into it and
        /// returns that result, even 0, without looking at later siblings. An empty control gives
        /// 0.
        /// </summary>
        private int GetInputControlHeight(Control target)
        {
            foreach (var item in target.Controls)
            {
                if (item is Panel)
                {
                    return this.GetInputControlHeight((Control)item);
                }
                if (!((item is Label) || (item is CheckBox)))
                {
                    return ((Control)item).Height;
                }
            }
            return 0;
        }

        /// <summary>
        /// True only when an exchange is selected, the item is a JiaoYiSuoInfo, and
        /// ExchangeCode.IsFuturesCNOut accepts its code.
        /// </summary>
        private bool IsINE()
        {
            if (this.cmbExchange.SelectedIndex != -1)
            {
                JiaoYiSuoInfo jyso = this.cmbExchange.SelectedItem as JiaoYiSuoInfo;
                if (jyso!=null && ExchangeCode.IsFuturesCNOut(jyso.code))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// True when any of the direction, price, quantity or trigger-price boxes has focus. On an
        /// exception, this is logged and the method reports false.
        /// </summary>
        private bool IsInput()
        {
            try
            {
                if (this.txtDirect.Focused || this.ZDTxtOrderPrice.Focused || this.ZDTxtOrderQuantity.Focused || this.ZDTxtTriggerPrice.Focused)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Publishes the code box's trade type to the shared handler, but only when linkage is on
        /// and the code box is visible. If publishing throws, needSynForm is set as a marker after
        /// logging.
        /// </summary>
        private void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (!this.txtStockCd.Visible)
                {
                    return;
                }
                BaseForm.handler.CurrTradeType = this.txtStockCd.TradeType;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// Assigns only a non-null stock that is a different reference from the current one, so
        /// repeating the same object does not run the StockInfo setter again.
        /// </summary>
        private void SynchroDataByCode(StockInfo stock)
        {
            try
            {
                if (stock != null && stock != this.StockInfo)
                {
                    StockInfo = stock;
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Broadcasts a Common_SynchroFollowPrice event with an empty payload through DummyDoc.
        /// This form is the sender.
        /// </summary>
        private void SynFollowPrice()
        {
            try
            {
                InfoData infodata = new InfoData();
                infodata.InfoType = InfoType.Common_SynchroFollowPrice;
                infodata.Info = "";
                DummyDoc.TriggerEvent(this, new InfoEvent(infodata));
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Pushes the current stock to the handler only when linkage is on and needSynStockInfo is
        /// true. A failure sets needSynMarketInfo after logging.
        /// </summary>
        private void SynchroStockInfo()
        {
            try
            {
                if (!GlobalValues.linkageFlag || !needSynStockInfo)
                {
                    return;
                }
                BaseForm.handler.CurrSelectedStockInfo = this.StockInfo;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        /// <summary>
        /// Takes the handler's selected stock on the UI thread.
        /// </summary>
        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.Handler_SelectedStockInfoChanged();
                    }));
                    return;
                }
                StockInfo stock = BaseForm.handler.CurrSelectedStockInfo;
                if (stock != null)
                {
                    // The flag is lowered around the assignment, so SynchroStockInfo does not push
                    // the same stock straight back to the handler.
                    needSynStockInfo = false;
                    this.StockInfo = stock;
                    needSynStockInfo = true;
                }
                else
                {
                    // A null selection clears only the order fields. isClearAll defaults to false,
                    // so the instrument pickers are kept.
                    ClearOrderData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The sender must be the AccountDataInfo that logged in, and its TradeType is used as a
        /// set of flags.
        /// </summary>
        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                BaseLib.TradeType tradeType = (sender as AccountDataInfo).TradeType;
                if (tradeType == BaseLib.TradeType.StockChinaSH)
                {
                    tradeType = BaseLib.TradeType.StockChinaSH | BaseLib.TradeType.StockChinaSH | BaseLib.TradeType.StockChinaSZ;
                }
                else if (tradeType == BaseLib.TradeType.StockChinaSH || tradeType == BaseLib.TradeType.StockChinaSZ)
                {
                    tradeType = BaseLib.TradeType.StockChinaK;
                }
                // When the shown stock's trade type is not covered by the logged-in account's
                // types, the form reloads the selection from the handler. If the handler holds
                // null, this clears the order fields.
                if (StockInfo != null && !tradeType.Contains(StockInfo.TradeType))
                {
                    Handler_SelectedStockInfoChanged();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void GlobalEvents_ZDCommonEvent_OnQuickOrderChanged()
        {
            // Mirrors the global quick-order switch into the futures quick-order checkbox.
            this.checkBox_quick_order_futures.Checked = GlobalValues.IsOpenQuickOrder;
        }

        private void cmbIOCType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The minimum filled volume can be edited for every IOC type except the first one.
                // Its value is cleared on each change, so an old minimum never carries over.
                this.ZDTxtMinFilledVol.Enabled = this.cmbIOCType.SelectedIndex != 0;
                this.ZDTxtMinFilledVol.EditValue = null;
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private void chk_IncompleteStockQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ZDCheckEdit chk = sender as ZDCheckEdit;
                // When checked, the tip is shown and quantities use the Normal spin type. When
                // unchecked, the Quality type is restored.
                this.label_IncompleteStock_tip.Visible = chk.CheckedCanUse;
                if (chk == null)
                {
                    return;
                }
                if (chk.CheckedCanUse)
                {
                    this.ZDTxtOrderQuantity.SpinEditType = SpinEditType.Normal;
                }else
                {
                    this.ZDTxtOrderQuantity.SpinEditType = SpinEditType.Quality;
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the condition trigger price by one minimum price step for each click of the
        /// spinner.
        /// </summary>
        private void numericUpDown_conditionPrice_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体设置条件价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null && this.stkInfo != null)
                {
                    // An empty price is seeded instead of stepped. The current price is tried
                    // first, then oldTradePrice if the formatted current price is still empty.
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.currPrice);
                        }

                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal decPrice = this.zdTextPrice.Text.Decimal();
                        int moneyDotLength = GlobalFunctions.getMoneyDotLength(this.stkInfo, 0.0M);
                        decimal decChange = GlobalFunctions.getMinPriceChange(this.stkInfo).Decimal();
                        // The direction comes from comparing Value with the control's Text as a
                        // decimal: greater means up. Example: price 10.50, step 0.01, two
                        // decimals; up gives 10.51, down gives 10.49.
                        if (numericUpDown.Value > numericUpDown.Text.Decimal())
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getFormatMoney((decPrice + decChange).ToString(), moneyDotLength);
                        }
                        else
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getFormatMoney((decPrice - decChange).ToString(), moneyDotLength);
                        }

                        // A stepped result equal to zero is shown as an empty box rather than 0.
                        if (this.zdTextPrice.Text.Decimal() == 0.0M)
                        {
                            this.zdTextPrice.Text = "";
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
        /// Index 0 is a price condition: the time picker is off and the price fields are on. Index
        /// 1 is a time condition: the price fields are off, and the time is enabled and reset to
        /// now. Index 2 enables both and also resets the time.
        /// </summary>
        private void cmbOrderTypeConditions_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbOrderTypeConditions.SelectedIndex == 0)
            {
                this.dateTimePickerTriggerTime.Enabled = false;
                this.cmbTriggerpPriceName.Enabled = true;
                this.cmbTriggerpPriceCompare.Enabled = true;
                zdTextPrice.Enabled = true;
                if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                {
                    // With no stock loaded, the empty price stays empty. The same fallback order
                    // as the spinner applies: current price, then oldTradePrice.
                    if (this.stkInfo == null)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.currPrice);
                    }

                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.oldTradePrice);
                    }
                }
            }
            else if (this.cmbOrderTypeConditions.SelectedIndex == 1)
            {
                this.dateTimePickerTriggerTime.EditValue = DateTime.Now;
                this.cmbTriggerpPriceName.Enabled = false;
                this.cmbTriggerpPriceCompare.Enabled = false;
                this.dateTimePickerTriggerTime.Enabled = true;
                this.zdTextPrice.Enabled = false;
            }
            else if (this.cmbOrderTypeConditions.SelectedIndex == 2)
            {
                this.dateTimePickerTriggerTime.EditValue = DateTime.Now;
                cmbTriggerpPriceName.Enabled = true;
                cmbTriggerpPriceCompare.Enabled = true;
                this.dateTimePickerTriggerTime.Enabled = true;
                zdTextPrice.Enabled = true;
                if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                {
                    if (this.stkInfo == null)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.currPrice);
                    }

                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.oldTradePrice);
                    }
                }
            }
        }

        /// <summary>
        /// Index 0 fills the trigger price from the current price, 1 from the best bid and 2 from
        /// the best ask. Any other index leaves the text as it is. With no stock loaded, the text
        /// is cleared instead.
        /// </summary>
        private void cmbTriggerpPriceName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体价格类型选择操作");
                if (this.stkInfo == null)
                {
                    this.zdTextPrice.Text = "";
                    return;
                }
                if (this.cmbTriggerpPriceName.SelectedIndex == 0)
                {
                    this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.currPrice);
                }
                else if (this.cmbTriggerpPriceName.SelectedIndex == 1)
                {
                    this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.buyPrice);
                }
                else if (this.cmbTriggerpPriceName.SelectedIndex == 2)
                {
                    this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(this.stkInfo.salePrice);
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// A main contract only shows a message, and no dialog opens. Otherwise a modal
        /// FormConditionSet is filled with the current stock and shown.
        /// </summary>
        private void linkLbl_AdvancedSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (StockInfo.IsMain)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                FormConditionSet conditionSet = new FormConditionSet();
                conditionSet.setStockData(StockInfo);
                conditionSet.ShowDialog();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填写交易参考窗体--需要保存的信息list
        /// </summary>
        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            // Saves the contract code and trade type name. When StockInfo is null, both values are
            // null, and XElement.SetElementValue removes those child elements instead of writing
            // empty ones.
            try
            {
                    contentNode.SetElementValue("Code", StockInfo?.code);
                    contentNode.SetElementValue("TradeType", StockInfo?.TradeType.ToString());
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #region 恢复交易参考窗体内容
        /// <summary>
        /// 恢复交易参考窗体内容
        /// </summary>
        /// <param name="node"></param>
        public override void RestoreContentInfoFromXml(XElement node)
        {
            // Restores the saved contract by code and trade type. A missing code ends the method
            // quietly. A missing or unknown TradeType makes Enum.Parse throw, and that exception
            // is logged.
            try
            {
                string code = node.GetValue("Code");
                if (code.IsNull())
                {
                    return;
                }
                TradeType tt = (TradeType)Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));
                StockInfo target = GlobalFunctions.GetStockInfo(code, tt);
                // IsLocked is cleared while the stock is sent to the form, then set back to its
                // earlier value.
                bool lockFlag = this.IsLocked;
                this.IsLocked = false;
                this.SendInfoToFrom(new InfoData()
                {
                    InfoType = InfoType.MarketList_Send_StockInfo,
                    Info = target
                });
                this.IsLocked = lockFlag;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
