/*
 * Validates and sends manual futures orders from the scalper window, and arms its conditional
 * automatic orders. A sell click runs checkData first and calls do_xiadan only when that passes.
 * do_xiadan builds a WeiTuoInfo from the entry boxes and attaches the stop-loss and take-profit
 * settings unless they are marked invalid. It then records the order in the shared order lists and
 * the local-number dictionary and raises it through InfoHandler. The start button reads each
 * side's condition entries into a ConditionReqInfo through AutoOrderInfo, resets the last seen
 * market prices, sets the trigger flags and disables the entry panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    /// <summary>
    /// The scalper window's manual order (buy, sell, clear, close) and the start of its automatic
    /// conditional orders, as its designer and the other pieces call them.
    /// </summary>
    public partial class FormChaoDan : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// The code behind a combo's selected entry: the entry's value where the list holds
        /// ComboboxInfo, else its 1-based position.
        /// </summary>
        private static string ComboValue(ComboBox combo)
        {
            // The as cast gives null when the list holds plain strings or nothing is selected. The
            // fallback then turns the position into a code: SelectedIndex 1 gives "2", and an
            // unselected combo (-1) gives "0".
            ComboboxInfo info = combo.SelectedItem as ComboboxInfo;
            return info != null ? info.value : (combo.SelectedIndex + 1).ToString();
        }

        /// <summary>
        /// 手动下单数据检查: a quantity, for a limit order (index 0) a price and whole over-price
        /// ticks, for a market order a contract that takes one; stop prices and whole tick offsets
        /// unless the stop settings are marked invalid.
        /// </summary>
        private bool checkData(string buySale)
        {
            // Without a selected contract nothing can be ordered, so this returns false without
            // showing any message.
            if (stockInfo == null)
            {
                return false;
            }
            if (GlobalFunctions.isNull(textBox_orderNumber.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100230"));
                textBox_orderNumber.Focus();
                return false;
            }
            // The quantity must be a number above zero. For example, "0" passes the empty check
            // above but fails here, and focus returns to the quantity box.
            if (!GlobalFunctions.IsNumber(textBox_orderNumber.Text) || GlobalFunctions.PaseInt(textBox_orderNumber.Text) <= 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100231"));
                textBox_orderNumber.Focus();
                return false;
            }
            // Index 0 of the order-type combo is the limit order and is the only one that needs a
            // typed price. Any other index skips the price checks and is tested against what the
            // contract supports.
            if (comboBox_OrderType_TradeFutures_manualOrder.SelectedIndex == 0)
            {
                if (GlobalFunctions.isNull(textBox_orderPrice.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100226"));
                    textBox_orderPrice.Focus();
                    return false;
                }
                if (!GlobalFunctions.IsDecimal(textBox_orderPrice.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100227"));
                    textBox_orderPrice.Focus();
                    return false;
                }
                // The over-price ticks are checked only when the box is ticked and holds text. A
                // ticked box left empty passes here.
                if (checkBox_beyond.Checked && !GlobalFunctions.isNull(textBox_beyond.Text) && !GlobalFunctions.IsInteger(textBox_beyond.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100098"));
                    textBox_beyond.Focus();
                    return false;
                }
            }
            else
            {
                // The trading contract's exchange and commodity codes are what
                // checkIsSupportOrderType tests. An exchange of "LME" is refused before that test
                // is made.
                UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                if (stockInfo.jiaoyisuo == "LME" || !GlobalFunctions.checkIsSupportOrderType(useContract.FExchangeNo, useContract.FCommodityNo, "2", "1"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100229"));
                    comboBox_OrderType_TradeFutures_manualOrder.Focus();
                    return false;
                }
            }
            // When the stop settings are marked invalid, none of the four stop boxes is checked.
            // do_xiadan also leaves them out of the order in that case.
            if (checkBox_unvalid.Checked)
            {
                return true;
            }
            // Each stop box is optional and checked only when filled, so any of the four may stay
            // empty and validation still succeeds.
            if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && !GlobalFunctions.IsNumber(textBox_stopLossPrice.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100219"));
                textBox_stopLossPrice.Focus();
                return false;
            }
            if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && !GlobalFunctions.IsNumber(textBox_stopProfitPrice.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100220"));
                textBox_stopProfitPrice.Focus();
                return false;
            }
            if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && !GlobalFunctions.IsInteger(textBox_stopLossDot.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100098"));
                textBox_stopLossDot.Focus();
                return false;
            }
            if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && !GlobalFunctions.IsInteger(textBox_stopProfitDot.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100221"));
                textBox_stopProfitDot.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 手动下单: the order goes out as do_auto_order sends one (1138), with the window's
        /// quantity and, for a limit order, its price moved by the over-price ticks toward the
        /// market's far side (up to buy, down to sell); the stop settings go with it.
        /// </summary>
        private void do_xiadan(string buySale)
        {
            // The frozen-user check comes before anything is built, so a refused click takes no
            // local number and changes no list.
            if (GlobalValues.isUserFrozenFlagFutures)
            {
                MessageBox.Show("该用户当前不能交易");
                return;
            }
            // The decimal count comes from the contract at its current price. It formats every
            // money field below, so prices and zero amounts carry the same number of decimals.
            int dotLength = GlobalFunctions.getMoneyDotLength(stockInfo, GlobalFunctions.PaseDecimal(stockInfo.currPrice));
            WeiTuoInfo weituo = new WeiTuoInfo();
            weituo.chaodanFlag = true;
            weituo.orderNo = "";
            weituo.triggerMethod = "无";
            weituo.triggerCondition = "无";
            weituo.triggerPrice = "0";
            weituo.triggerCancelFlag = "0";
            weituo.triggerCancelSeconds = "0";
            weituo.triggerReOrderFlag = "0";
            weituo.systemNo = "";
            weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
            weituo.code = stockInfo.code;
            weituo.name = stockInfo.name;
            weituo.currencyNo = stockInfo.currencyNo;
            weituo.currencyName = stockInfo.currencyName;
            weituo.jiaoyisuo_code = stockInfo.jiaoyisuo;
            // Each order takes the next local number. That number keys weituoDataDicLocal and
            // links any stop setting in yingsunsetDataList_chaodan to this order.
            weituo.localNo = GlobalFunctions.getNextLocalNumberFutures();
            weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
            weituo.buySale = buySale;
            weituo.tradeNumber = GlobalFunctions.PaseInt(textBox_orderNumber.Text).ToString();
            // priceType is the code from the combo, and orderType is the name looked up from that
            // code. A market order never sets tradePrice.
            weituo.priceType = ComboValue(comboBox_OrderType_TradeFutures_manualOrder);
            weituo.orderType = GlobalFunctions.getOrderTypeByCd(weituo.priceType);
            weituo.fillType = "1";
            if (comboBox_OrderType_TradeFutures_manualOrder.SelectedIndex == 0)
            {
                // The tick count is signed by side before AddMinPriceChange applies it: 2 ticks
                // pass +2 for a buy and -2 for a sell. An unticked box passes 0, which leaves the
                // typed price as it is.
                int beyond = checkBox_beyond.Checked ? GlobalFunctions.PaseInt(textBox_beyond.Text) : 0;
                decimal price = GlobalFunctions.AddMinPriceChange(stockInfo, GlobalFunctions.PaseDecimal(textBox_orderPrice.Text), buySale == GlobalConstants.TRADE_BUYSALE_BUY ? beyond : -beyond);
                weituo.tradePrice = GlobalFunctions.getFormatMoney(price.ToString(), dotLength);
            }
            weituo.validDate = GlobalConstants.VALIDATE_TODAY;
            weituo.okNumber = "0";
            weituo.code2 = "";
            weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
            weituo.reduceType = "";
            weituo.xiadanUser = GlobalValues.CurrentUserFutures;
            weituo.userId = weituo.xiadanUser;
            weituo.chedanUser = "";
            weituo.chedanTime = "";
            weituo.stopAddPrice = "0";
            weituo.stopReducePrice = "0";
            weituo.shouxufei = GlobalFunctions.getFormatMoney("0", dotLength);
            // A stop setting is created only when at least one stop price is filled. Tick offsets
            // alone, with both price boxes empty, attach nothing.
            if (!checkBox_unvalid.Checked && (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) || !GlobalFunctions.isNull(textBox_stopProfitPrice.Text)))
            {
                BaseLib.bean.YingSunSetInfo setInfo = new BaseLib.bean.YingSunSetInfo();
                setInfo.contractNo = weituo.code;
                setInfo.localNo = weituo.localNo;
                setInfo.orderType = ComboValue(comboBox_OrderType_TradeFutures_manualYingsun);
                setInfo.triggerType = ComboValue(comboBox_triggerType_manual);
                setInfo.stopLossPrice = textBox_stopLossPrice.Text;
                setInfo.stopLossDot = textBox_stopLossDot.Text;
                setInfo.stopProfitPrice = textBox_stopProfitPrice.Text;
                setInfo.stopProfitDot = textBox_stopProfitDot.Text;
                // The setting goes into the shared list under the order's local number, and its
                // four values plus the order-type and trigger-type names are copied onto the order
                // itself.
                GlobalValues.yingsunsetDataList_chaodan.Add(setInfo);
                weituo.stopLossDot = setInfo.stopLossDot;
                weituo.stopLossPrice = setInfo.stopLossPrice;
                weituo.stopProfitDot = setInfo.stopProfitDot;
                weituo.stopProfitPrice = setInfo.stopProfitPrice;
                weituo.yingsunOrderType = GlobalFunctions.getOrderTypeByCd(setInfo.orderType);
                weituo.yingsunTriggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(setInfo.triggerType);
            }
            // The outgoing message is built before the order is published. The order then goes to
            // the front of all three lists, so the newest order comes first in each.
            NetInfo orderInfo = GlobalFunctions.generateOrderInfoByWeituoInfo(weituo);
            GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo);
            GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo);
            // Only the general WeiTuoDataList is changed under this lock. The two chaodan lists
            // above and the dictionary below are changed without it.
            lock (GlobalValues.WeiTuoDataList)
            {
                GlobalValues.WeiTuoDataList.Insert(0, weituo);
            }
            // TryAdd returns false and keeps the existing entry if the local number is already
            // present.
            GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
            InfoData info = new InfoData();
            info.Info = orderInfo;
            info.InfoType = InfoType.ChaoDan_Send_OrderInfo;
            // Sending is left to the InfoHandler subscriber, which receives the NetInfo tagged
            // ChaoDan_Send_OrderInfo.
            InfoHandler(this, new InfoEvent(info));
            if (!checkBox_keep.Checked)
            {
                // Null arguments are enough here because the clear handler reads neither of them.
                button_clear_manual_Click(null, null);
            }
        }

        private void button_sale_manual_Click(object sender, EventArgs e)
        {
            try
            {
                // The click is logged first. Validation and sending run strictly in this order,
                // and any exception from either is logged and shows no dialog.
                GlobalFunctions.logOperation("炒单手窗体卖出按钮操作");
                if (checkData(GlobalConstants.TRADE_BUYSALE_SALE))
                {
                    do_xiadan(GlobalConstants.TRADE_BUYSALE_SALE);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除手动下单数据
        /// </summary>
        private void button_clear_manual_Click(object sender, EventArgs e)
        {
            try
            {
                textBox_orderNumber.Text = "";
                textBox_beyond.Text = "";
                textBox_stopLossPrice.Text = "";
                textBox_stopLossDot.Text = "";
                textBox_stopProfitPrice.Text = "";
                textBox_stopProfitDot.Text = "";
                // With the follow box checked, the order price is kept and only the other entries
                // are cleared.
                if (!checkBox_follow.Checked)
                {
                    textBox_orderPrice.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_close_manual_Click(object sender, EventArgs e)
        {
            // The manual close button runs exactly the same code as the automatic close button.
            button_close_auto_Click(sender, e);
        }

        /// <summary>
        /// 开始条件自动下单: once the entries pass checkAutoOrderData, each side that has a
        /// condition is armed and the entries are locked until 停止.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单开始按钮操作");
                // A second click while orders are armed, or any failed check, returns with no
                // state changed.
                if (isStartAutoOrder || !checkAutoOrderData())
                {
                    return;
                }
                // A side whose can-trigger flag is false gets null instead of a ConditionReqInfo.
                autoBuyOrderInfo = canTriggerAutoBuyOrderFlag ? AutoOrderInfo("1") : null;
                autoSaleOrderInfo = canTriggerAutoSaleOrderFlag ? AutoOrderInfo("2") : null;
                // The last seen prices restart at 0, so no price from an earlier run carries over
                // into this one.
                oldBuyMarketPrice = 0;
                oldSaleMarketPrice = 0;
                needTriggerAutoBuyOrderFlag = canTriggerAutoBuyOrderFlag;
                needTriggerAutoSaleOrderFlag = canTriggerAutoSaleOrderFlag;
                // The trigger flags are set only after both condition objects exist, so anything
                // reading the flags finds the objects already in place.
                needTriggerAutoOrderFlag = true;
                isStartAutoOrder = true;
                // These buttons are both disabled and greyed out. The panels in the next list are
                // only disabled.
                foreach (Control control in new Control[] { button_start, button_clear_auto, button_pingcang_duijia, button_pingcang_market })
                {
                    control.Enabled = false;
                    control.BackColor = Color.Gray;
                }
                foreach (Control control in new Control[] { tableLayoutPanel_manual_order, panel_manual_yingsunset, panel_manualbuttons, panel_autobuy, panel_autobuyorder,
                    tableLayoutPanel_autobuyyingsun, panel_autosale, panel_autosaleorder, tableLayoutPanel_autosaleyingsun, checkBox_autoFill })
                {
                    control.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// One side's condition from its entries: "1" buy, "2" sell; the trigger method codes are
        /// 1 latest, 2 bid, 3 ask, as triggerOrderByConditionInfo reads them.
        /// </summary>
        private ConditionReqInfo AutoOrderInfo(string buySale)
        {
            // Any code other than "1" is treated as sell, so the sale-side boxes are read.
            bool buy = buySale == "1";
            ConditionReqInfo info = new ConditionReqInfo();
            info.buySale = buySale;
            info.tjOrderDirect = buySale;
            info.contractNo = stockInfo.code;
            info.exchangeNo = stockInfo.jiaoyisuo;
            info.tjTriggerPrice = GlobalFunctions.PaseDecimal((buy ? textBox_conditionPrice_buy : textBox_conditionPrice_sale).Text);
            info.tjTriggerCompare = ComboValue(buy ? comboBox_compare_buy : comboBox_compare_sale);
            // The trigger method is the combo's 1-based position, not a ComboboxInfo value, so the
            // order of the combo's entries decides the code sent.
            info.tjTriggerMethod = ((buy ? comboBox_triggerMethod_buy : comboBox_triggerMethod_sale).SelectedIndex + 1).ToString();
            ComboBox orderType = buy ? comboBox_OrderType_TradeFutures_buyorder : comboBox_OrderType_TradeFutures_saleorder;
            info.tjOrderType = ComboValue(orderType);
            // Only a limit order (index 0) carries a price. Every other order type sends 0.
            info.tjOrderPrice = orderType.SelectedIndex == 0 ? GlobalFunctions.PaseDecimal((buy ? textBox_orderPrice_buy : textBox_orderPrice_sale).Text) : 0;
            // The texts are parsed as they stand, because button_start_Click calls this only after
            // checkAutoOrderData has passed.
            info.tjOrderQuentity = GlobalFunctions.PaseInt((buy ? textBox_buyNumber : textBox_saleNumber).Text);
            info.orderType = ComboValue(buy ? comboBox_OrderType_TradeFutures_buyYingSun : comboBox_OrderType_TradeFutures_saleYingSun);
            info.triggerType = ComboValue(buy ? comboBox_triggerType_buy : comboBox_triggerType_sale);
            // The four stop values are copied as raw text, unparsed.
            info.stopLossPrice = (buy ? textBox_stopLossPrice_buy : textBox_stopLossPrice_sale).Text;
            info.stopLossDot = (buy ? textBox_stopLossDot_buy : textBox_stopLossDot_sale).Text;
            info.stopProfitPrice = (buy ? textBox_stopProfitPrice_buy : textBox_stopProfitPrice_sale).Text;
            info.stopProfitDot = (buy ? textBox_stopProfitDot_buy : textBox_stopProfitDot_sale).Text;
            return info;
        }
    }
}
