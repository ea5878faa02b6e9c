/*
 * Handles the stop-loss/take-profit inputs, position labels, grid cell colours, the lock toggle
 * and layout persistence for the click-to-order form. Ticking the stop-loss box enables and shows
 * the stop panel. The stop-type combo then picks which of two input panels is visible, and
 * stopLessSet validates whatever that visible panel holds before an order is allowed. Hold-list
 * events and label text changes keep the per-side position labels in step with current holdings.
 * The GetColor overloads pick grid back colours from row position or price region. The
 * content-info methods save the selected contract to XML and restore it from XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using TelnoRio.Common;
using BaseLib.ZDMenuTrip;
using BaseLib.TelnoRio.Forms;
using DevExpress.XtraLayout.Utils;
using BaseLib.Bean;
using System.Drawing.Drawing2D;

namespace VelnoVik
{
    /// <summary>
    /// 一键下单窗体
    /// </summary>
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface
    {
        #region 右键菜单
        /// <summary>
        /// Builds a new context menu, attaches it to the order grid and fills it with the four
        /// existing cancel/close menu items; any failure is only logged.
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                this.MarketPopMenu = new ZDContextMenuStrip();
                this.dataGridView_Order.ContextMenuStrip = this.MarketPopMenu;
                // 
                // MarketPopMenu
                // 
                this.MarketPopMenu.Items.AddRange(new ToolStripItem[] {
                    this.toolStripMenuItem_CancelBuy,this.toolStripMenuItem_CancelAll,
                    this.toolStripMenuItem_PingCangAll,this.toolStripMenuItem_CancelSale  
               });
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 44);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Inputs are usable only when the box is both checked-and-usable and visible. A hidden
        /// checkbox therefore disables the stop panel even if it is checked.
        /// </summary>
        private void checkBox_stopLoss_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool needSetStopLoss = this.checkBox_stopLoss.CheckedCanUse && checkBox_stopLoss.Visible;
                if (needSetStopLoss)
                {
                    this.comboBox_Stoplosstype_dragOrder.ReadOnly = false;
                    this.textBox_stopLossPrice.Enabled = true;
                    this.textBox_stopProfitPrice.Enabled = true;
                    txt_ZhiSunPrice.Enabled = true;
                }
                else
                {
                    this.comboBox_Stoplosstype_dragOrder.ReadOnly = true;
                    this.textBox_stopLossPrice.Enabled = false;
                    this.textBox_stopProfitPrice.Enabled = false;
                    txt_ZhiSunPrice.Enabled = false;

                    // Clearing the three price boxes when disabling means the hidden panel never
                    // carries old prices when stop-loss is switched back on.
                    this.textBox_stopLossPrice.Text = "";
                    this.textBox_stopProfitPrice.Text = "";
                    txt_ZhiSunPrice.Text = "";
                }
                // Changing this visibility also drives panel2 through
                // panel_stopLoss_VisibleChanged, so the two panels always show and hide together.
                this.panel_stopLoss.Visible = needSetStopLoss;

                // The order-type and validity combos follow the checkbox's visibility, not its
                // checked state.
                cmb_order_type.Visible = cmbValidDate.Visible = checkBox_stopLoss.Visible;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 
        /// <summary>
        /// Keeps panel2 in step with the stop-loss panel whenever that panel's visibility changes.
        /// </summary>
        private void panel_stopLoss_VisibleChanged(object sender, EventArgs e)
        {
            this.panel2.Visible = this.panel_stopLoss.Visible;
        }

        /// <summary>
        /// Switches between the two stop input modes and clears the inputs of the mode being
        /// hidden, so only the visible mode's boxes keep text. Only that text is what stopLessSet
        /// later reads for the chosen type.
        /// </summary>
        private void comboBox_Stoplosstype_dragOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("点价下单窗体选择止损类型操作");
                // Value "1" shows the stop-loss/take-profit price pair (panel_yingSun). Any other
                // value shows the single trigger-price box (panel_ZuiJia).
                if (comboBox_Stoplosstype_dragOrder.SelectedValue == "1")
                {//选择是为止损止盈
                    txt_ZhiSunPrice.Text = "";
                    panel_yingSun.Visible = true;
                    panel_ZuiJia.Visible = false;
                }
                else
                {
                    textBox_stopLossPrice.Text = "";
                    textBox_stopProfitPrice.Text = "";
                    panel_yingSun.Visible = false;
                    panel_ZuiJia.Visible = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 止损设置
        /// </summary>
        /// <param name="buySale">买卖方向</param>
        private bool stopLessSet(BaseLib.BuySellDirection buySale)
        {
            try
            {
                // The method returns true to let the order proceed and false to block it. Every
                // rejection path shows a message first, and most also move focus to the offending
                // box.
                bool isUsed = true;
                // Validation only applies when stop-loss is ticked and the contract is in the
                // FuturesOut market. In every other case the order passes unchecked.
                if (!checkBox_stopLoss.Checked || stock.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    return isUsed;
                }
                if ((comboBox_Stoplosstype_dragOrder.SelectedItem as ComboboxInfo).value == "1")
                {//止盈止损方式为触发价
                    // In trigger-price mode, leaving both loss and profit boxes empty means no
                    // stop is wanted, so the order passes.
                    if (GlobalFunctions.isNull(this.textBox_stopLossPrice.Text.Trim()) == true && GlobalFunctions.isNull(this.textBox_stopProfitPrice.Text.Trim()) == true)
                    {
                        return isUsed;
                    }
                    // Contracts on the LME exchange are refused a stop in both modes.
                    if (stock.jiaoyisuo == "LME")
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                        return false;
                    }
                    // The message shown says the contract does not support market orders. HKEX
                    // contracts bypass this support check.
                    if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, "2", "1") && stock.jiaoyisuo != "HKEX")
                    {
                        MessageBox.Show("合约" + stock.name + "不支持市价单，不能设置止损止盈！");
                        this.textBox_stopLossPrice.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.isNull(this.textBox_stopLossPrice.Text.Trim()) && !GlobalFunctions.IsNumber(this.textBox_stopLossPrice.Text.Trim()))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100219"));

                        this.textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // This is the last trigger-price check. When it passes, the method returns
                    // true without comparing the prices to the market.
                    if (!GlobalFunctions.isNull(this.textBox_stopProfitPrice.Text.Trim()) && !GlobalFunctions.IsNumber(this.textBox_stopProfitPrice.Text.Trim()))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100220"));

                        this.textBox_stopProfitPrice.Focus();
                        return false;
                    }
                    else
                    {
                        return isUsed;
                    }
                }
                else
                {//止盈止损方式为挂单
                    if (stock.jiaoyisuo == "LME")
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                        return false;
                    }
                    if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, "2", "1") && stock.jiaoyisuo != "HKEX")
                    {
                        MessageBox.Show("合约" + stock.name + "不支持市价单，不能设置止损止盈！");
                        this.textBox_stopLossPrice.Focus();
                        return false;
                    }

                    // In resting-order mode the trigger price is mandatory. It must parse as a
                    // number and sit on the contract's price grid.
                    if (GlobalFunctions.isNull(txt_ZhiSunPrice.Text))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100353"));
                        this.txt_ZhiSunPrice.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.IsDouble(this.txt_ZhiSunPrice.Text))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                        this.txt_ZhiSunPrice.Focus();
                        return false;
                    }
                    // The trigger must be an exact multiple of the minimum tick looked up for that
                    // price. For example, with a tick of 0.25, 1234.50 % 0.25 = 0 passes, while
                    // 1234.30 % 0.25 = 0.05 is rejected.
                    if (GlobalFunctions.PaseDecimal(this.txt_ZhiSunPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(this.txt_ZhiSunPrice.Text, stock, true)) != 0)
                    {
                        GlobalFunctions.logOperation(string.Format("止损触发价必须是该合约价格最小变动数的整数倍.止损触发价={0};最小跳点={1}", txt_ZhiSunPrice.Text, GlobalFunctions.getMinPriceChange(this.txt_ZhiSunPrice.Text, stock, true)));
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                        this.txt_ZhiSunPrice.Focus();
                        return false;
                    }


                    string priceDesc = "";
                    decimal price = 0;
                    decimal buyPrice = 0, salePrice = 0, latestPrice = 0, preSettlePrice = 0;

                    // Each TryParse leaves its variable at 0 when the market field cannot be
                    // parsed. A 0 here then feeds the fallback to the previous settlement price
                    // below.
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stock.lastBuyPrice), out buyPrice);
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stock.lastSalePrice), out salePrice);
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stock.lastPrice), out latestPrice);
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stock.oldTradePrice), out preSettlePrice);


                    price = latestPrice;//默认先使用最新价来做比较
                    priceDesc = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");

                    string triggerMethod = "1";
                    // Buy orders are compared with the last buy price and sell orders with the
                    // last sale price. priceDesc carries the matching caption into the messages
                    // that follow.
                    if (buySale == BuySellDirection.Buy)
                    {
                        triggerMethod = "2";
                    }
                    else
                    {
                        triggerMethod = "3";
                    }

                    if (triggerMethod == "2")
                    {
                        price = buyPrice;//则使用买价来作比较
                        priceDesc = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                    }
                    else if (triggerMethod == "3")
                    {
                        price = salePrice;//则使用卖价来做比较
                        priceDesc = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                    }


                    // When the directional price is missing (0), the previous settlement price
                    // becomes the reference. For example, a buy with last buy price 0 and
                    // settlement 100 compares against 100.
                    if (price == 0)//如果该价格为0
                    {
                        price = preSettlePrice;//则使用昨结算价来做比较
                        priceDesc = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                    }


                    // With no usable reference price at all, the trigger cannot be checked, so the
                    // order is blocked and the message names the price that was missing.
                    if (price == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100072", priceDesc));
                        return false;
                    }



                    if (!GlobalFunctions.isNull(this.txt_ZhiSunPrice.Text))
                    {
                        // A trigger at or above ten times the reference asks for confirmation. For
                        // example, reference 50 and trigger 500 prompts; OK continues and Cancel
                        // blocks the order.
                        if (Math.Abs(GlobalFunctions.PaseDecimal(this.txt_ZhiSunPrice.Text)) >= Math.Abs(price) * 10)
                        {
                            var msg = GlobalFunctions.getTxtByKey("Msg_Content_100079", priceDesc);
                            var title = GlobalFunctions.getTxtByKey("Msg_Title_200010");

                            var dlgResult = MessageBox.Show(msg, title, MessageBoxButtons.OKCancel);
                            if (dlgResult == DialogResult.Cancel)
                            {
                                this.txt_ZhiSunPrice.Focus();
                                return false;
                            }
                        }

                        decimal tempTriggerPrice = 0;
                        decimal.TryParse(this.txt_ZhiSunPrice.Text, out tempTriggerPrice);
                        // A buy needs its trigger strictly below the reference and a sell strictly
                        // above it. With reference 100, a buy trigger of 99 passes while 100
                        // fails, and a sell trigger of 101 passes while 100 fails.
                        if (buySale == BuySellDirection.Buy)
                        {//买入单
                            if (price <= tempTriggerPrice)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100064", tempTriggerPrice.ToString(), priceDesc, price.ToString()));
                                this.txt_ZhiSunPrice.Focus();
                                return false;
                            }

                        }
                        else
                        {//卖出单
                            if (price >= tempTriggerPrice)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100066", tempTriggerPrice.ToString(), priceDesc, price.ToString()));

                                this.txt_ZhiSunPrice.Focus();
                                return false;
                            }
                        }
                    }

                }

                return isUsed;
            }
            catch (Exception ex)
            {
                // Any exception during validation blocks the order rather than letting it through.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        #endregion

        #region 新增FormInterface接口的实施方法增加showFailMsg和showOkMsg方法实现
        /// <summary>
        /// 输出终端（界面）消息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsgInner(string msg)
        { }
        /// <summary>
        /// 输出终端（界面）消息
        /// </summary>
        /// <param name="msg"></param>
        public void showOkMsgInner(string msg)
        {

        }

        #endregion

        protected override void OnShown(EventArgs e)
        {
            try
            {
                // Replays the stop-type handler once the form is shown, so the visible input panel
                // matches the combo's initial selection.
                comboBox_Stoplosstype_dragOrder_SelectedIndexChanged(comboBox_Stoplosstype_dragOrder, new EventArgs());
                // The cancel panel height is fixed at 28 units and scaled for the screen DPI.
                panel_cancel.Height = BaseLib.ZDExtensionMethods.ToDpiSize(28);
                base.OnShown(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 是否持仓包含某方向的挂单或止盈止损的挂单
        /// </summary>
        /// <param name="buySale"></param>
        private bool HoldGuaDan(string buySale)
        {
            // Answers whether any resting order exists for this contract in the given direction.
            // The list searched depends on where the contract trades.
            try
            {
                BindingList<GuaDanInfo> guaDanDataList;
                // Each market type reads its own resting-order list. FuturesOut is further split
                // by whether the trade type is FuturesCNOut. Unlisted market types fall back to
                // the TradeDataManager list for the stock's TradeType.
                if (this.stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    guaDanDataList = GlobalValues.GuaDanDataListStockCN;
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    guaDanDataList = TradeDataManager.StockHKEX.GuaDanDataList;
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    guaDanDataList = TradeDataManager.StockNASD.GuaDanDataList;
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (stock.TradeType == TradeType.FuturesCNOut)
                    {
                        guaDanDataList = GlobalValues.GuaDanDataListIne;
                    }
                    else
                    {
                        guaDanDataList = GlobalValues.GuaDanDataList;
                    }
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    guaDanDataList = GlobalValues.GuaDanDataListFuturesCN;
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    guaDanDataList = TradeDataManager.StockKRX.GuaDanDataList;
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    guaDanDataList = TradeDataManager.StockSGXQ.GuaDanDataList;
                }
                else
                {
                    guaDanDataList = BaseLib.TradeDataManager.Instance[this.stock.TradeType].GuaDanDataList;
                }
                // Matches on the direction string and on the contract code. Any single match makes
                // the result true.
                int count = guaDanDataList.Count(x => x.buySale == buySale && x.code == this.stock.code);
                return count > 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // An exception is reported as no resting order.
                return false;
            }
        }

        private void checkbox_multi_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Float-type forms ignore the multi checkbox. Other form types raise DummyDoc
                // event 9001 with this form as sender.
                if (formType == ClickOrderFormType.Float)
                {
                    return;
                }
                DummyDoc.TriggerEvent(this, 9001, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_holdStockFutures_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // One handler serves both the buy and the sell position labels. The sender decides
                // which side's four detail labels are shown. Any other sender changes nothing.
                SimpleLabelItem item = (sender as SimpleLabelItem);
                // A side counts as held when its label text is non-empty and differs from the
                // localised no-position text.
                bool isHold = !item.Text.IsNull() && item.Text != GlobalFunctions.getTxtByKey("Common_Noposition");
                if (item == lbl_hold_buy)
                {
                    if (isHold)
                    {
                        lbl_holdPrice.Visibility = LayoutVisibility.Always;
                        lbl_advPrice_buy.Visibility = LayoutVisibility.Always;
                        lbl_updown.Visibility = LayoutVisibility.Always;
                        lbl_FuYing_buy.Visibility = LayoutVisibility.Always;
                    }
                    else
                    {
                        lbl_holdPrice.Visibility = LayoutVisibility.Never;
                        lbl_advPrice_buy.Visibility = LayoutVisibility.Never;
                        lbl_updown.Visibility = LayoutVisibility.Never;
                        lbl_FuYing_buy.Visibility = LayoutVisibility.Never;
                    }
                }
                else if (item == lbl_hold_sale)
                {
                    if (isHold)
                    {
                        lbl_holdPrice_sale.Visibility = LayoutVisibility.Always;
                        lbl_advPrice_sale.Visibility = LayoutVisibility.Always;
                        lbl_updown_sale.Visibility = LayoutVisibility.Always;
                        lbl_FuYing_sale.Visibility = LayoutVisibility.Always;
                    }
                    else
                    {
                        lbl_holdPrice_sale.Visibility = LayoutVisibility.Never;
                        lbl_advPrice_sale.Visibility = LayoutVisibility.Never;
                        lbl_updown_sale.Visibility = LayoutVisibility.Never;
                        lbl_FuYing_sale.Visibility = LayoutVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the quantity caption. English uses a "B " or "S " prefix and drops the unit, so
        /// buying 5 gives "B 5". Other languages use the buy/sell constant followed by the number
        /// and the stock's unit. A direction that is neither Buy nor Sell gives the number and unit
        /// with no prefix.
        /// </summary>
        private string GetFormatedQuantity(BuySellDirection direct, string number)
        {
            string tradeBuySale = "";
            string unit = GlobalFunctions.getUnitNameByStockInfo(this.stock);
            if (direct == BuySellDirection.Buy)
            {
                if (GlobalValues.Language == CultureLanguage.English)
                {
                    tradeBuySale = "B ";
                    unit = "";
                }
                else
                {
                    tradeBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                }
            }
            else if (direct == BuySellDirection.Sell)
            {
                if (GlobalValues.Language == CultureLanguage.English)
                {
                    tradeBuySale = "S ";
                    unit = "";
                }
                else
                {
                    tradeBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                }
            }

            return tradeBuySale + number + unit;
        }

        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                // When the form belongs to a BaseForm, that form's handler supplies the selected
                // stock. Otherwise the global selection is used. Either way the stock is forwarded
                // as a market-list stock message.
                StockInfo stockInfo = null;
                if (this.BaseForm == null)
                {
                    stockInfo = GlobalValues.currSelectedStockInfo;
                }
                else
                {
                    stockInfo = this.BaseForm.handler.CurrSelectedStockInfo;
                }
                SendInfoToFrom(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = stockInfo });
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        private void GlobalEvents_OnHoldListReceived(object sender, TradeType tradeType)
        {
            try
            {
                // Hold-list updates are ignored until a contract is loaded, and also when the
                // update's trade type does not contain this contract's trade type.
                if (stock == null)
                {
                    return;
                }
                if (tradeType.Contains(stock.TradeType) == false)
                {
                    return;
                }
                // Both hold prices are reset before recomputing, so values from an earlier list do
                // not survive when no branch below matches.
                holdBuyPrice = default(decimal);
                holdSalePrice = default(decimal);
                // The branches are checked in this order: stocks, then FuturesCNOut, then Futures,
                // then domestic futures by market type. Stocks and Futures pass only the first
                // matching holding. The FuturesCNOut and domestic-futures branches pass every
                // holding for the code, since there may be several.
                if (TradeType.Stock.Contains(stock.TradeType))
                {
                    var instock = TradeDataManager.Instance[stock.jiaoyisuo].ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    SetHoldPrice(instock);
                }
                else if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    List<HoldInfoInner> chiCangList = GlobalValues.ChiCangDataListIne.Where(p => p.code == stock.code).ToList();
                    SetHoldPrice(chiCangList);
                }
                else if (stock.TradeType == TradeType.Futures)
                {
                    var instock = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == stock.code);
                    SetHoldPrice(instock);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    List<HoldInfoInner> chiCangList = GlobalValues.ChiCangDataCNList.Where(p => p.code == stock.code).ToList();
                    SetHoldPrice(chiCangList);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_FuYing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SimpleLabelItem item = sender as SimpleLabelItem;
                // The caption colour is recomputed from the label's own text each time that text
                // changes.
                item.AppearanceItemCaption.ForeColor = BaseLib.GlobalFunctions.GetColor(item.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public override bool IsLocked
        {
            get
            {
                return isLocked;
            }
            set
            {
                // Setting the same value again returns early and leaves the button image
                // untouched.
                if (isLocked == value)
                {
                    return;
                }
                isLocked = value;

                // The close button's image shows the lock state: a locked icon when locked and an
                // unlocked icon otherwise.
                if (isLocked)
                {
                    button_close.Image = BaseLib.Properties.GlobalResources.locking;
                }
                else
                {
                    button_close.Image = BaseLib.Properties.GlobalResources.unlock;
                }
            }
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the close button toggles the lock through the IsLocked setter, so the
                // button image updates with it.
                IsLocked = !isLocked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizing is skipped before the form is created and when the label is already
                // centre-aligned.
                if (!Created)
                {
                    return;
                }
                if (lbl_Code.TextAlign == ContentAlignment.MiddleCenter)
                {
                    return;
                }
                // The label width is the name width plus half the space left over after the name
                // and panel14, within the span up to the close box. For example, a span of 300,
                // name 100 and panel 40 give (300-100-40)/2 = 80, so the width is 180. A name too
                // long for this (for example 280) makes the result negative, and the width falls
                // back to 300-40 = 260.
                int currWidth = this.closeBox.Left - lbl_Code.Left;
                int nameWidth = GlobalFunctions.GetFontWidth(lbl_Code.Text, lbl_Code.Font);
                int computeWidth = (currWidth - nameWidth - panel14.Width) / 2;
                lbl_Code.Width = (computeWidth > 0 ? (computeWidth + nameWidth) : (currWidth - panel14.Width));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmbValidDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Normal form types save the chosen validity as the default in the user's
                // system settings, under SystemParams.
                if (this.formType != ClickOrderFormType.Normal)
                {
                    return;
                }
                GlobalFunctions.updateDictionaryValue("SystemParams", "FormDragOrder_DefaultValidDate", cmbValidDate.SelectedValue, GlobalValues.SelfSystemSetConfig, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Colours a row by its index relative to the current price row. On the buy side, rows
        /// after the price row get firstColor and the rest get the trade grid colour. On the sell
        /// side, rows before it get endColor, rows after it get the buy-region colour and the price
        /// row itself gets the grid background. Any other direction also gets the grid background.
        /// </summary>
        private Color GetColor(BaseLib.BuySellDirection direct, int currentIndex, int currPriceIndex)
        {
            if (direct == BuySellDirection.Buy)//买价
            {
                if (currentIndex > currPriceIndex)
                {//最低价以下不可买入                   
                    return firstColor; ;
                }
                else
                {

                    return GlobalValues.SystemColorConfig.TradeGridBackColor;
                }
            }
            else if (direct == BuySellDirection.Sell)//卖价
            {
                if (currentIndex < currPriceIndex)
                {//最高价以上不可买入
                    return endColor;
                }
                else
                {
                    if (currentIndex > currPriceIndex)
                    {
                        return buyRegionBackColor;
                    }
                    else
                    {
                        return dataGridView_Order.BackgroundColor;

                    }
                }
            }
            return dataGridView_Order.BackgroundColor;
        }

        /// <summary>
        /// Only the sign of region matters: positive gives the sale colour, negative gives the buy
        /// colour and zero gives the neutral region colour.
        /// </summary>
        private Color GetColor(int region, Color buyColor, Color saleColor)
        {
            if (region > 0)
            {
                return saleColor;
            }
            if (region < 0)
            {
                return buyColor;
            }
            return otherRegionBackColor;
        }

        /// <summary>
        /// Region 0 is always neutral. A buy column with a negative region gets firstColor, and a
        /// sell column with a positive region gets endColor. Otherwise the row's Normal or Stop
        /// range type picks the regular or stop shade. Any other range type, and any exception,
        /// falls through to the neutral colour.
        /// </summary>
        private Color GetColor(int region, DragOrderInfo info, BuySellDirection columnType)
        {
            try
            {
                //触发价修改颜色
                if (region == 0)
                {
                    return otherRegionBackColor;
                }
                else if (columnType == BuySellDirection.Buy)//买按钮
                {
                    if (region < 0)
                    {
                        return firstColor;
                    }
                    if (info.BuyRangeType == ClickOrderRangeType.Noraml)
                    {
                        return saleRegionBackColor;
                    }
                    else if (info.BuyRangeType == ClickOrderRangeType.Stop)
                    {
                        return saleStopRangeBckColor;
                    }
                }
                else if (columnType == BuySellDirection.Sell)//卖按钮   
                {
                    if (region > 0)
                    {
                        return endColor;
                    }

                    if (info.SaleRangeType == ClickOrderRangeType.Noraml)
                    {
                        return buyRegionBackColor;
                    }
                    else if (info.SaleRangeType == ClickOrderRangeType.Stop)
                    {
                        return buyStopRangeBckColor;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return otherRegionBackColor;

        }
        /// <summary>
        /// 浮动
        /// </summary>
        /// <param name="isFloat"></param>
        public override void Float(bool isFloat)
        {
            // A floating form hides the add-form button, and a docked form shows it.
            btn_addForm.Visible = !isFloat;
        }

        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {

                // With no stock loaded both values are null, and SetElementValue then removes the
                // elements, so a later restore finds no Code and stops.
                contentNode.SetElementValue("Code", stock?.code);
                contentNode.SetElementValue("TradeType", stock?.TradeType.ToString());
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                // Nothing is restored when no code was saved. A missing or unknown TradeType value
                // makes Enum.Parse throw, and the exception is only logged.
                string code = node.GetValue("Code");

                if (code.IsNull())
                {
                    return;
                }
                TradeType tradeType = (TradeType)System.Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));

                StockInfo info = GlobalFunctions.GetStockInfo(code, tradeType);
                // The lock is cleared around the send and then put back, so the form ends with the
                // same lock state it had before the restore.
                bool oldLock = IsLocked;
                IsLocked = false;
                SendInfoToFrom(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = info });
                IsLocked = oldLock;
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
