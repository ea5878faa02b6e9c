/*
 * Drives the classic order form from its controls and from broadcast messages. Picking an exchange
 * fills the commodity combo with a placeholder at index 0. Picking a commodity fills the contract
 * combo the same way. Picking a contract looks up its StockInfo and hands it to SynchroDataByCode.
 * The stock-type combo, stock code box, order-type, validity and direction controls reset or
 * enable related inputs, and price changes refresh button captions, the maximum quantity and the
 * follow price. The handlers share StockInfo, TradeType and the isChanging flag, which stops
 * programmatic changes from re-running synchronisation. SendInfoToFrom routes each incoming
 * InfoType to the matching update.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using GroupTradeLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static BaseLib.DraraVio.ZDEnumCls;

namespace VelnoVik
{
    /// <summary>
    /// 经典下单界面
    /// </summary>
    public partial class FormTradeClassic : FormLayoutContentBase, FormInterface
    {
        /// <summary>
        /// 交易所选择
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exceptions are logged and swallowed, so a failed lookup leaves the combos as they
            // were instead of crashing the form.
            try
            {
                // Returns when nothing is selected or the item is not a JiaoYiSuoInfo.
                if (!(this.cmbExchange.SelectedItem is JiaoYiSuoInfo info)) return;

                List<UseContract> list = null;
                // Only the two futures trade kinds have a commodity list here; any other kind
                // returns at the final else and leaves the commodity combo untouched.
                if (TradeType == TradeKind.FutureOut)
                {
                    //期货交易,快期所有品种
                    if (info.code == GlobalConstants.KUAQI_NAME)
                    {
                        // The KUAQI_NAME entry gathers type "S" commodities from every exchange,
                        // while a real exchange gets only its own non-"S" ones. An "S" commodity
                        // is therefore listed only under that entry.
                        list = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                    }
                    else list = (GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityType != "S"));
                }
                else if (TradeType == TradeKind.FutureIn)
                {
                    // Inner futures are filtered by exchange number only, with no commodity-type
                    // split.
                    list = (GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == info.code));
                }
                else
                {
                    return;
                }
                // FindAll returns a new List, so inserting the placeholder does not change the
                // global commodity lists. Its empty FCommodityNo keeps it from matching a real
                // commodity below.
                UseContract newInfo = new UseContract();
                newInfo.CommodityFName = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
                newInfo.FCommodityNo = "";
                list.Insert(0, newInfo);

                // Rebinding and selecting index 0 resets the commodity combo to the placeholder,
                // which triggers the commodity handler whenever the selection changes.
                this.cmbCommondity.DataSource = list;
                this.cmbCommondity.SelectedIndex = 0;//默认选中第一项
                // With a stock already loaded, the handler tries to move the combos back onto that
                // stock's commodity and contract after the rebind.
                if (this.StockInfo != null)
                {
                    // Matching is by commodity number. If the current stock's commodity is not on
                    // this exchange, the placeholder stays selected.
                    UseContract match = list.FirstOrDefault(p => p.FCommodityNo == this.StockInfo.commodityNo);
                    if (match != null)
                    {
                        // commodityMoved records whether the commodity selection actually moved. If it
                        // moved, the commodity handler rebuilds the contract list and selects the
                        // contract there. Only when it did not move must the contract be selected
                        // here.
                        bool commodityMoved = false;
                        if (this.cmbCommondity.SelectedItem != null)
                        {
                            UseContract select = this.cmbCommondity.SelectedItem as UseContract;
                            if (select.FCommodityNo != this.StockInfo.commodityNo)
                            {
                                this.cmbCommondity.SelectedValue = match.FCommodityNo;
                                commodityMoved = true;
                            }
                        }
                        else
                        {
                            this.cmbCommondity.SelectedValue = match.FCommodityNo;
                            commodityMoved = true;
                        }

                        // The contract is looked up in ContractDataDicFutures by the full stock
                        // code. If the code is absent, the contract combo is left as is.
                        if (!commodityMoved && GlobalValues.ContractDataDicFutures.ContainsKey(this.StockInfo.code))
                        {
                            UseContract match2 = GlobalValues.ContractDataDicFutures[this.StockInfo.code];
                            // The value is written only when it differs, so a contract that is
                            // already correct is not re-selected and its change handler is not
                            // triggered again.
                            if (this.cmbContract.SelectedItem != null)
                            {
                                UseContract select = this.cmbContract.SelectedItem as UseContract;
                                if (select.code != this.StockInfo.code)
                                {
                                    this.cmbContract.SelectedValue = match2.code;
                                }
                            }
                            else
                            {
                                this.cmbContract.SelectedValue = match2.code;
                            }
                        }
                    }
                }

                // These resets run after the lists are rebuilt, because the open/close options,
                // layout and order types depend on the exchange now selected.
                this.InitKaiPing();
                this.RstPnlByTradeType();//可查询界面布局
                this.InitOrderType();

                // For exchanges that pass IsFuturesCNOut, the trigger price, display volume and
                // minimum fill are cleared, and validity returns to its first entry. That re-runs
                // the validity handler, which re-enables the display-volume box.
                if (ExchangeCode.IsFuturesCNOut(info.code))
                {
                    this.ZDTxtTriggerPrice.EditValue = null;
                    this.ZDTxtShowVol.EditValue = null;

                    this.cmbValidDate.SelectedIndex = 0;
                    this.ZDTxtMinFilledVol.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择品种
        /// </summary>
        private void cmbCommondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as the exchange handler, one level down: build the contract list for
            // the chosen commodity and restore the current stock's contract.
            try
            {
                // The placeholder commodity is also a UseContract, so it passes this check. With
                // its empty exchange and commodity numbers, the filter below usually yields only
                // the new placeholder.
                if (!(this.cmbCommondity.SelectedItem is UseContract info)) return;

                List<UseContract> list = null;
                if (TradeType == TradeKind.FutureOut)
                {
                    // Outer futures skip contracts whose IsMain() is true. Inner futures keep
                    // every contract of the commodity.
                    list = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo && p.IsMain() == false);
                }
                else if (TradeType == TradeKind.FutureIn)
                {
                    list = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo);
                }
                else
                {
                    return;
                }
                // The contract placeholder stores the prompt text in code, because code is what
                // the contract combo shows. That text also feeds the popup-width calculation
                // below.
                UseContract newInfo = new UseContract();
                newInfo.code = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
                list.Insert(0, newInfo);

                this.cmbContract.DataSource = list;
                this.cmbContract.SelectedIndex = 0;//默认选中第一项
                // BestWidth runs first and sets the editor's own width; the popup width is set
                // separately at the end.
                this.cmbContract.BestWidth();

                if (this.StockInfo != null)
                {
                    // Matching is by full contract code. If none matches, the placeholder remains
                    // selected.
                    UseContract match = list.FirstOrDefault(p => p.code == this.StockInfo.code);
                    if (match != null)
                    {
                        if (this.cmbContract.SelectedItem != null)
                        {
                            UseContract select = this.cmbContract.SelectedItem as UseContract;
                            if (select.code != this.StockInfo.code)
                            {
                                this.cmbContract.SelectedValue = match.code;
                            }
                        }
                        else
                        {
                            this.cmbContract.SelectedValue = match.code;
                        }
                    }
                }

                // Best-fit is turned off so the explicit PopupWidth below is not replaced. The
                // list always holds at least the placeholder, so Max never sees an empty sequence.
                this.cmbContract.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
                // The popup is as wide as the widest code text plus 25 pixels scaled for DPI. For
                // example, a widest code of 120 pixels at 100% scaling gives 145.
                this.cmbContract.Properties.PopupWidth = list.Max(x => GlobalFunctions.GetFontWidth(x.code, cmbContract.Font)) + 25.ToDpiSize();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择合约
        /// </summary>
        private void cmbContract_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The placeholder is also a UseContract, so it still reaches the lookup with the
                // prompt text as its code.
                UseContract contract = cmbContract.SelectedItem as UseContract;
                StockInfo stock = null;
                // Outer futures use the outer lookup; every other trade kind uses the inner
                // lookup.
                if (contract != null)
                {
                    //留意：合约代码已经去掉频道代码了
                    if (TradeType == TradeKind.FutureOut)
                    {
                        stock = GlobalFunctions.getStockInfoFutures(contract.code);
                    }
                    else
                    {
                        stock = GlobalFunctions.getStockInfoFuturesInner(contract.code);
                    }
                }
                // The description label is refreshed before the isChanging check, so it follows
                // even programmatic selection changes.
                if (stock == null)
                {
                    this.label_stockDesc.Text = "";
                }
                else
                {
                    this.label_stockDesc.Text = stock.jiaoyisuo + " " + stock.name;
                }
                // While isChanging is set, the form is being filled in code, and re-synchronising
                // here would run SynchroDataByCode a second time.
                if (isChanging) return;
                if (contract == null) return;

                // Focus is captured before SynchroDataByCode, because that call moves focus
                // elsewhere.
                bool isInContract = cmbContract.ContainsFocus;
                SynchroDataByCode(stock);
                if (isInContract)
                {
                    //SynDataByCode会跳转焦点，单当初始化后会有异常出现，导致焦点跳转失败
                    //下单弹框后会造成期货买价和卖价图标显示异常，同时造成以下焦点设置功能失效
                    cmbContract.Focus();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 下单方式切换
        /// </summary>
        private void cmbOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The codes are compared as strings. "2" and "4" clear and lock the price box. "3"
                // and "4" show the condition inputs. Any other value unlocks the price and hides
                // the conditions.
                ComboboxInfo info = this.cmbOrderType.SelectedItem as ComboboxInfo;
                if (info == null) return;
                if (info.value == "2")
                {
                    ZDTxtOrderPrice.Text = "";
                    ZDTxtOrderPrice.Enabled = false;
                    this.ShowHideConditions(false);

                }
                else if (info.value == "4")
                {
                    ZDTxtOrderPrice.Text = "";
                    ZDTxtOrderPrice.Enabled = false;
                    this.ShowHideConditions(true);
                }
                else if (info.value == "3")
                {
                    ZDTxtOrderPrice.Enabled = true;
                    this.ShowHideConditions(true);
                }
                else
                {
                    ZDTxtOrderPrice.Enabled = true;
                    this.ShowHideConditions(false);
                }
                // Both recalculations run after the price box state changes, because they read the
                // order type and price that were just set.
                this.UpdateMaxOrderQuantity();
                this.UpdateFollowPrice();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 有效期类型切换
        /// </summary>
        private void cmbValidDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting the third validity entry clears and disables the display-volume box;
                // any other entry re-enables it without restoring a value.
                if (this.cmbValidDate.SelectedIndex == 2)
                {
                    this.ZDTxtShowVol.Text = null;
                    this.ZDTxtShowVol.Enabled = false;
                }
                else
                {
                    this.ZDTxtShowVol.Enabled = true;
                }

                // The IOC sub-type combo is usable only while the chosen validity value equals
                // ValidDateType.IOC's value.
                cmbIOCType.Enabled = cmbValidDate.SelectedValue == 
                    ValidDateType.IOC.GetValue();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 股票类型切换
        /// </summary>
        private void cmbStockType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the form is being filled in code, so loading a stock does not wipe
                // its code box.
                if (isChanging) return;
                int index = cmbStockType.SelectedIndex;

                //改变股票类型需要重置
                cmbOrderTypePrice.SelectedIndex = -1;
                // The price-type list is unselected and unbound before InitOrderTypePrice rebinds
                // it, so entries from the previous market are not kept.
                // cmbOrderTypePrice_SelectedIndexChanged checks for a null DataSource because of
                // this.
                cmbOrderTypePrice.DataSource = null;

                // Short-sell controls appear only for the first two stock types, and only when
                // GlobalValues.CanUseShortSell is true.
                var canUseShortSell = index < 2 && GlobalValues.CanUseShortSell;
                zdButton_shortSell.Visible = canUseShortSell;
                zdButton_clearShortSell.Visible = canUseShortSell;
                label_shortSell_maxVol.Visible = canUseShortSell;
                label_clearShortSell_maxVol.Visible = canUseShortSell;

                // Each fixed index sets the global stock trade type, the price-type list variant,
                // the market of the code box and a default price type: 0 gives StockHK with list 1
                // and "7"; 1 gives StockAM with list 2 and "1"; 2 and 3 give StockKR and StockSGQ
                // with list 3 and "1".
                if (index == 0)
                {
                    GlobalValues.CurrentStockTradeType = 0;
                    InitOrderTypePrice(1);
                    this.txtStockCd.TradeType = BaseLib.TradeType.StockHK;
                    this.cmbOrderTypePrice.SelectedValue = "7";
                }
                else if (index == 1)
                {
                    GlobalValues.CurrentStockTradeType = 1;
                    InitOrderTypePrice(2);
                    this.txtStockCd.TradeType = BaseLib.TradeType.StockAM;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                else if (index == 2)
                {
                    GlobalValues.CurrentStockTradeType = 2;
                    InitOrderTypePrice(3);
                    this.txtStockCd.TradeType = BaseLib.TradeType.StockKR;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                else if (index == 3)
                {
                    GlobalValues.CurrentStockTradeType = 3;
                    InitOrderTypePrice(3);
                    this.txtStockCd.TradeType = BaseLib.TradeType.StockSGQ;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                else
                {
                    // Indexes past 3 carry their TradeType as the combo value, and the global
                    // stock trade type comes from that type's config ID.
                    BaseLib.TradeType tradeType = (BaseLib.TradeType)cmbStockType.SelectedValue.Int();
                    GlobalValues.CurrentStockTradeType = tradeType.GetTradeTypeConfig().ID;
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = tradeType;
                    cmbOrderTypePrice.SelectedValue = "1";
                }
                // The incomplete-quantity checkbox is enabled only when the code box is set to
                // StockHK.
                this.chk_IncompleteStockQty.Enabled = this.txtStockCd.TradeType == BaseLib.TradeType.StockHK;
                // The code box is emptied so a code from the previous market is not kept, and it
                // gets focus for new input. The layout and form are then resynchronised for the
                // new market.
                this.txtStockCd.Text = "";
                this.txtStockCd.Focus();
                this.RstPnlByTradeType();//可查询界面布局

                this.SynchroForm();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 下单界面的股票代码改变时
        /// </summary>
        private void txtStockCd_UserControlValueChanged(object sender, StockInfo stock)
        {
            try
            {
                // Ignored while the form is being filled in code, so the box's own change event
                // does not re-enter synchronisation.
                if (isChanging) return;

                // For stock trading, a stock from a different market than the code box's current
                // TradeType is treated as no stock. That clears the name label and StockInfo in
                // the last branch.
                if (TradeType == TradeKind.StockOut && stock != null && stock.TradeType != txtStockCd.TradeType)
                {
                    stock = null;
                }

                // A full resync runs only when the stock object differs from the current
                // StockInfo. When it is the same object, only the name is refreshed.
                if (stock != null && stock != StockInfo)
                {
                    lblStockNm.Text = stock.name;

                    ZDTxtOrderPrice.StockInfo = StockInfo;
                    ZDTxtOrderQuantity.StockInfo = StockInfo;

                    this.SynchroDataByCode(stock);
                }
                else if (stock != null)
                {
                    lblStockNm.Text = stock.name;
                }
                else
                {
                    // With no usable stock, the name is cleared and StockInfo is reset to null.
                    lblStockNm.Text = string.Empty;
                    StockInfo = null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买入控件
        /// </summary>
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            // Logs the operation first, so a failure inside DoOrderBuy still leaves a record.
            GlobalFunctions.logOperation("经典下单买入操作");
            DoOrderBuy();
        }

        /// <summary>
        /// 卖出
        /// </summary>
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("经典下单卖出操作");
            DoOrderSale();
        }

        /// <summary>
        /// Any stock outside the MarketType_StockHK market, and the case of no stock selected, goes
        /// to DoOrderShortSellAM.
        /// </summary>
        private void zdButton_shortSell_Click(object sender, EventArgs e)
        {
            // Hong Kong stocks use the shared HK short-sell flow. Both the short-sell and the
            // close-short buttons call that same call. This handler reads StockInfo.MarketType
            // only when a stock is selected.
            if (StockInfo != null && StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                GlobalFunctions.DoOrderShortSellHK(StockInfo);
                return;
            }
            DoOrderShortSellAM();
        }

        /// <summary>
        /// Mirrors the short-sell handler. Non-StockHK stocks, or no stock, go to
        /// DoOrderClearShortSellAM.
        /// </summary>
        private void zdButton_clearShortSell_Click(object sender, EventArgs e)
        {
            if (StockInfo != null && StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                GlobalFunctions.DoOrderShortSellHK(StockInfo);
                return;
            }
            DoOrderClearShortSellAM();
        }
        /// <summary>
        /// 一键清仓
        /// </summary>
        private void zdButton_clear_Click(object sender, EventArgs e)
        {
            try
            {
                // The position is found by the current stock's code. A missing position, or one
                // with both buy and sell totals at zero, shows a message and places no order.
                ChiCangInfo cangInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == this.StockInfo.code);
                if (cangInfo == null || (cangInfo.totalHoldBuyNumber.Int() == 0 && cangInfo.totalHoldSaleNumber.Int() == 0))
                {
                    BaseLib.ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100070"); //"没有持仓可以清仓！"
                    return;
                }
                // The close quantity uses the larger side. For example, 5 long and 3 short gives
                // 5.
                int holdVol = Math.Max(cangInfo.totalHoldBuyNumber.Int(), cangInfo.totalHoldSaleNumber.Int());
                //要清仓单与持仓量不符是，弹出此提示，肯定交易，下单为出现仓位量
                if (holdVol < this.ZDTxtOrderQuantity.Value) 
                {
                    // With 5 held and 8 entered, the user is asked to confirm. On OK the quantity
                    // becomes 5; on Cancel nothing is sent.
                    bool result = BaseLib.ZDExtensionMethods.ShowMessageBoxOKCancel(
                        string.Format(BaseLib.ZDExtensionMethods.ResourceValue("Msg_Content_100866"), holdVol).Format());
                    if (!result) return;
                    ZDTxtOrderQuantity.EditValue = holdVol;
                }
                // The long side takes priority. With 5 long and 3 short, only a sell for the long
                // side is placed; a buy is placed only when there is no long holding.
                if (GlobalFunctions.PaseInt(cangInfo.totalHoldBuyNumber) > 0)
                {
                    DoOrderSale();
                }
                else if (GlobalFunctions.PaseInt(cangInfo.totalHoldSaleNumber) > 0)
                {
                    DoOrderBuy();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 下单界面多空双击择控件-下单方向
        /// </summary>
        private void txtDirect_MouseDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Cycles the direction: empty becomes buy, buy becomes sell, and sell becomes buy.
                // Any other text is left unchanged.
                if (this.txtDirect.Text == "") this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY) this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE) this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取消直接录入方向
        /// </summary>
        private void txtDirect_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so the direction can change only through the
            // double-click and KeyUp handlers.
            e.Handled = true;
        }

        /// <summary>
        /// 下单界面多空按键控件-下单方向
        /// </summary>
        private void txtDirect_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // Up and Down toggle the direction only when Normal_UpDown_Equal_Tab_Flag is
                    // false. When the flag is set, they leave the direction alone here.
                    if (!GlobalValues.Normal_UpDown_Equal_Tab_Flag)
                    {
                        // The mouse handler is reused with null event arguments; it reads only the
                        // text box, so the arguments are never used.
                        txtDirect_MouseDoubleClick(sender, null);
                    }
                }
                else if (e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.D1)
                {
                    this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else if (e.KeyCode == Keys.NumPad2 || e.KeyCode == Keys.D2)
                {
                    this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                // Every key is marked handled, including keys that did not change the direction.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void txtDirect_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The text colour follows the direction. Text other than buy or sell keeps its
                // previous colour.
                if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.txtDirect.ForeColor = GlobalValues.buyForeColor;
                }
                else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    this.txtDirect.ForeColor = GlobalValues.saleForeColor;
                }
                // The follow price depends on the direction, so it is recomputed on every change.
                this.UpdateFollowPrice();
                // In single-button mode, changing direction re-lays the trade button panel, but
                // only for futures trade kinds.
                if (GlobalValues.isUseSingleTradeBtn)
                {
                    if (TradeType == TradeKind.FutureIn || TradeType == TradeKind.FutureOut)
                    {
                        this.RstPnlTradeBtn();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托价修改发生变化后事件
        /// </summary>
        private void ZDTxtOrderPrice_UserControlValueChanged(object sender, EventArgs e)
        {
            // Buy and close-short show the buy-side price; sell and short-sell show the sell-side
            // price taken from the same price box.
            zdButton_buy.PriceText = zdButton_clearShortSell.PriceText = ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy);
            zdButton_sale.PriceText = zdButton_shortSell.PriceText= ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell);

            this.UpdateMaxOrderQuantity();
            this.UpdateFollowPrice();
        }

        /// <summary>
        /// 设置清仓按钮盈亏显示值
        /// </summary>
        private void SetClearPrice()
        {
            try
            {
                // Hidden clear buttons and non-normal modes skip the update entirely.
                if (!zdButton_clear.Visible) return;

                //非普通模式所有都不刷新
                if (!this.IsNormalMode()) return;

                // The position is looked up by current stock code; with no position the caption
                // becomes "--".
                ChiCangInfo cangInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == this.StockInfo.code);
                if (cangInfo == null)
                {
                    zdButton_clear.PriceText = "--";
                    return;
                }
                // A market order shows the market-order caption instead of a price.
                if (this.cmbOrderType.SelectedValue == OrderType.Market.GetValue())
                {
                    zdButton_clear.PriceText = BaseLib.ZDExtensionMethods.ResourceValue("Common_comboBox_OrderType_TradeFutures_2");
                }
                else if (cmbOrderType.SelectedValue == OrderType.Limit.GetValue())
                {
                    // In customer mode, or with the rival price option, the caption copies the buy
                    // button's price whatever side is held.
                    if (ZDTxtOrderPrice.IsCustomerMode
                        || (ZDTxtOrderPrice.LookUpEdit.SelectedValue == OrderPriceOption.Rival.GetValue()))
                    {
                        zdButton_clear.PriceText = zdButton_buy.PriceText;
                        return;
                    }
                    // Otherwise the caption uses the price of the side that would close the
                    // position: the sell price for a long holding and the buy price for a short
                    // holding. Order types other than market and limit leave the caption
                    // unchanged.
                    if (GlobalFunctions.PaseInt(cangInfo.totalHoldBuyNumber) > 0)
                    {
                        zdButton_clear.PriceText = zdButton_sale.PriceText;
                    }
                    else if (GlobalFunctions.PaseInt(cangInfo.totalHoldSaleNumber) > 0)
                    {
                        zdButton_clear.PriceText = zdButton_buy.PriceText;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托价类型变更
        /// </summary>
        private void cmbOrderTypePrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null DataSource check matters because the stock-type handler unbinds this combo,
            // which can fire this event. The notice and price lock apply only to the second price
            // type under the second stock type.
            if (cmbOrderTypePrice.DataSource != null && cmbOrderTypePrice.SelectedIndex == 1 && cmbStockType.SelectedIndex == 1)
            {
                if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                {
                    // The notice is shown without blocking, on top of other windows, and only
                    // while isStockAMMarketOrderNoticeFlag is true. The form is given a "do not
                    // remind" text.
                    FormMsgWithCheckBox form = new FormMsgWithCheckBox();
                    string msg = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    string remind = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100468");//"不再提示";
                    string title = BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    form.Init(msg, remind, title, false);
                    form.TopMost = true;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowInTaskbar = false;
                    form.Show();
                }

                ZDTxtOrderPrice.Text = "";
                ZDTxtOrderPrice.Enabled = false;
            }
            else
            {
                // In every other combination the price box is re-enabled without restoring any
                // earlier value.
                ZDTxtOrderPrice.Enabled = true;
            }
        }

        /// <summary>
        /// 获取当前股票类型对应的记忆交易类别
        /// </summary>
        public int GetCurStockType()
        {
            // Default is 1. Outer futures give 2, or 9 when IsINE() is true. Inner futures give 4,
            // and Spot gives 7.
            int stockType = 1; //默认股票
            if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.FutureOut) //期货
            {
                stockType = 2;
                if (IsINE())
                {
                    stockType = 9;
                }
            }
            else if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.FutureIn) //国内期权
            {
                stockType = 4;
            }
            else if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.Spot) //兑汇
            {
                stockType = 7;
            }
            else if (TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut) //股票
            {
                // For stock trading, the stock-type index maps 0 to 1, 1 to 5, 2 to 8, 3 to 17 and
                // 4 to 18. Any other index keeps the default 1.
                if (cmbStockType.SelectedIndex == 0) //沪
                {
                    stockType = 1;
                }
                else if (cmbStockType.SelectedIndex == 1) //深
                {
                    stockType = 5;
                }
                else if (cmbStockType.SelectedIndex == 2) //科创
                {
                    stockType = 8;
                }
                else if (cmbStockType.SelectedIndex == 3) //创业
                {
                    stockType = 17;
                }
                else if (cmbStockType.SelectedIndex == 4) //港 因为是自行添加的，暂时没有接口对应的索引
                {
                    stockType = 18;
                }
            }
            return stockType;
        }

        /// <summary>
        /// 订阅数据回调
        /// </summary>
        /// <param name="obj">订阅得到的信息</param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Messages are ignored until the form has loaded, so controls are not updated
                // before they exist.
                if (!isLoaded) return;

                if (obj.InfoType == InfoType.Common_Send_StockInfo)
                {
                    //必须点击下单按钮后才会修改
                    BaseLib.StockInfo stockInfo = GlobalValues.currSelectedStockInfo;
                    if (stockInfo != null)
                    {
                        // needSynStockInfo is false only while StockInfo is assigned, and it is
                        // set back to true right after.
                        this.needSynStockInfo = false;
                        this.StockInfo = stockInfo;
                        this.needSynStockInfo = true;
                    }
                    else
                    {
                        // With no selected stock, the order data is cleared with false, unlike the
                        // Common_ClearStockInfo branch below, which passes true.
                        this.ClearOrderData(false);
                    }
                }
                else if (obj.InfoType == InfoType.Common_ZDSwitchButtonMenu_Click)//同步交易类别
                {
                    // The payload is cast directly to TradeKind, so a message of this type must
                    // carry a TradeKind value.
                    this.TradeType = (TradeKind)obj.Info;
                }
                else if (obj.InfoType == InfoType.Common_ZDSwitchTitleMenu_Click)
                {
                    // A null payload clears the order data; otherwise it is the new trade kind.
                    if (obj.Info == null)//清空交易界面股票数据
                    {
                        ClearOrderData(false);
                    }
                    else
                    {
                        this.TradeType = (TradeKind)obj.Info;
                    }
                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    this.DoChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)//条件单，标的物涨跌幅跟价
                {
                    MarketInfo info = obj.Info as MarketInfo;
                    // Market updates for other codes are ignored; only the current stock's price
                    // drives the follow update.
                    if (StockInfo != null && info.code == StockInfo.code)
                    {
                        UpdateMarketPrice(StockInfo, info);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)//条件单通知下单界面加减价
                {
                    KeyEventArgs k = obj.Info as KeyEventArgs;
                    // The forwarded key runs through the form's own KeyUp handler, so it behaves
                    // as if pressed on this form.
                    this.FormTradeClassic_KeyUp(this, k);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo) //通知交易界面最愿意交易股票数据被清除
                {
                    // Only a null payload triggers the clear, which resets both the local and
                    // global selected stock before clearing the data.
                    if (obj.Info == null)
                    {
                        this.StockInfo = null;
                        GlobalValues.currSelectedStockInfo = null;

                        this.ClearOrderData(true);//交易界面股票数据清除
                    }
                }
                else if (obj.InfoType == InfoType.TRADE_UPDATE_MAX_ORDER_QUANTITY)
                {
                    this.UpdateMaxOrderQuantity();
                }
                else if (obj.InfoType == InfoType.Common_Send_FillOrderInfo)
                {
                    FillOrderInfo info = (FillOrderInfo)obj.Info;
                    // StockInfo is assigned before FillOrderInfo runs, so the fill works against
                    // the stock it came with.
                    this.StockInfo = info.stockInfo;
                    FillOrderInfo(info);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    // The checks run in order: outer futures, then inner futures, then stock. Any
                    // other StockType becomes Spot before the form is adjusted to the type.
                    StockType type = (StockType)obj.Info;
                    if (BusinessFunction.IsFutures(type))
                    {
                        TradeType = TradeKind.FutureOut;
                    }
                    else if (BusinessFunction.IsFuturesCN(type))
                    {
                        TradeType = TradeKind.FutureIn;
                    }
                    else if (BusinessFunction.IsStock(type))
                    {
                        TradeType = TradeKind.StockOut;
                    }
                    else
                    {
                        TradeType = TradeKind.Spot;
                    }
                    SetFormByStockType(type);
                }
                else if (obj.InfoType == InfoType.Common_Send_ViewTenMarket)
                {
                    // Commas are removed from the quantity text before it is passed on. A null
                    // result leaves the form unchanged.
                    FillOrderInfo fillOrderInfo = logic.GetFillOrderInfoByFiveTen(obj.Info.ToString(), ZDTxtOrderQuantity.Text.Replace(",", ""));
                    if (fillOrderInfo == null) return;
                    FillOrderInfo(fillOrderInfo);
                }

                else if (obj.InfoType == 1145)//改变下单模式
                {
                    this.checkBox_quick_order_futures.Checked = GlobalValues.IsOpenQuickOrder;
                    logic.SetSimplyModeStatus(radioGroup_OrderMode);
                    this.RstPnlTradeBtn();
                }
                else if (obj.InfoType == InfoType.Common_ZDSwitchMenu_Click)
                {
                    MenuOption typeSelectIndex = (MenuOption)obj.Info;

                    // The menu option is converted to a trade kind by
                    // logic.GetTradeTypeByMenuOption.
                    TradeType = logic.GetTradeTypeByMenuOption(typeSelectIndex);
                }
                else if (obj.InfoType == InfoType.TRADE_UPDATE_DEFAULT_PARAM)
                {
                    // The quick-order rate is reloaded for the current trade kind, but the default
                    // order type is re-applied only for outer futures.
                    textBox_quickorder_rate.Text = logic.GetQuickRateByTradeType(TradeType);
                    if (TradeType == TradeKind.FutureOut)
                    {
                        cmbOrderType.SelectedValue = logic.GetDefaultOrderTypeByTradeType(TradeType);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 快速下单比例发生变化
        /// </summary>
        private void textBox_quickorder_rate_UserControlValueChanged(object sender, EventArgs e)
        {
            // Every edit is saved at once under the current trade kind, so switching trade kinds
            // later reloads that kind's own rate.
            logic.SaveQuickRateByTradeType(TradeType, textBox_quickorder_rate.Text);
        }
    }
}
