using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BaseLib;
using CommonClassLib;
using BaseLib.TelnoRio.Forms;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.DraraVio;
using BaseLib.TelnoRio.Controls;
namespace VelnoVik
{
    /// <summary>
    /// Per-form state is StockInfo, form and the three caches. OrderMode and EventHandler are
    /// static and therefore shared by every instance in the process.
    /// </summary>
    public class FormTradeClsLogic
    {
        /// <summary>
        /// 获取当前下单模式
        /// </summary>
        /// <returns></returns>
        public static ZDEnumCls.OrderMode OrderMode
        {
            // Reads the setting on every access rather than caching it, so a value written by the
            // setter, or by anything else that updates SelfParamSetConfig, is seen by the next
            // read.
            get
            {
                string orderMode = GlobalFunctions.getIniValueFromDic("common", "common_order_usingSimplyMode", GlobalValues.SelfParamSetConfig);
                // When the stored value tests as null through IsNull, Normal is returned.
                // Otherwise the text is cast straight to the enum, so a stored number that matches
                // no named member still comes back as that raw value.
                if (orderMode.IsNull())
                {
                    return ZDEnumCls.OrderMode.Normal;
                }
                else
                {
                    return (ZDEnumCls.OrderMode)orderMode.Int();
                }
            }
            set
            {
                // Stores the enum as its integer text, the same form the getter parses back. For
                // example, a mode whose value is 2 is saved as "2".
                GlobalFunctions.updateDictionaryValue("common", "common_order_usingSimplyMode", ((int)value).ToString(), GlobalValues.SelfParamSetConfig, true);
            }
        }
        /// <summary>
        /// 根据配置设置简洁模式
        /// </summary>
        /// <param name="rdoSimply"></param>
        public void SetSimplyModeStatus(ZDRadioGroup rdoSimply)
        {

            // The All mode is shown as Normal when the radio group has exactly five items; with
            // any other item count the stored mode is selected as is. SelectedValue is set to the
            // integer text of the enum, which matches how the setter stores it.
            if ((OrderMode == ZDEnumCls.OrderMode.All) && (rdoSimply.Properties.Items.Count == 5))
            {
                rdoSimply.SelectedValue = ((int)ZDEnumCls.OrderMode.Normal).ToString();
            }
            else
            {
                rdoSimply.SelectedValue = ((int)OrderMode).ToString();
            }
        }

        public void SetSimplyModeStatus(ZDRadioButton rdoSimply, ZDRadioButton rdoAll)
        {
        }

        #region 事件触发机制
        /// <summary>
        /// Static, so subscribers attached by any form receive the requests raised by every
        /// instance. All sends in this class go through TriggerEvent, with the instance's form as
        /// sender.
        /// </summary>
        public static event InfoEvent.InfoEventHander EventHandler;
        /// <summary>
        /// 触发事件
        /// </summary>
        public static void TriggerEvent(object sender, InfoEvent e)
        {
            try
            {
                // Invoking the multicast delegate stops at the first subscriber that throws. That
                // exception is logged here, the remaining subscribers are not called, and the
                // caller carries on without knowing the send failed.
                if (EventHandler != null)
                {
                    EventHandler(sender, e);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Wraps the payload in an InfoEvent and defers to the overload above, which does the null
        /// test and the logging.
        /// </summary>
        public static void TriggerEvent(object sender, InfoData data)
        {
            try
            {
                TriggerEvent(sender, new InfoEvent(data));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Builds an InfoData from a raw InfoType code and an optional payload; Info is null when
        /// no payload is given.
        /// </summary>
        public static void TriggerEvent(object sender, int InfoType, object info = null)
        {
            try
            {
                TriggerEvent(sender, new InfoData() { InfoType = InfoType, Info = info });
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion

        /// <summary>
        /// Lazy cache of order-type lists for every trade kind except FutureOut, keyed by kind and
        /// filled by GetOrderType(TradeKind, OrderMode). The same List object is handed out on each
        /// call, so a caller that edits it changes what later callers get.
        /// </summary>
        private Dictionary<ZDEnumCls.TradeKind, List<ComboboxInfo>> tradeKindOrderTypeDic = new Dictionary<ZDEnumCls.TradeKind, List<ComboboxInfo>>();

        /// <summary>
        /// Lazy cache of the FutureOut order-type list per order mode, filled from
        /// GetOrderType(OrderMode) on first request. Its lists are shared in the same way as the
        /// cache above.
        /// </summary>
        private Dictionary<ZDEnumCls.OrderMode, List<ComboboxInfo>> orderModeOrderTypeDic = new Dictionary<ZDEnumCls.OrderMode, List<ComboboxInfo>>();
        /// <summary>
        /// Lazy cache of valid-date lists, filled by GetValidDate(OrderMode). Modes other than IOC
        /// and All share the Normal entry.
        /// </summary>
        private Dictionary<ZDEnumCls.OrderMode, List<ComboboxInfo>> orderModeValidDateDic = new Dictionary<ZDEnumCls.OrderMode, List<ComboboxInfo>>();

        /// <summary>
        /// The contract that every check and order method works on. The constructor does not set
        /// it; the owning form assigns it. Methods such as CheckStockPrice, CheckOrderQuantity and
        /// DoOrder dereference it without a null test.
        /// </summary>
        public StockInfo StockInfo;
        /// <summary>
        /// Used as the sender of every raised event. ChangeEnumModeToSwitchMenuName also tests
        /// whether it is a FormTradeModern to choose between the two sets of menu names.
        /// </summary>
        public FormInterface form;

        /// <summary>
        /// Only the form is stored; StockInfo stays null until the caller assigns it.
        /// </summary>
        public FormTradeClsLogic(InfoEvent.InfoEventHander handler, FormInterface frm)
        {
            form = frm;
        }

        public bool CheckZijin()
        {
            // A null funds record for the contract means there is no funds entry for its currency.
            // The message is given StockInfo.currencyNo so the user sees which currency is
            // missing.
            if (GlobalFunctions.getZiJinInfoByStockInfo(StockInfo) == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", StockInfo.currencyNo));
                return false;
            }
            return true;
        }

        public bool CheckStockCd(ZDSearchInput txtStockCd, ZDEnumCls.TradeKind kind)
        {
            //输入为空
            if (string.IsNullOrEmpty(txtStockCd.Text))
            {
                // An empty box is reported before any lookup is made, and focus returns to the
                // input so the user can retype.
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                txtStockCd.Focus();
                return false;
            }

            StockInfo stockInfo = null;
            //现货黄金合约(初始化未添加)
            if (kind == ZDEnumCls.TradeKind.Spot)
            {
                // The Spot kind is resolved through the spot gold lookup. Every other kind, not
                // only HK stock, goes through getStockInfoStockHK.
                stockInfo = GlobalFunctions.getStockInfoSpotGold(txtStockCd.Text);
            }
            //股票(初始化已添加)
            else
            {
                stockInfo = GlobalFunctions.getStockInfoStockHK(txtStockCd.Text);
            }

            // Only existence is checked. The looked-up contract is discarded and StockInfo is not
            // changed, so the caller must still set StockInfo itself.
            if (stockInfo == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                txtStockCd.Focus();
                return false;
            }

            // True only means the code resolves; price and quantity are checked separately.
            return true;
        }
        /// <summary>
        /// Same rules as the ZDSearchInput overload, for the auto-match text edit: empty text
        /// first, then a Spot or HK-stock lookup, then a not-found message with focus returned to
        /// the box.
        /// </summary>
        public bool CheckStockCd(ZDAutoMatchTextEdit txtStockCd, ZDEnumCls.TradeKind kind)
        {
            //输入为空
            if (string.IsNullOrEmpty(txtStockCd.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                txtStockCd.Focus();
                return false;
            }

            StockInfo stockInfo = null;
            //现货黄金合约(初始化未添加)
            if (kind == ZDEnumCls.TradeKind.Spot)
            {
                stockInfo = GlobalFunctions.getStockInfoSpotGold(txtStockCd.Text);
            }
            //股票(初始化已添加)
            else
            {
                stockInfo = GlobalFunctions.getStockInfoStockHK(txtStockCd.Text);
            }

            if (stockInfo == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                txtStockCd.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates a numeric order price against the current StockInfo in a fixed order: a
        /// positive price, a usable tick size, a market-specific price band, an exact tick
        /// multiple, and finally a confirmation for very low odd-lot prices. Each failure shows a
        /// message and returns false, except a zero tick, which is only logged. Nothing here
        /// catches exceptions, so a null StockInfo throws to the caller.
        /// </summary>
        public bool CheckStockPrice(decimal orderPrice, BuySellDirection buySaleFlag, bool isIncompleteStock = false)
        {
            // The positive-price rule applies only when the contract is not Futures, IsKuaQi is
            // false and productType is not "D". For contracts excluded here, a zero or negative
            // price can pass this step.
            if (StockInfo.TradeType != TradeType.Futures)
            {
                if (!StockInfo.IsKuaQi)
                {
                    if (StockInfo.productType != "D")
                    {
                        if (orderPrice <= 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                            return false;
                        }
                    }
                }
            }
            // Reference price used to look up the tick size. When currPrice is zero, a buy falls
            // back to salePrice and then buyPrice, a sell to buyPrice and then salePrice, and both
            // finally to oldTradePrice. Example: a buy with currPrice 0, salePrice 0 and buyPrice
            // 10.5 uses 10.5.
            decimal Pprice = GlobalFunctions.PaseDecimal(StockInfo.currPrice);
            if (Pprice == 0)
            {
                if (buySaleFlag == BuySellDirection.Buy)
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.salePrice));
                }
                else
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.buyPrice));
                }
                if (Pprice == 0)
                {
                    if (buySaleFlag == BuySellDirection.Buy)
                    {
                        Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.buyPrice));
                    }
                    else
                    {
                        Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.salePrice));
                    }
                }
                // If every quote is zero, Pprice stays 0 and the tick is looked up at price 0.
                if (Pprice == 0)
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.oldTradePrice));
                }
            }
            // Tick size at the reference price, parsed from the string result of
            // getMinPriceChange.
            decimal Minimum_Price_Jump = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(Pprice.ToString(), StockInfo, true));
            // A zero tick cannot validate a price, so board-lot orders fail here with only a log
            // entry and no message box. Odd-lot orders skip this test and continue.
            if (!isIncompleteStock)
            {
                if (Minimum_Price_Jump == 0)
                {
                    GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + StockInfo.code);
                    return false;
                }
            }
            // Price bands. Only the first matching branch runs. The isIncompleteStock test is part
            // of this first condition, so an odd-lot HK order skips the 20-tick band. If its
            // TradeType is StockHK or StockKR, it then lands in the last branch and is checked
            // against 10% either side of the previous close instead.
            if (!isIncompleteStock && StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                // HK board-lot orders are held within 20 ticks either side of nominalPrice. The
                // band is skipped when either nominalPrice or the tick is zero.
                decimal FNominalPrice = GlobalFunctions.PaseDecimal(StockInfo.nominalPrice);
                //只有最新价不为0才检查
                if (FNominalPrice != 0 && Minimum_Price_Jump != 0)
                {
                    // AddMinPriceChange moves 20 ticks up and 20 ticks down from nominalPrice, so
                    // the band is counted in ticks rather than as a percentage. Example: if every
                    // step is 0.02, a nominal 10.00 gives a band of 9.60 to 10.40.
                    decimal maxPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FNominalPrice, 20);
                    decimal minPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FNominalPrice, -20);
                    // Both bounds are inclusive: a price exactly at maxPrice or minPrice passes.
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        // Sells and buys get different message keys. The log line records the
                        // order price, the reference price and both bounds.
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                            GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FNominalPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FNominalPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        return false;
                    }
                }
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_KRX || StockInfo.MarketType == TradeType.StockKR.GetTradeTypeConfig().Text)
            {
                // KRX or Korean-stock market: the same 20-tick band, but centred on lastPrice, and
                // again skipped when lastPrice or the tick is zero.
                decimal FLastPrice = GlobalFunctions.PaseDecimal(StockInfo.lastPrice);
                //只有最新价不为0才检查
                if (FLastPrice != 0 && Minimum_Price_Jump != 0)
                {
                    decimal maxPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, 20);
                    decimal minPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, -20);
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        return false;
                    }
                }
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_SGQ)
            {
                // SGQ market: the band widens to 30 ticks around lastPrice, and the count 30 is
                // formatted into the message text.
                decimal FLastPrice = GlobalFunctions.PaseDecimal(StockInfo.lastPrice);
                //只有最新价不为0才检查
                if (FLastPrice != 0 && Minimum_Price_Jump != 0)
                {
                    decimal maxPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, 30);
                    decimal minPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, -30);
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100780"), 30));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100779"), 30));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下30个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        return false;
                    }
                }
            }
            else if (StockInfo.MarketType != GlobalConstants.MarketType_StockAM && (TradeType.StockHK | TradeType.StockKR).Contains(StockInfo.TradeType))
            {
                // Remaining HK or KR trade types outside the US market: the band is 10% either
                // side of the previous close, rounded to two decimals with midpoints away from
                // zero. Example: a close of 10.05 gives 11.055, rounded to 11.06, and 9.045,
                // rounded to 9.05. A close of zero or less skips the band.
                decimal closingPrice = StockInfo.GetMarketPrice(MarketPriceType.OldClose);
                if (closingPrice > 0)
                {
                    decimal maxPrice = Math.Round(closingPrice * 1.1M, 2, MidpointRounding.AwayFromZero);
                    decimal minPrice = Math.Round(closingPrice * 0.9M, 2, MidpointRounding.AwayFromZero);
                    // Sells and buys share one message key in this branch.
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100848"));
                        GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + orderPrice + ";前收盘价：" + closingPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        return false;
                    }
                }
            }
            // The tick is looked up again at the order price itself. The lookup takes a price, so
            // this tick can differ from the one found at the reference price above.
            Minimum_Price_Jump = GlobalFunctions.getMinPriceChange(orderPrice, StockInfo, true);
            if (Minimum_Price_Jump != 0)
            {
                // Exact decimal remainder test. With a 0.05 tick, 10.15 passes, while 10.12 leaves
                // 0.02 and is rejected. A zero tick at the order price skips the test entirely.
                if (orderPrice % Minimum_Price_Jump != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + Minimum_Price_Jump + ";行情价格=" + Pprice + ";合约跳点=" + StockInfo.minPriceChange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    return false;
                }
            }
            // Odd-lot prices below 0.01 are not refused outright. The user is asked to confirm,
            // and any answer other than OK returns false.
            if (isIncompleteStock && orderPrice < 0.01M)
            {
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100834"), "", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Control-based variant of CheckStockPrice. It uses the same reference-price fallback,
        /// tick, band and multiple rules, but reads the price from the spin edit for the given
        /// direction and moves focus back to it on most failures. It has no up-front positive-price
        /// rule; an empty box is caught by CheckPrice instead.
        /// </summary>
        public bool CheckStockPrice(ZDPriceSpinEdit txtOrderPrice, BuySellDirection buySaleFlag, bool isIncompleteStock = false)
        {
            decimal Pprice = GlobalFunctions.PaseDecimal(StockInfo.currPrice);
            if (Pprice == 0)
            {
                if (buySaleFlag == BuySellDirection.Buy)
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.salePrice));
                }
                else
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.buyPrice));
                }
                if (Pprice == 0)
                {
                    if (buySaleFlag == BuySellDirection.Buy)
                    {
                        Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.buyPrice));
                    }
                    else
                    {
                        Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.salePrice));
                    }
                }
                if (Pprice == 0)
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfo.oldTradePrice));
                }
            }
            // The zero-tick test runs before the emptiness test, so a missing tick fails with only
            // a log entry even when the box is empty.
            decimal Minimum_Price_Jump = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(Pprice.ToString(), StockInfo, true));
            if (!isIncompleteStock)
            {
                if (Minimum_Price_Jump == 0)
                {
                    GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + StockInfo.code);
                    return false;
                }
            }
            // Emptiness is checked only at this point; after it, the box is known to hold a value.
            if (!CheckPrice(txtOrderPrice, buySaleFlag))
            {
                return false;
            }
            // The price is read through GetEditValue with the direction, the same way
            // CheckFuturesPrice and checkDatatj read it.
            decimal orderPrice = txtOrderPrice.GetEditValue(buySaleFlag).Decimal();
            // The band branches from here on mirror the decimal overload, including the
            // fall-through of odd-lot HK orders to the previous-close band.
            if (!isIncompleteStock && StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                decimal FNominalPrice = GlobalFunctions.PaseDecimal(StockInfo.nominalPrice);
                //只有最新价不为0才检查
                if (FNominalPrice != 0 && Minimum_Price_Jump != 0)
                {
                    decimal maxPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FNominalPrice, 20);
                    decimal minPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FNominalPrice, -20);
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                            GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FNominalPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FNominalPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        // Focus returns to the price box so the user can correct the value in
                        // place.
                        txtOrderPrice.Focus();
                        return false;
                    }
                }
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_KRX || StockInfo.MarketType == TradeType.StockKR.GetTradeTypeConfig().Text)
            {
                decimal FLastPrice = GlobalFunctions.PaseDecimal(StockInfo.lastPrice);
                //只有最新价不为0才检查
                if (FLastPrice != 0 && Minimum_Price_Jump != 0)
                {
                    decimal maxPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, 20);
                    decimal minPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, -20);
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        txtOrderPrice.Focus();
                        return false;
                    }
                }
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_SGQ)
            {
                decimal FLastPrice = GlobalFunctions.PaseDecimal(StockInfo.lastPrice);
                //只有最新价不为0才检查
                if (FLastPrice != 0 && Minimum_Price_Jump != 0)
                {
                    decimal maxPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, 30);
                    decimal minPrice = GlobalFunctions.AddMinPriceChange(StockInfo, FLastPrice, -30);
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100780"), 30));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100779"), 30));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下30个价位内！下单价格：" + orderPrice + ";最新价：" + FLastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        }
                        txtOrderPrice.Focus();
                        return false;
                    }
                }
            }
            else if (StockInfo.MarketType != GlobalConstants.MarketType_StockAM && (TradeType.StockHK | TradeType.StockKR).Contains(StockInfo.TradeType))
            {
                decimal closingPrice = StockInfo.GetMarketPrice(MarketPriceType.OldClose);
                if (closingPrice > 0)
                {
                    decimal maxPrice = Math.Round(closingPrice * 1.1M, 2, MidpointRounding.AwayFromZero);
                    decimal minPrice = Math.Round(closingPrice * 0.9M, 2, MidpointRounding.AwayFromZero);
                    if (orderPrice > maxPrice || orderPrice < minPrice)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100848"));
                        GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + orderPrice + ";前收盘价：" + closingPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                        return false;
                    }
                }
            }
            // Tick at the order price; a zero tick skips the multiple test.
            Minimum_Price_Jump = GlobalFunctions.getMinPriceChange(orderPrice, StockInfo, true);
            if (Minimum_Price_Jump != 0)
            {
                if (orderPrice % Minimum_Price_Jump != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + Minimum_Price_Jump + ";行情价格=" + Pprice + ";合约跳点=" + StockInfo.minPriceChange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    txtOrderPrice.Focus();
                    return false;
                }
            }
            // Same confirmation for odd-lot prices under 0.01 as the decimal overload; declining
            // it returns focus to the box.
            if (isIncompleteStock && orderPrice < 0.01M)
            {
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100834"), "", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    txtOrderPrice.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Futures price check. Only order type indices 0 and 2 get the emptiness test and the
        /// tick-multiple test. Every index still gets the zero-tick test and the limit test in
        /// TradeUtils.checkOrderPrice.
        /// </summary>
        public bool CheckFuturesPrice(ZDPriceSpinEdit txtOrderPrice, int orderTypeIdx, BuySellDirection buySaleFlag)
        {
            if (orderTypeIdx == 0 || orderTypeIdx == 2)
            {
                if (!CheckPrice(txtOrderPrice, buySaleFlag))
                {
                    return false;
                }
            }
            // Local alias for StockInfo; both names refer to the same object below. The
            // reference-price fallback is the same as in CheckStockPrice: currPrice, then the
            // side-dependent quotes, then oldTradePrice.
            StockInfo currStockInfo = StockInfo;

            decimal Pprice = GlobalFunctions.PaseDecimal(currStockInfo.currPrice);
            if (Pprice == 0)
            {
                if (buySaleFlag == BuySellDirection.Buy)
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.salePrice));
                }
                else
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.buyPrice));
                }
                if (Pprice == 0)
                {
                    if (buySaleFlag == BuySellDirection.Buy)
                    {
                        Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.buyPrice));
                    }
                    else
                    {
                        Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.salePrice));
                    }
                }
                if (Pprice == 0)
                {
                    Pprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.oldTradePrice));
                }
            }
            // There is no odd-lot exemption here: a zero tick always fails, with only a log entry.
            decimal Minimum_Price_Jump = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(Pprice.ToString(), currStockInfo, true));
            if (Minimum_Price_Jump == 0)
            {
                GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + currStockInfo.code);
                return false;
            }
            // Read for every index, including those whose box was never checked for emptiness,
            // because the limit check below uses it.
            decimal inputOrderPrice = txtOrderPrice.GetEditValue(buySaleFlag).Decimal();
            if (((orderTypeIdx == 0) || (orderTypeIdx == 2)))
            {
                // Example: with a tick of 0.25, a price of 100.60 leaves 0.10 and is rejected,
                // while 100.75 passes.
                if ((inputOrderPrice % Minimum_Price_Jump) != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + inputOrderPrice + ";最小跳点=" + Minimum_Price_Jump + ";行情价格=" + Pprice + ";合约跳点=" + currStockInfo.minPriceChange);
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    txtOrderPrice.Focus();
                    return false;
                }
            }
            #region 验证上下限价格

            // On a false result from TradeUtils.checkOrderPrice, this method only restores focus
            // and shows no message of its own.
            if (!TradeUtils.checkOrderPrice(StockInfo, inputOrderPrice))
            {
                txtOrderPrice.Focus();
                return false;
            }

            #endregion
            return true;
        }
        /// <summary>
        /// Tests only whether the box is empty. Value, sign and tick rules are left to the callers
        /// above.
        /// </summary>
        public bool CheckPrice(ZDPriceSpinEdit txtOrderPrice, BuySellDirection direct)
        {
            if (txtOrderPrice.IsNull)
            {
                "Msg_Content_100037".ShowMessageBoxKey();
                txtOrderPrice.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Quantity rules for a raw number. The order is: positive; for HK and US stock sales, no
        /// more than the long sellable volume; then odd-lot rules or board-lot rules. Any exception
        /// is logged and counts as a failure.
        /// </summary>
        public bool CheckOrderQuantity(decimal orderNum, BuySellDirection buySaleFlag, bool isShortSell = false, bool isIncompleteStock = false)
        {
            try
            {
                if (orderNum <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    return false;
                }
                // A short-sell buy skips the sellable-volume cap. Every other combination goes to
                // the else block, where only a plain sell is capped.
                if (isShortSell && buySaleFlag == BuySellDirection.Buy)
                {
                    //不做验证
                }
                else
                {
                    if (!isShortSell && buySaleFlag == BuySellDirection.Sell)
                    {
                        // For HK and US stocks, a plain sale is capped by the sellable
                        // volume of a long position. If there is no long holding, the cap is 0, so
                        // any sale is refused.
                        if ((TradeType.StockHK | TradeType.StockAM).Contains(StockInfo.TradeType))
                        {
                            // Sellable volume counts only when the holding's Direction is Buy and
                            // its FCanTradeVol is positive. A holding on the other side, or no
                            // holding at all, leaves the cap at 0. Example: with 300 sellable,
                            // selling 300 passes and 301 fails.
                            long canTradeCnt = 0;
                            BaseLib.Bean.HoldInfoDispStockHK chicang = GlobalFunctions.getHoldInfoStock(StockInfo);
                            if (chicang != null && chicang.FCanTradeVol.Int() > 0 && chicang.Direction == BuySellDirection.Buy)
                            {
                                canTradeCnt = GlobalFunctions.PaseLong(chicang.FCanTradeVol);
                            }
                            if (orderNum > canTradeCnt)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                                return false;
                            }
                        }
                    }
                }

                // Odd-lot orders that are not short sells: buys are refused, the quantity must
                // stay below one lot, and a sell may not exceed the holding's odd remainder.
                // Example: lot 100, 250 sellable, remainder 50; selling 40 passes, 60 fails, and
                // 100 already fails the lot test.
                if (isIncompleteStock && !isShortSell)
                {
                    if (buySaleFlag == BuySellDirection.Buy)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100836"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                    // A quantity equal to a full lot is already too large for an odd-lot order.
                    if (orderNum >= StockInfo.FLotSize.Int())
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100832"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        // GetIncompleteStockQty returns the sellable volume modulo the lot size as
                        // text, or an empty string when there is no remainder.
                        int incompleteQty = GetIncompleteStockQty(StockInfo).Int();
                        if (orderNum > incompleteQty)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100833"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return false;
                        }
                    }
                }
                else
                {
                    // A lot size of 0 disables the lot rules, so any positive quantity passes.
                    if (StockInfo.FLotSize.Int() == 0)
                    {
                        return true;
                    }
                    // Whole lots always pass, for buys and sells alike.
                    if (orderNum % StockInfo.FLotSize.Int() == 0)
                    {
                        return true;
                    }
                    // For HK and KR sells, a non-lot quantity can still pass if it clears the
                    // holding's odd remainder. Example: lot 100, 250 sellable: selling 150 leaves
                    // remainder 50, equal to 250 % 100, so it passes; selling 120 leaves 20 and
                    // fails.
                    if ((StockInfo.TradeType == TradeType.StockHK || StockInfo.TradeType == TradeType.StockKR) )
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            BaseLib.Bean.HoldInfoDispStockHK chicang = GlobalFunctions.getHoldInfoStock(StockInfo);
                            // With no holding, or nothing sellable, the remainder rule is not
                            // applied and the quantity passes.
                            if (chicang == null || chicang.FCanTradeVol.Int() == 0)
                            {
                                return true;
                            }
                            if (orderNum % StockInfo.FLotSize.Int() == chicang.FCanTradeVol.Int() % StockInfo.FLotSize.Int())
                            {
                                return true;
                            }
                            else
                            {
                                // When the holding itself is whole lots, for example 300 with lot
                                // 100, any odd quantity is a lot-size error. Otherwise the message
                                // concerns the odd remainder.
                                if (chicang.FCanTradeVol.Int() % StockInfo.FLotSize.Int() == 0)
                                {
                                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100403"), StockInfo.FLotSize));
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100847"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                }
                                return false;
                            }
                        }
                    }
                    // Every other non-multiple, including every buy, ends here with a message that
                    // carries the lot size.
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", StockInfo.FLotSize));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", StockInfo.FLotSize));
                    }
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// Text-box variant. It strips formatting from the text first, handles the Spot market on
        /// its own, and otherwise applies the same odd-lot and board-lot rules as the numeric
        /// overload. It does not have the HK and US long-position sell cap that the numeric
        /// overload applies.
        /// </summary>
        public bool CheckOrderQuantity(ZDSpinEdit txtboxOrderQuantity, BuySellDirection buySaleFlag, bool isShortSell = false, bool isIncompleteStock = false)
        {
            try
            {
                // The text passes through getTextUnFomatting before any test; an empty result is
                // reported as a missing quantity.
                string quantity = GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text);
                if (quantity == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    txtboxOrderQuantity.Focus();
                    
                    return false;
                }
                // Zero and negative values are refused before any market rule is looked at.
                if (GlobalFunctions.PaseInt(quantity) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    txtboxOrderQuantity.Focus();
                    
                    return false;
                }
                // Parsed again from the trimmed string; every later rule uses this value.
                int iQuantity = GlobalFunctions.PaseInt(quantity.Trim());

                // Spot market: only sells are limited, by FCanTradeVol of the spot holding with
                // the same code, or 0 when there is none. Lot rules never apply, and the method
                // returns true straight after.
                if (StockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        int maxCanSell = 0;
                        BaseLib.Bean.HoldInfoDispStockHK chicang = GlobalValues.ChiCangDetailDataListSpot.FirstOrDefault(p => p.FCommodityNo == StockInfo.code);
                        if (chicang != null)
                        {
                            maxCanSell = GlobalFunctions.PaseInt(chicang.FCanTradeVol);
                        }
                        if (iQuantity > maxCanSell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                            txtboxOrderQuantity.Focus();
                            
                            return false;
                        }
                    }
                    return true;
                }
                // The odd-lot branch mirrors the numeric overload: no buys, less than one lot, and
                // no more than the odd remainder.
                if (isIncompleteStock && !isShortSell)
                {
                    if (buySaleFlag == BuySellDirection.Buy)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100836"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        txtboxOrderQuantity.Focus();
                        
                        return false;
                    }
                    if (iQuantity >= StockInfo.FLotSize.Int())
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100832"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        txtboxOrderQuantity.Focus();
                        
                        return false;
                    }
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        int incompleteQty = GetIncompleteStockQty(StockInfo).Int();
                        if (iQuantity > incompleteQty)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100833"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            txtboxOrderQuantity.Focus();
                            
                            return false;
                        }
                    }
                }
                else
                {
                    // Lot rules as in the numeric overload; a zero lot size lets anything through.
                    if (StockInfo.FLotSize.Int() == 0)
                    {
                        return true;
                    }
                    if (iQuantity % StockInfo.FLotSize.Int() == 0)
                    {
                        return true;
                    }
                    if (StockInfo.TradeType == TradeType.StockHK || StockInfo.TradeType == TradeType.StockKR)
                    {
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            BaseLib.Bean.HoldInfoDispStockHK chicang = GlobalFunctions.getHoldInfoStock(StockInfo);
                            if (chicang == null || chicang.FCanTradeVol.Int() == 0)
                            {
                                return true;
                            }
                            // Passes when the quantity leaves the same remainder as the sellable
                            // volume, so the odd tail can be sold together with whole lots.
                            if (iQuantity % StockInfo.FLotSize.Int() == chicang.FCanTradeVol.Int() % StockInfo.FLotSize.Int())
                            {
                                return true;
                            }
                            else
                            {
                                if (chicang.FCanTradeVol.Int() % StockInfo.FLotSize.Int() == 0)
                                {
                                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100403"), StockInfo.FLotSize));
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100847"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    txtboxOrderQuantity.Focus();
                                }
                                return false;
                            }
                        }
                    }
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", StockInfo.FLotSize));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", StockInfo.FLotSize));
                    }
                    // Focus returns to the box, and the unformatted string read at the start is
                    // written back into it.
                    txtboxOrderQuantity.Focus();
                    txtboxOrderQuantity.Text = quantity;
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return false;
            }

        }

        /// <summary>
        /// Only the PINGCANG and PINGJIN kaiping values are checked against positions; any other
        /// value passes at once.
        /// </summary>
        public bool CheckKaiPing(BuySellDirection buySaleFlag, string kaiping)
        {
            try
            {
                if (kaiping != GlobalConstants.TRADE_KAIPING_PINGCANG && kaiping != GlobalConstants.TRADE_KAIPING_PINGJIN)
                {
                    return true;
                }
                HoldInfoInner currHold = null;
                BindingList<HoldInfoInner> chicangData = null;
                // Positions for INE contracts (FuturesCNOut) live in a separate list (Ine). All
                // other inner futures use ChiCangDataCNList.
                if (StockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    // Positions come from ChiCangDataListIne for FuturesCNOut and from
                    // ChiCangDataCNList for everything else.
                    chicangData = GlobalValues.ChiCangDataListIne;
                }
                else
                {
                    chicangData = GlobalValues.ChiCangDataCNList;
                }
                // PINGJIN looks only at today's positions: a buy needs todayHoldSaleNumber above
                // 0, and a sell needs todayHoldBuyNumber above 0.
                if (kaiping == GlobalConstants.TRADE_KAIPING_PINGJIN)
                {
                    if (buySaleFlag == BuySellDirection.Buy)
                    {
                        currHold = chicangData.FirstOrDefault(p => (p.code == StockInfo.code && p.todayHoldSaleNumber > 0));
                    }
                    else
                    {
                        currHold = chicangData.FirstOrDefault(p => (p.code == StockInfo.code && p.todayHoldBuyNumber > 0));
                    }
                }
                else
                {
                    // PINGCANG on an exchange that supports PINGJIN needs positions older than
                    // today: total minus today on the sale side for a buy, and on the buy side for
                    // a sell. Example: 5 sale positions all opened today leave 0 older ones, so a
                    // PINGCANG buy is refused.
                    if (GlobalFunctions.isSupportPingJin(StockInfo.jiaoyisuo))
                    {
                        if (buySaleFlag == BuySellDirection.Buy)
                        {
                            currHold = chicangData.FirstOrDefault(p => (p.code == StockInfo.code && ((p.totalHoldSaleNumber - p.todayHoldSaleNumber) > 0)));
                        }
                        else
                        {
                            currHold = chicangData.FirstOrDefault(p => (p.code == StockInfo.code && ((p.totalHoldBuyNumber - p.todayHoldBuyNumber) > 0)));
                        }
                    }
                    else
                    {
                        // On other exchanges, any total position on the matching side is enough.
                        if (buySaleFlag == BuySellDirection.Buy)
                        {
                            currHold = chicangData.FirstOrDefault(p => (p.code == StockInfo.code && p.totalHoldSaleNumber > 0));
                        }
                        else
                        {
                            currHold = chicangData.FirstOrDefault(p => (p.code == StockInfo.code && p.totalHoldBuyNumber > 0));
                        }
                    }
                }
                // Only the first record for the code that meets the test is needed; if no record
                // does, the order is refused.
                if (currHold == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"));
                    return false;
                }

                // Runs after the position test, so a missing position is reported first even when
                // the exchange also lacks PINGJIN support.
                if (kaiping == GlobalConstants.TRADE_KAIPING_PINGJIN && !GlobalFunctions.isSupportPingJin(StockInfo.jiaoyisuo))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100517"));
                    return false;
                }

            }
            catch (Exception err)
            {
                // An exception is logged and the method still returns true.
                GlobalFunctions.logException(err);
            }
            return true;
        }
        /// <summary>
        /// Contract picker check: index 0 counts as no contract chosen.
        /// </summary>
        public bool CheckContract(ZDLookUpEdit cmbContract)
        {
            if (cmbContract.SelectedIndex == 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                cmbContract.Focus();
                return false;
            }
            UseContract heyue = (cmbContract.SelectedItem as UseContract);
            // A funds record must exist. It is found through StockInfo when InnerTradeFlag is set
            // or the exchange is FuturesCNOut, and otherwise by the chosen contract's currency in
            // ZiJinDataListFuturesCNInner.
            if (GlobalValues.InnerTradeFlag || ExchangeCode.IsFuturesCNOut(StockInfo.jiaoyisuo))
            {
                if (GlobalFunctions.getZiJinInfoByStockInfo(StockInfo) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                    cmbContract.Focus();
                    return false;
                }
            }
            else
            {
                if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == heyue.CommodityFCurrencyNo) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                    cmbContract.Focus();
                    return false;
                }
            }
            return true;
        }
        #region 检查股票交易数据(Edit控件）
        /// <summary>
        /// 检查股票交易数据(Edit控件）
        /// </summary>
        /// <returns></returns>
        public bool CheckStock(ZDSpinEdit txtOrderQuantity, BuySellDirection buySaleFlag, decimal tmpPrice, string orderType, string orderTypeNm, bool isShortSell = false)
        {
            // Commas are removed before parsing, and the same string is parsed as both long and
            // int. The short-sell clear check uses the long value cast back to int; the other
            // checks use the int.
            string orderVol = txtOrderQuantity.Text.Replace(",", ""); ;
            long lngOrderVol = GlobalFunctions.PaseLong(orderVol);
            int iQuantity = GlobalFunctions.PaseInt(orderVol.Trim());
            // Short-sell path: a sell must pass the funds check and the US short-sell check, and a
            // buy must pass the clear check.
            if (isShortSell)
            {
                if (buySaleFlag == BuySellDirection.Sell)
                {
                    // The final true marks the funds check as a short sale; the plain buy further
                    // down passes false.
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(StockInfo, iQuantity, tmpPrice, orderType, true))
                    {
                        return false;
                    }
                    bool isNeedPingCang = false;
                    // When the short-sell check fails and sets isNeedPingCang, the long US holding
                    // is first sold through DoOrderPingCangAM. The method still returns false, so
                    // the caller's own order is not sent.
                    if (!GlobalFunctions.StockTradeValidateShortSellAM(StockInfo, iQuantity, tmpPrice, orderType, out isNeedPingCang))
                    {
                        if (isNeedPingCang)
                        {
                            DoOrderPingCangAM(tmpPrice.ToString(), orderType, orderTypeNm);
                        }
                        return false;
                    }
                }
                else
                {
                    if (!GlobalFunctions.StockTradeValidateClearShortSellAM(StockInfo, (int)lngOrderVol))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Plain sells are capped by what can be sold. For the US market this is the
                // FCanTradeVol of the long NASD holding, or 0 if there is none; elsewhere it is
                // what calMaxOrderQuantityStockHK returns for this price, quantity and order type.
                if (buySaleFlag == BuySellDirection.Sell)
                {
                    long canSellCnt = 0;
                    if (StockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        BaseLib.Bean.HoldInfoDispStockHK chicang = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == StockInfo.code && p.Direction == BuySellDirection.Buy);
                        if (chicang != null)
                        {
                            canSellCnt = GlobalFunctions.PaseLong(chicang.FCanTradeVol);
                        }
                    }
                    else
                    {
                        canSellCnt = GlobalFunctions.calMaxOrderQuantityStockHK(StockInfo, buySaleFlag, tmpPrice.ToString(), lngOrderVol.ToString(), orderType);
                    }
                    // On a breach, the text is restored to the comma-free string and focus returns
                    // to the box. Example: 500 entered with 300 sellable is refused.
                    if (lngOrderVol > canSellCnt)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        txtOrderQuantity.Focus();
                        txtOrderQuantity.Text = orderVol;
                        return false;
                    }
                }
                else
                {
                    // Plain buys face only the funds check.
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(StockInfo, iQuantity, tmpPrice, orderType, false))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 下单前验证
        /// </summary>
        /// <param name="txtRate"></param>
        /// <returns></returns>
        public bool CheckBeforeQuickOrder(ZDTextBoxWithUpDown txtRate)
        {
            #region 判断倍数
            // The multiple must parse to a positive integer, because the quick order multiplies
            // the default quantity by it.
            if (GlobalFunctions.PaseInt(txtRate.Text) <= 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                txtRate.Focus();
                return false;
            }
            #endregion
            #region 判断资金账号
            // No message is shown here when TradeLoginValidate fails; the method only stops.
            if (!GlobalFunctions.TradeLoginValidate(StockInfo))
            {
                return false;
            }
            #endregion

            #region 交易时间检查
            string errInfo = "";
            // istradeCan fills errInfo with the reason when trading is not allowed, and that text
            // is shown as is.
            if (!GlobalFunctions.istradeCan(StockInfo, ref errInfo))
            {
                MessageBox.Show(errInfo);
                return false;
            }
            #endregion

            return true;
        }
        /// <summary>
        /// 下单前验证
        /// </summary>
        /// <param name="txtRate"></param>
        /// <returns></returns>
        public bool CheckBeforeQuickOrder(ZDSpinEdit txtRate)
        {
            #region 判断倍数
            // Same three checks, in the same order, as the ZDTextBoxWithUpDown overload, for the
            // spin edit that KeyUpQuickOrder passes.
            if (GlobalFunctions.PaseInt(txtRate.Text) <= 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                txtRate.Focus();
                return false;
            }
            #endregion
            #region 判断资金账号
            if (!GlobalFunctions.TradeLoginValidate(StockInfo))
            {
                return false;
            }
            #endregion

            #region 交易时间检查
            string errInfo = "";
            if (!GlobalFunctions.istradeCan(StockInfo, ref errInfo))
            {
                MessageBox.Show(errInfo);
                return false;
            }
            #endregion

            return true;
        }
        /// <summary>
        /// 条件单验证
        /// </summary>
        public bool checkDatatj(ZDLookUpEdit cmbTriggerpPriceName, ZDLookUpEdit cmbTriggerpPriceCompare, ZDLookUpEdit cmbOrderTypeConditions, ZDSpinEdit zdTextPrice, ZDDateEdit dateTimePickerTriggerTime, ZDLookUpEdit cmbOrderType, ZDPriceSpinEdit ZDTxtOrderPrice, ZDSpinEdit ZDTxtOrderQuantity, BuySellDirection direction)
        {
            // Validates the condition-order inputs in a fixed order and stops at the first
            // problem, focusing the control involved. checkDataFlag is set only after every check
            // passes, so any exception also ends with false.
            bool checkDataFlag = false;
            try
            {

                UseContract currContactInfo = GlobalFunctions.getContractInfoByStockInfo(StockInfo);
                StockInfo currStockInfo = StockInfo;
                // A contract with IsMain set cannot carry a condition order.
                if (currStockInfo.IsMain)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // A trigger time at or before now is refused only when the condition type's
                // selected value is above 0. DateTime.Parse throws on text it cannot read, and the
                // catch turns that into false.
                if (((DateTime.Parse(dateTimePickerTriggerTime.Text) <= DateTime.Now) && ((cmbOrderTypeConditions.SelectedValue.Int() > 0))))
                {
                    "Msg_Content_100840".ShowMessageBoxKey();
                    dateTimePickerTriggerTime.Focus();
                    return false;
                }
                // Both trigger pickers must have a selection, even for a time-only condition.
                if ((cmbTriggerpPriceName.SelectedIndex < 0))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100132"));
                    cmbTriggerpPriceName.Focus();
                    return false;
                }
                if ((cmbTriggerpPriceCompare.SelectedIndex < 0))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100133"));
                    cmbTriggerpPriceCompare.Focus();
                    return false;
                }
                // An empty price is refused here for the Limit and StopLimit order types. The
                // index-0 test below repeats the emptiness check with its own message.
                if (ZDTxtOrderPrice.IsCustomerNull)
                {
                    if (((cmbOrderType.SelectedValue == OrderType.Limit.GetValue()) || (cmbOrderType.SelectedValue == OrderType.StopLimit.GetValue())))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        ZDTxtOrderPrice.Focus();
                        return false;
                    }
                }
                // Index 1 of the condition type is the one DoConditionOrder treats as time-only.
                // Only the other indices need a trigger price, and it must parse as a decimal.
                if ((cmbOrderTypeConditions.SelectedIndex != 1))
                {
                    if (GlobalFunctions.isNull(zdTextPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100134"));
                        zdTextPrice.Focus();
                        return false;
                    }
                    decimal triggerPrice = default(decimal);
                    if (!decimal.TryParse(zdTextPrice.Text, out triggerPrice))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100135"));
                        zdTextPrice.Focus();
                        return false;
                    }
                }
                if ((cmbOrderType.SelectedIndex < 0))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100136"));
                    cmbOrderType.Focus();
                    return false;
                }
                // Order type index 0 needs a price, parsed from the text in custom mode or read
                // through GetEditValue otherwise, followed by a sanity check against market data.
                if (cmbOrderType.SelectedIndex == 0)
                {
                    if (ZDTxtOrderPrice.IsCustomerNull)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100137"));
                        ZDTxtOrderPrice.Focus();
                        return false;
                    }
                    decimal orderPrice;
                    if (ZDTxtOrderPrice.IsCustomerMode)
                    {
                        if (!decimal.TryParse(ZDTxtOrderPrice.Text, out orderPrice))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100138"));
                            ZDTxtOrderPrice.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        orderPrice = ZDTxtOrderPrice.GetEditValue(direction).Decimal();
                    }
                    // Reference price with the same fallback as the price checks: currPrice, then
                    // the side-dependent quotes, then oldTradePrice. message holds the label of
                    // whichever source was used, for the warning text.
                    decimal d = GlobalFunctions.PaseDecimal(currStockInfo.currPrice);
                    string message = "最新价";
                    if (d == 0)
                    {
                        if (direction == BuySellDirection.Buy)
                        {
                            message = "卖价";
                            d = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.salePrice));
                        }
                        else
                        {
                            message = "买价";
                            d = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.buyPrice));
                        }
                        if (d == 0)
                        {
                            if (direction == BuySellDirection.Buy)
                            {
                                message = "买价";
                                d = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.buyPrice));
                            }
                            else
                            {
                                message = "卖价";
                                d = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.salePrice));
                            }
                        }
                        if (d == 0)
                        {
                            message = "前结算价";
                            d = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo.oldTradePrice));
                        }
                        // With no market price at all, the order cannot be sanity-checked and is
                        // refused.
                        if (d == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100139"));
                            ZDTxtOrderPrice.Focus();
                            return false;
                        }
                    }
                    // Warns when the absolute price is ten times the reference or more. Example: a
                    // reference of 25.3 warns from 253 upward. The dialog's default is the second
                    // button, Cancel, so pressing Enter stops the order.
                    if (Math.Abs(orderPrice) >= (d * 10))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100140", message), GlobalFunctions.getTxtByKey("Msg_Title_200013"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            ZDTxtOrderPrice.Focus();
                            return false;
                        }
                    }
                }
                if (GlobalFunctions.isNull(ZDTxtOrderQuantity.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100141"));
                    ZDTxtOrderQuantity.Focus();
                    return false;
                }
                int orderQuantity = 0;
                // The quantity must parse as a plain int, so text with thousands separators fails
                // here, and it must be above zero.
                if ((!int.TryParse(ZDTxtOrderQuantity.Text, out orderQuantity) || (orderQuantity <= 0)))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100142"));
                    ZDTxtOrderQuantity.Focus();
                    return false;
                }
                // Order type index 1 is refused for contracts whose exchange is LME or HKEX, each
                // with its own message.
                if ((cmbOrderType.SelectedIndex == 1))
                {
                    if ((currContactInfo.FExchangeNo == "LME"))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                        cmbOrderType.Focus();
                        return false;
                    }
                    else
                    {
                        if ((currContactInfo.FExchangeNo == "HKEX"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100144"));
                            cmbOrderType.Focus();
                            return false;
                        }
                    }
                }
                // The order type is found from the combo text through getOrderTypeByName, and the
                // last argument to checkIsSupportOrderType is fixed at "1".
                string qtoTYPE = "1";
                string currOrderType = GlobalFunctions.getOrderTypeByName(cmbOrderType.Text);
                if (!GlobalFunctions.checkIsSupportOrderType(currContactInfo.FExchangeNo, currContactInfo.FCommodityNo, currOrderType, qtoTYPE))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100145"));
                    cmbOrderType.Focus();
                    return false;
                }
                checkDataFlag = true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return checkDataFlag;
        }
        /// <summary>
        /// 快捷下单键盘处理
        /// </summary>
        public void KeyUpQuickOrder(KeyEventArgs e, ZDSpinEdit txtRate)
        {
            try
            {
                // Without a current contract, a key press does nothing.
                if (StockInfo == null)
                {
                    return;
                }
                string quickRate = txtRate.Text;
                // The first configured quick-order item whose key matches decides direction and
                // price. Keys with no item are ignored before any validation runs.
                QuickOrderItem quickItem = GlobalValues.ParameterConfig.QuickOrder.QuickOrderItemList.FirstOrDefault(x => e.KeyCode.IsEquals(x.Key));//注意此处避免了登录前根据快捷key判断快捷下单引起的问题
                if (quickItem == null)
                {
                    return;
                }
                // The multiple, login and trading-time checks run only after a quick key has
                // matched.
                if (!CheckBeforeQuickOrder(txtRate))
                {
                    return;
                }
                // Dispatch by trade type: Futures and FuturesCNOut go to DoQuickFutures, HK and US
                // stock to DoQuickStock, and FuturesInner to DoQuickFuturesInner. Any other type
                // is ignored without a message.
                if ((TradeType.Futures | TradeType.FuturesCNOut).Contains(StockInfo.TradeType))
                {
                    DoQuickFutures(quickItem, quickRate);
                }
                else if ((TradeType.StockHK | TradeType.StockAM).Contains(StockInfo.TradeType))
                {
                    DoQuickStock(quickItem, quickRate);
                }
                else if (StockInfo.TradeType == TradeType.FuturesInner)
                {
                    DoQuickFuturesInner(quickItem, quickRate);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 快捷下股票单
        /// </summary>
        private void DoQuickStock(QuickOrderItem item, string quickRate)
        {
            try
            {
                #region 常规数据验证
                if (StockInfo == null)
                {
                    return;
                }

                if (StockInfo.productType == "8")  //不可交易合约
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                #endregion

                // Limit by default; HK stock uses the enhanced limit type.
                string orderType = OrderType.Limit.GetValue();
                if (StockInfo.TradeType == TradeType.StockHK)
                {
                    orderType = OrderType.EnhancedLimit.GetValue();
                }

                StockInfo stockInfo = StockInfo;

                #region 资金验证
                // A missing funds record for the contract's currency stops the order with a
                // message naming that currency.
                ZiJinInfo currentZiJin = GlobalFunctions.getZiJinInfoByStockInfo(StockInfo);

                if (currentZiJin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", StockInfo.currencyNo));
                    return;
                }
                #endregion

                #region 创建委托
                NetInfo netInfo = new NetInfo();
                OrderInfo weituo = new OrderInfo();
                #endregion

                #region 股票买入
                // Buys pass StcokBuyValidate against the HKEX holding and pending lists, whatever
                // the market. Sells need no check here, and any other direction is logged and
                // dropped.
                if (item.Direction == BuySellDirection.Buy)
                {
                    if (!GlobalFunctions.StcokBuyValidate(stockInfo, TradeDataManager.StockHKEX.ChiCangDataList, TradeDataManager.StockHKEX.GuaDanDataList))
                    {
                        return;
                    }
                }
                #endregion
                #region 股票卖出
                else if (item.Direction == BuySellDirection.Sell)
                {
                    //注意：已在点证部分进行了资金冻结
                }
                #endregion
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + item.Direction);
                    return;
                }
                #region 获取下单数量

                // The quantity is the default per-direction quantity times the multiple. Example:
                // a default of 200 with multiple 3 gives 600.
                string quickCounts = GlobalFunctions.getQuickDefaultOrderNumber(StockInfo, item.Direction);
                int normalLotSize = GlobalFunctions.PaseInt(StockInfo.FLotSize);
                quickCounts = (GlobalFunctions.PaseInt(quickRate) * GlobalFunctions.PaseInt(quickCounts)).ToString();
                // A zero product, from a zero default or a zero multiple, stops the order.
                if (quickCounts == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + item.Direction);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    return;
                }
                // Sells are trimmed to what the holding can sell; each trim applies only when the
                // lot size is positive.
                if (item.Direction == BuySellDirection.Sell)//卖出
                {
                    #region 验证可卖数量
                    int canTradeNumber = 0;
                    BaseLib.Bean.HoldInfoDispStockHK holdInfoStock = null;
                    // US market: the long NASD holding is used, and the quantity is trimmed to the
                    // full sellable volume, odd shares included. Example: 600 requested with 250
                    // sellable gives 250.
                    if (StockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        holdInfoStock = TradeDataManager.StockNASD.ChiCangDataList
                            .FirstOrDefault(p => p.FCommodityNo == StockInfo.code && p.Direction == BuySellDirection.Buy);
                        if (holdInfoStock != null)
                        {
                            canTradeNumber = GlobalFunctions.PaseInt(holdInfoStock.FCanTradeVol);
                        }
                        if (GlobalFunctions.PaseInt(quickCounts) > canTradeNumber && normalLotSize > 0)
                        {
                            quickCounts = canTradeNumber.ToString();
                        }
                    }
                    else if (StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        // HK market: the quantity is trimmed to the sellable volume rounded down
                        // to whole lots. Example: lot 100, 250 sellable, 600 requested gives 200.
                        holdInfoStock = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == StockInfo.code && p.Direction == BuySellDirection.Buy);
                        if (holdInfoStock != null)
                        {
                            canTradeNumber = GlobalFunctions.PaseInt(holdInfoStock.FCanTradeVol);
                        }
                        //修复不足一手可卖数量
                        if (GlobalFunctions.PaseInt(quickCounts) > canTradeNumber && normalLotSize > 0)
                        {
                            quickCounts = (canTradeNumber - canTradeNumber % normalLotSize).ToString();
                        }
                    }
                    else if (StockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        // KRX: the same whole-lot trim, but the holding is matched by code alone,
                        // with no direction filter.
                        holdInfoStock = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == StockInfo.code);
                        if (holdInfoStock != null)
                        {
                            canTradeNumber = GlobalFunctions.PaseInt(holdInfoStock.FCanTradeVol);
                        }
                        if (GlobalFunctions.PaseInt(quickCounts) > canTradeNumber && normalLotSize > 0)
                        {
                            quickCounts = (canTradeNumber - canTradeNumber % normalLotSize).ToString();
                        }
                    }
                    else if (StockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        // SGQ: the same as KRX, using the SGXQ holding list.
                        holdInfoStock = TradeDataManager.StockSGXQ.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == StockInfo.code);
                        if (holdInfoStock != null)
                        {
                            canTradeNumber = GlobalFunctions.PaseInt(holdInfoStock.FCanTradeVol);
                        }
                        if (GlobalFunctions.PaseInt(quickCounts) > canTradeNumber && normalLotSize > 0)
                        {
                            quickCounts = (canTradeNumber - canTradeNumber % normalLotSize).ToString();
                        }
                    }
                    // A trim can reach zero, for example 50 sellable with a lot of 100; the order
                    // is then refused as having nothing to sell. Markets with none of the four
                    // branches are not trimmed.
                    if (quickCounts == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + item.Direction);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        return;
                    }
                    #endregion
                }
                #endregion

                #region 获取下单价格
                // The price comes from StockInfo.GetMarketPrice for the quick item.
                string orderPrice = StockInfo.GetMarketPrice(item);
                // A US order whose type value is "1" is exempt from the price test; every other
                // order needs a non-empty, non-zero price.
                if (StockInfo.MarketType == GlobalConstants.MarketType_StockAM && orderType == "1")
                {
                    //不需要价格验证
                }
                else if (orderPrice.IsNull() || orderPrice.Decimal() == 0)
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + item.Direction);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100410"));
                    return;
                }
                #endregion

                if (item.Direction == BuySellDirection.Buy)
                {
                    #region 两融业务账户资金验证 （股票买入限制）
                    BaseLib.Bean.HoldInfoDispStockHK hold = null;
                    // For US buys, a failed StcokBuyValidate that returns a holding sends a buy
                    // for that holding's whole FCanTradeVol, with final argument "2", in place of
                    // the quick order. This is the same route DoOrder takes through
                    // DoOrderClearShortSellAM. A failure without a holding just stops.
                    if (StockInfo.MarketType == GlobalConstants.MarketType_StockAM && !GlobalFunctions.StcokBuyValidate(StockInfo, TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, out hold))
                    {
                        if (hold == null)
                        {
                            return;
                        }
                        #region 生成委托
                        netInfo = BusinessFunction.GetOrderInfoByStock(item.Direction, StockInfo, orderType, orderPrice, hold.FCanTradeVol, FormTradeStockHK.userType, "1", out weituo, "2");
                        #endregion
                        InfoData infoData = new InfoData();
                        infoData.Info = netInfo;
                        infoData.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                        TriggerEvent(this.form, new InfoEvent(infoData));
                        return;
                    }
                    // The funds check uses the final quantity and the market price converted to
                    // decimal.
                    int iQuickCounts = GlobalFunctions.PaseInt(quickCounts);
                    decimal dOdrPrice = GlobalFunctions.PaseDecimal(orderPrice);
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(StockInfo, iQuickCounts, dOdrPrice, orderType, false))
                    {
                        return;
                    }
                    #endregion
                }
                #region 下单
                // Every order sent from here uses InfoType TradeStockHK_Send_OrderInfo, US orders
                // included; only the US clear order above uses the TradeStockAM type.
                netInfo = BusinessFunction.GetOrderInfoByStock(item.Direction, StockInfo, orderType, orderPrice, quickCounts, FormTradeStockHK.userType, "1", out weituo, "");
                InfoData info = new InfoData();
                info.Info = netInfo;
                info.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                TriggerEvent(this.form, new InfoEvent(info));
                #endregion
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 快捷下国内期货单
        /// </summary>
        private void DoQuickFuturesInner(QuickOrderItem item, string quickRate)
        {
            try
            {
                #region 常规数据验证
                if (StockInfo == null)
                {
                    return;
                }
                #endregion
                #region 开平类型默认自动
                // Quick inner orders always use TRADE_KAIPING_AUTO, and no position test runs
                // here.
                string kaiping = GlobalConstants.TRADE_KAIPING_AUTO;
                #endregion

                #region 资金验证
                // The funds lookup splits on InnerTradeFlag and FuturesCNOut in the same way as
                // CheckContract: through StockInfo, or by currency in ZiJinDataListFuturesCNInner.
                if (GlobalValues.InnerTradeFlag || StockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    if (GlobalFunctions.getZiJinInfoByStockInfo(StockInfo) == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", StockInfo.currencyNo));
                        return;
                    }
                }
                else
                {
                    if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == StockInfo.currencyNo) == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", StockInfo.currencyNo));
                        return;
                    }
                }
                #endregion

                #region 获取下单数量
                string quickCounts = "0";
                if (item.Direction == BuySellDirection.Buy)
                {
                    quickCounts = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else if (item.Direction == BuySellDirection.Sell)
                {
                    quickCounts = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + item.Direction);
                    return;
                }
                // The multiple is parsed as a decimal and the product rounded to a whole number by
                // ChinaRound, so fractional multiples are accepted. Example: multiple 2 with a
                // default of 3 gives "6".
                quickCounts = (int)GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(quickRate) * GlobalFunctions.PaseInt(quickCounts), 0) + "";
                if (quickCounts == "0")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    return;
                }
                #endregion
                #region 获取下单价格
                // Empty or zero prices stop the order with message key Msg_Content_100038, which
                // differs from the key DoQuickStock uses.
                string orderPrice = StockInfo.GetMarketPrice(item);
                if (orderPrice.IsNull() || orderPrice.Decimal() == 0)
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + item.Direction);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                    return;
                }
                #endregion

                #region 创建委托
                NetInfo netInfo = new NetInfo();
                OrderInfo weituo = new OrderInfo();
                #endregion

                // InfoType for the single-order path, set below from InnerTradeFlag and
                // FuturesCNOut.
                int type = 0;

                #region 加工数据 并下单
                // Inner and INE (FuturesCNOut) contracts let getFuturesInnerOrderInfo split the
                // order. Other contracts build a single order.
                if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesInner || StockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    //加工委托数据列表并下单
                    ExecQuickOrderFuturesInner(kaiping, item.Direction, quickCounts, orderPrice);
                }
                else
                {
                    #region 生成国内委托 
                    // Built with the Limit type and validDate "1"; weituo receives the OrderInfo
                    // that the builder derived.
                    netInfo = BusinessFunction.GetOrderInfoByFutures(item.Direction, StockInfo, OrderType.Limit.GetValue(), orderPrice, quickCounts.ToString(), FormTradeFuturesCN.userType, kaiping, "", "1", "", "", out weituo);
                    #region 带有增减仓标记的国内委托不能操作
                    // Any addReduce other than "1" on the built order hands the quantity to
                    // DoOrderFuturesInnerPingCang, which splits it across the holding, and the
                    // built packet is discarded.
                    if (weituo.addReduce != "1")
                    {
                        DoOrderFuturesInnerPingCang(item.Direction, quickCounts.ToString(), orderPrice);
                        return;
                    }
                    #endregion

                    // The numeric codes 1055 and 1129 are chosen by the same InnerTradeFlag or
                    // FuturesCNOut test used elsewhere in this class.
                    if (GlobalValues.InnerTradeFlag || StockInfo.TradeType == TradeType.FuturesCNOut)
                    {
                        #region 下国内委托
                        type = 1055;
                        #endregion
                    }
                    else
                    {
                        type = 1129;
                    }


                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = type;
                    TriggerEvent(this.form, new InfoEvent(info));
                    #endregion
                }
                #endregion
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 加工国内期货或上海能源自动下单
        /// </summary>
        /// <param name="kaiping">开平类型</param>
        /// <param name="direct">买卖方向</param>
        /// <param name="orderVol">委托数量</param>
        /// <param name="orderPrice">委托价格</param>
        private void ExecQuickOrderFuturesInner(string kaiping, BuySellDirection direct, string orderVol, string orderPrice)
        {
            // The helper may split one request into several packets. A null or empty result is
            // only logged, and nothing is sent.
            List<NetInfo> infoList = BusinessFunction.getFuturesInnerOrderInfo(StockInfo, direct, kaiping, orderPrice, GlobalFunctions.PaseInt(orderVol));
            if (infoList == null || infoList.Count == 0)
            {
                GlobalFunctions.logOperation("生成国内期货或上海能源快速下单数据失败！code=" + StockInfo.code + ";buySaleName=" + direct + ";kaiping=" + kaiping + ";orderPrice=" + orderPrice + ";orderNumber=" + orderVol);
            }

            if (infoList != null && infoList.Count > 0)
            {
                for (int i = 0; i < infoList.Count; i++)
                {
                    NetInfo netInfo = infoList[i];

                    InfoData infoData = new InfoData();
                    infoData.Info = netInfo;
                    // InfoType is chosen per packet by the InnerTradeFlag or FuturesCNOut test.
                    if (GlobalValues.InnerTradeFlag || StockInfo.TradeType == TradeType.FuturesCNOut)
                    {
                        infoData.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    }
                    else
                    {
                        infoData.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                    }
                    TriggerEvent(this.form, new InfoEvent(infoData));
                    // Each send is followed by a 10 ms pause on the calling thread, which keeps
                    // packets at least 10 ms apart; three packets block the caller for about 30
                    // ms.
                    Thread.Sleep(10);
                }
            }
        }
        /// <summary>
        /// 快捷下国际期货单
        /// </summary>
        private void DoQuickFutures(QuickOrderItem item, string quickRate)
        {
            try
            {
                #region 常规数据验证
                if (StockInfo == null)
                {
                    return;
                }

                // Silent gates: no order goes out when isCanMakeOrder is false, or while
                // waitEndCancelFlag is set. The auto-cancel helpers set that flag when they park
                // an order behind pending cancels.
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }

                if (GlobalValues.waitEndCancelFlag)
                {
                    return;
                }
                #endregion
                #region 资金验证
                // A missing funds record stops the order with a message naming the currency.
                if (GlobalFunctions.getZiJinInfoByStockInfo(StockInfo) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", StockInfo.currencyNo));
                    return;
                }
                #endregion

                #region 获取下单数量
                string quickCounts = "0";
                if (item.Direction == BuySellDirection.Buy)
                {
                    quickCounts = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else if (item.Direction == BuySellDirection.Sell)
                {
                    quickCounts = GlobalFunctions.getDefaultOrderNumberByStockInfo(StockInfo, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + item.Direction);
                    return;
                }
                // Same decimal-multiple rounding as DoQuickFuturesInner, formatted with the "#"
                // pattern.
                quickCounts = ((int)GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(quickRate) * GlobalFunctions.PaseInt(quickCounts), 0)).ToString("#");
                if (quickCounts == "0")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    return;
                }
                #endregion
                #region 获取下单价格
                string orderPrice = StockInfo.GetMarketPrice(item);
                if (orderPrice.IsNull() || orderPrice.Decimal() == 0)
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + item.Direction);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                    return;
                }
                #endregion

                #region 5条纸交易规则
                // DoOrderFilter can veto the order for the contract; no message is shown here.
                if (!GlobalFunctions.DoOrderFilter(StockInfo))
                {
                    return;
                }
                #endregion

                #region 创建委托
                NetInfo netInfo = new NetInfo(); ;
                OrderInfo weituo = new OrderInfo();

                #endregion

                #region 开平类型验证

                string kaiping = "";
                int canPingCangNum = 0;
                int totalHoldNumber = 0;
                bool isInputOutMaxHold = false;
                // Three settings are read per order: the close cancel method, and the two flags
                // whose value "1" enables the open-full and the close auto-cancel handling.
                string autoCancel = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", GlobalValues.SelfParamSetConfig);
                string kaimanAutoCancel = GlobalFunctions.getIniValueFromDic("common", "common_kaiman_auto_cancel_flag", GlobalValues.SelfParamSetConfig);
                string pingcangAutoCancel = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_auto_cancel_flag", GlobalValues.SelfParamSetConfig);

                // Exchanges that support PINGJIN, and FuturesCNOut, skip the position logic below.
                // They send a TRADE_KAIPING_AUTO order through ExecQuickOrderFuturesInner, so no
                // auto-cancel applies to them.
                if (GlobalFunctions.isSupportPingJin(StockInfo.jiaoyisuo) || StockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    #region 支持平今的期货直接自动下单
                    ExecQuickOrderFuturesInner(GlobalConstants.TRADE_KAIPING_AUTO, item.Direction, quickCounts, orderPrice);
                    return;
                    #endregion
                }
                else
                {
                    int paiDuiNumber = 0;
                    int reverseContractPaiDuiNumber = 0;
                    // calContractPaiDuiNumberFutures returns two counts: paiDuiNumber is used for
                    // buys and reverseContractPaiDuiNumber for sells.
                    GlobalFunctions.calContractPaiDuiNumberFutures(StockInfo.jiaoyisuo, StockInfo.code, out paiDuiNumber, out reverseContractPaiDuiNumber);

                    int sellHoldNumber = 0;
                    int buyHoldNumber = 0;
                    GlobalFunctions.calContractHoldNumberFutures(StockInfo.jiaoyisuo, StockInfo.code, out buyHoldNumber, out sellHoldNumber);

                    //相抵
                    if (sellHoldNumber > buyHoldNumber)
                    {
                        // Long and short holdings are netted so that only one side stays positive.
                        // Example: 5 buy and 3 sell become 2 buy and 0 sell.
                        sellHoldNumber = sellHoldNumber - buyHoldNumber;
                        buyHoldNumber = 0;
                    }
                    else
                    {
                        buyHoldNumber = buyHoldNumber - sellHoldNumber;
                        sellHoldNumber = 0;
                    }

                    // A buy looks at the net sell holding, and a sell at the net buy holding.
                    int holdNumber = 0;
                    //设置标志
                    if (item.Direction == BuySellDirection.Buy)
                    {
                        totalHoldNumber = paiDuiNumber;
                        holdNumber = sellHoldNumber;
                    }
                    else
                    {
                        totalHoldNumber = reverseContractPaiDuiNumber;
                        holdNumber = buyHoldNumber;
                    }

                    if (holdNumber > 0)
                    {
                        kaiping = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        // The closable amount is the net holding minus the count from
                        // calContractPaiDuiNumberFutures for this side. Example: 4 net sell with 1
                        // counted leaves 3 closable.
                        canPingCangNum = holdNumber - totalHoldNumber;
                        // isInputOutMaxHold is set whenever the cancel method is "0"; with any
                        // other method, only when the requested quantity exceeds the closable
                        // amount.
                        if (autoCancel == "0")
                        {
                            isInputOutMaxHold = true;
                        }
                        else if ((GlobalFunctions.PaseInt(quickCounts)) > canPingCangNum)
                        {
                            isInputOutMaxHold = true;
                        }
                    }
                    else
                    {
                        // With no opposite holding, the order uses KAICANG.
                        kaiping = GlobalConstants.TRADE_KAIPING_KAICANG;
                    }
                }

                //校正委托数量
                if (kaiping != GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    // A closing order larger than a positive closable amount is trimmed to it; for
                    // example, 5 requested with 3 closable sends 3. When the closable amount is 0
                    // or less, the request is left as is.
                    if (canPingCangNum > 0 && (GlobalFunctions.PaseInt(quickCounts)) > canPingCangNum && GlobalFunctions.PaseInt(quickCounts) > canPingCangNum)
                    {
                        quickCounts = canPingCangNum.ToString();
                    }
                }
                // A zero quantity is only logged; no message box appears.
                if (GlobalFunctions.PaseInt(quickCounts) == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + item.Direction);
                    return;
                }
                #endregion

                #region 仓位设置及验证
                // YingSunSetMsg receives the final code, direction and quantity and may stop the
                // order.
                if (!GlobalFunctions.YingSunSetMsg(StockInfo.code, item.Direction, quickCounts))
                {
                    return;
                }
                #endregion

                #region 下单
                // Order type "1" with validDate "1"; the result goes to one of the three senders
                // below.
                netInfo = BusinessFunction.GetOrderInfoByFutures(item.Direction, StockInfo, "1", orderPrice, quickCounts, FormTradeFutures.userType, kaiping, "", "1", "", "", out weituo);

                // KAICANG orders take the open-full auto-cancel path only when that flag is "1".
                // Closing orders take the close auto-cancel path only when that flag is "1",
                // isInputOutMaxHold is set and the count from calContractPaiDuiNumberFutures is
                // positive.
                if (kaiping.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    if (kaimanAutoCancel == "1")//开仓开满自动撤单
                    {
                        DoKaiManAutoCancel(netInfo, weituo, StockInfo, kaiping);
                        return;
                    }
                }
                else
                {
                    if (isInputOutMaxHold && totalHoldNumber > 0 && pingcangAutoCancel == "1")//平仓自动撤单
                    {
                        DoPingCangAutoCancel(netInfo, weituo, StockInfo, canPingCangNum);
                        return;
                    }
                }

                //正常下单，不需进行平仓自动降价，开满自动撤单等处理
                DoOrderDirectly(netInfo, weituo);
                #endregion
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 根据交易类型获取快速下单下单倍数
        /// </summary>
        /// <param name="TradeType"></param>
        /// <returns></returns>
        public string GetQuickRateByTradeType(ZDEnumCls.TradeKind TradeType)
        {
            // Defaults to "1" for kinds with no stored multiple. FutureOut and FutureIn read their
            // own key, and whatever is stored there, even empty text, is returned unchanged.
            string result = "1";
            string dataName = "";
            string dataSectionName = "";
            if (TradeType == ZDEnumCls.TradeKind.FutureOut)
            {
                dataName = "quick_Multiple_Futures";
                dataSectionName = "quickfutures";
            }
            else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
            {
                dataName = "quick_Multiple_FuturesCN";
                dataSectionName = "quickfuturescn";
            }
            if (!string.IsNullOrEmpty(dataName))
            {
                result = GlobalFunctions.getIniValueFromDic(dataSectionName, dataName, GlobalValues.SelfParamSetConfig);
            }
            return result;
        }
        /// <summary>
        /// 根据交易类型保存快速下单下单倍数
        /// </summary>
        /// <param name="TradeType"></param>
        /// <returns></returns>
        public void SaveQuickRateByTradeType(ZDEnumCls.TradeKind TradeType, string rate)
        {
            // Writes only for FutureOut and FutureIn, to the same keys that
            // GetQuickRateByTradeType reads; other kinds are silently ignored.
            string dataName = "";
            string dataSectionName = "";
            if (TradeType == ZDEnumCls.TradeKind.FutureOut)
            {
                dataName = "quick_Multiple_Futures";
                dataSectionName = "quickfutures";
            }
            else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
            {
                dataName = "quick_Multiple_FuturesCN";
                dataSectionName = "quickfuturescn";
            }
            if (!string.IsNullOrEmpty(dataName))
            {
                GlobalFunctions.updateDictionaryValue(dataSectionName, dataName, rate, GlobalValues.SelfParamSetConfig, true);
            }
        }

        /// <summary>
        /// 根据交易类型获取默认下单类型
        /// </summary>
        /// <param name="TradeType"></param>
        /// <returns></returns>
        public string GetDefaultOrderTypeByTradeType(ZDEnumCls.TradeKind TradeType)
        {
            // Only FutureOut has a stored default order type; every other kind returns "1".
            string result = "1";
            string dataName = "";
            if (TradeType == ZDEnumCls.TradeKind.FutureOut)
            {
                dataName = "common_order_default_orderType_futures";
            }
            if (!string.IsNullOrEmpty(dataName))
            {
                result = GlobalFunctions.getIniValueFromDic("common", dataName, GlobalValues.SelfParamSetConfig);
            }
            return result;
        }
        /// <summary>
        /// 委托
        /// </summary>
        public string DoOrder(BuySellDirection orderDirect, string price, string quantity, string kaiping, string validDate, string triggerPrice, string showVol, string minVol, string orderType, string orderTypeNm, string orderTypePrice, string orderTypePriceNm, bool isSellOut = false, bool isNormalOrder = true)
        {
            // Builds and sends one order, or a series for inner futures, for StockInfo, and
            // returns its localSystemCode. It returns an empty string when the user cancels a
            // confirmation or nothing could be built. orderType, kaiping, triggerPrice, validDate,
            // showVol and minVol feed the futures builders, while stock orders use orderTypePrice
            // instead.
            NetInfo netInfo = new NetInfo();
            OrderInfo orderInfo = new OrderInfo();

            int type = 0;
            // The confirmation setting is read per order; isNormalOrder false blanks it, so
            // automated closes send without a dialog.
            string showConfirm = GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig);
            if (!isNormalOrder)
            {
                showConfirm = "";//检查是否需要弹出确认提示
            }

            // Branches are tested in order, so a US-market stock takes the MarketType_StockAM
            // branch and never reaches the general stock branch.
            if (StockInfo.TradeType == TradeType.Futures)
            {
                // The futures confirmation goes through FormOrderConfirm, and the InfoType is the
                // numeric 1055, the same code DoQuickFuturesInner uses.
                netInfo = BusinessFunction.GetOrderInfoByFutures(orderDirect, StockInfo, orderType, price, quantity, FormTradeFutures.userType, kaiping, triggerPrice, validDate, showVol, minVol, out orderInfo);
                if (showConfirm == "1")
                {
                    if (!FormOrderConfirm.Instance.ShowConfirm(StockInfo, orderInfo))
                        return string.Empty;
                }
                type = 1055;
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_StockAM)
            {
                // US buys that are not sell-outs first pass StcokBuyValidate on the NASD lists. A
                // failure that returns a holding returns the result of DoOrderClearShortSellAM in
                // place of this order; a failure without a holding returns empty.
                if (!isSellOut)
                {
                    if (orderDirect == BuySellDirection.Buy)
                    {
                        BaseLib.Bean.HoldInfoDispStockHK hold = null;
                        //检查
                        if (!GlobalFunctions.StcokBuyValidate(StockInfo, TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, out hold))
                        {
                            if (hold == null)
                            {
                                return string.Empty;
                            }
                            //平仓
                            return DoOrderClearShortSellAM(hold, orderTypePrice, orderTypePriceNm, price);
                        }
                    }
                }
                // kaiping is forwarded only for sell-outs; normal US orders pass an empty last
                // argument to GetOrderInfoByStock.
                kaiping = isSellOut ? kaiping : "";
                netInfo = BusinessFunction.GetOrderInfoByStock(orderDirect, StockInfo, orderTypePrice, price, quantity, FormTradeStockHK.userType, "1", out orderInfo, kaiping);
                if (showConfirm == "1")
                {
                    if (!FormOrderConfirm.Instance.ShowConfirm(StockInfo, orderInfo))
                        return string.Empty;
                }
                type = 1096;
            }
            else if ((TradeType.StockSGQ | TradeType.StockHK | TradeType.StockAM).Contains(StockInfo.TradeType))
            {
                // SGQ, HK and the remaining US trade types use the generic stock builder with an
                // empty last argument and InfoType 1040.
                netInfo = BusinessFunction.GetOrderInfoByStock(orderDirect, StockInfo, orderTypePrice, price, quantity, FormTradeStockHK.userType, "1", out orderInfo, "");
                if (showConfirm == "1")
                {
                    if (!FormOrderConfirm.Instance.ShowConfirm(StockInfo, orderInfo))
                        return string.Empty;
                }
                type = 1040;
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesInner || StockInfo.TradeType == TradeType.FuturesCNOut)
            {
                // Inner futures and FuturesCNOut can produce several packets. An empty result is
                // logged and an empty code is returned.
                List<NetInfo> infoList = BusinessFunction.getFuturesInnerOrderInfo(StockInfo, orderDirect, kaiping, price, GlobalFunctions.PaseInt(quantity));
                if (infoList == null || infoList.Count == 0)
                {
                    GlobalFunctions.logOperation("生成国内期货或上海能源下单数据失败！code=" + StockInfo.code + ";buySaleName=" + orderDirect + ";kaiping=" + kaiping + ";orderPrice=" + price + ";orderNumber=" + quantity);
                    return "";
                }
                // The confirmation shows every packet at once: each packet's infoT is read back
                // into an OrderInfo with MyReadString, and one Cancel drops them all.
                if (showConfirm == "1")
                {
                    List<OrderInfo> orderList = new List<OrderInfo>();
                    for (int i = 0; i < infoList.Count; i++)
                    {
                        NetInfo netInfo_1 = infoList[i];
                        OrderInfo orderInfo_1 = new OrderInfo();
                        orderInfo_1.MyReadString(netInfo_1.infoT);
                        orderList.Add(orderInfo_1);
                    }
                    if (!FormOrderConfirm.Instance.ShowConfirm(StockInfo, orderList))
                        return string.Empty;
                }

                if (infoList != null && infoList.Count > 0)
                {
                    for (int i = 0; i < infoList.Count; i++)
                    {
                        NetInfo netInfo_1 = infoList[i];

                        InfoData infoData = new InfoData();
                        infoData.Info = netInfo_1;
                        if (GlobalValues.InnerTradeFlag || StockInfo.TradeType == TradeType.FuturesCNOut)
                        {
                            infoData.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        }
                        else
                        {
                            infoData.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                        }
                        TriggerEvent(this.form, new InfoEvent(infoData));
                        // Packets go out 10 ms apart, as in ExecQuickOrderFuturesInner.
                        Thread.Sleep(10);
                    }
                    // Returns the last packet's localSystemCode; the codes of earlier packets are
                    // not returned.
                    return infoList[infoList.Count - 1].localSystemCode;//委托之后
                }
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                // The spot confirmation is a plain OK/Cancel box whose text comes from
                // GetSpotConfirmMsg with orderTypePriceNm; the InfoType is 1211.
                netInfo = BusinessFunction.GetOrderInfoBySpot(orderDirect, StockInfo, price, quantity, FormTradeSpotGoldOld.userType, kaiping, out orderInfo);
                if (showConfirm == "1")
                {
                    if (MessageBox.Show(BusinessFunction.GetSpotConfirmMsg(orderInfo, StockInfo, orderTypePriceNm), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return string.Empty;
                    }
                }
                type = 1211;
            }
            // The single-packet branches share this send, and the code returned belongs to the
            // packet just raised.
            InfoData info = new InfoData();
            info.Info = netInfo;
            info.InfoType = type;
            TriggerEvent(this.form, new InfoEvent(info));
            return netInfo.localSystemCode;
        }
        /// <summary>
        /// 加工国内期货或上海能源平仓数据下单
        /// </summary>
        /// <param name="BuySale">买卖方向</param>
        /// <param name="orderNum">委托数量</param>
        /// <param name="orderPrice">委托价格</param>
        public string DoOrderFuturesInnerPingCang(BuySellDirection BuySale, string orderNum, string orderPrice)
        {
            try
            {
                // Closes inner futures positions for a requested quantity, using PINGJIN on
                // today's positions where the exchange supports it and PINGCANG for the rest.
                // obuySale is the opposite of the order direction, so a sell closes the buy-side
                // holding and a buy closes the sale-side one.
                string obuySale = BuySale == BuySellDirection.Sell ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                string orderKaiPingPingJin = "";
                string orderKaiPingPingCang = "";
                string oweituoDirectory = "";
                // pingJinNum and pingCangNum start at 0 and are not changed below, so every
                // calculation uses the raw holding counts.
                int pingJinNum = 0;
                int pingCangNum = 0;

                HoldInfoInner holdInfo = null;
                string holdDirect = "";
                if (obuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    holdDirect = GlobalConstants.HOLD_DIRECTORY_BUY;
                }
                else
                {
                    holdDirect = GlobalConstants.HOLD_DIRECTORY_SALE;
                }
                // With isInnerHoldTwoRecordFlag, each side has its own record, filtered by
                // buySale; otherwise there is one record per code. The CN list is searched before
                // the INE list.
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == StockInfo.code && p.buySale == holdDirect);
                    if (holdInfo == null)
                        holdInfo = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == StockInfo.code && p.buySale == holdDirect);
                }
                else
                {
                    holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == StockInfo.code);
                    if (holdInfo == null)
                        holdInfo = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == StockInfo.code);
                }
                string userInfo = GlobalValues.CurrentUserFuturesInner;
                //需要下平仓单
                //价格类型
                string priceType = "1";
                // A buy closes sale-side positions. With today's positions and PINGJIN support: if
                // today's count covers the request, one PINGJIN order is sent and its code
                // returned. Otherwise today's count goes out as PINGJIN and the rest as PINGCANG,
                // capped at the older positions. Example: today 2, total 5, request 4 gives
                // PINGJIN 2 and PINGCANG 2; request 7 gives PINGJIN 2 and PINGCANG 3, and the
                // remaining 2 are not sent.
                if (BuySale == BuySellDirection.Buy)
                {
                    if (holdInfo.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))
                    {
                        orderKaiPingPingJin = GlobalConstants.TRADE_KAIPING_PINGJIN;
                        if ((holdInfo.todayHoldSaleNumber - pingJinNum) >= GlobalFunctions.PaseInt(orderNum))
                        {
                            oweituoDirectory = orderNum;
                            return OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingJin);
                        }
                        // In the split case, the codes from the partial sends are ignored, and the
                        // method returns an empty string at the end.
                        oweituoDirectory = (holdInfo.todayHoldSaleNumber - pingJinNum).ToString();
                        if (oweituoDirectory != "0")
                        {
                            OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingJin);
                        }
                        int juesePingJin = GlobalFunctions.PaseInt(orderNum) - (holdInfo.todayHoldSaleNumber - pingJinNum);
                        orderKaiPingPingJin = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        if ((holdInfo.totalHoldSaleNumber - holdInfo.todayHoldSaleNumber - pingCangNum) >= juesePingJin)
                        {
                            oweituoDirectory = juesePingJin.ToString();
                        }
                        else
                        {
                            oweituoDirectory = (holdInfo.totalHoldSaleNumber - holdInfo.todayHoldSaleNumber - pingCangNum).ToString();
                        }
                        OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingJin);
                    }
                    else if (holdInfo.totalHoldSaleNumber > 0)
                    {
                        // Without PINGJIN support, or with no positions today, a single PINGCANG
                        // order goes out for the request or the total holding, whichever is
                        // smaller. Example: total 3 with request 5 sends 3.
                        orderKaiPingPingCang = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        if ((holdInfo.totalHoldSaleNumber - pingCangNum) >= GlobalFunctions.PaseInt(orderNum))
                        {
                            oweituoDirectory = orderNum;
                        }
                        else
                        {
                            oweituoDirectory = (holdInfo.totalHoldSaleNumber - pingCangNum).ToString();
                        }
                        OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingCang);
                    }
                }
                else
                {
                    // A sell mirrors the buy branch, using the buy-side counts.
                    if (holdInfo.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))
                    {
                        orderKaiPingPingJin = GlobalConstants.TRADE_KAIPING_PINGJIN;
                        if ((holdInfo.todayHoldBuyNumber - pingJinNum) >= GlobalFunctions.PaseInt(orderNum))
                        {
                            oweituoDirectory = orderNum;
                            return OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingJin);
                        }
                        oweituoDirectory = (holdInfo.todayHoldBuyNumber - pingJinNum).ToString();
                        if (oweituoDirectory != "0")
                        {
                            OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingJin);
                        }
                        int juesePingJin = GlobalFunctions.PaseInt(orderNum) - (holdInfo.todayHoldBuyNumber - pingJinNum);
                        orderKaiPingPingJin = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        if ((holdInfo.totalHoldBuyNumber - holdInfo.todayHoldBuyNumber - pingCangNum) >= juesePingJin)
                        {
                            oweituoDirectory = juesePingJin.ToString();
                        }
                        else
                        {
                            oweituoDirectory = (holdInfo.totalHoldBuyNumber - holdInfo.todayHoldBuyNumber - pingCangNum).ToString();
                        }
                        OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingJin);
                    }
                    else if (holdInfo.totalHoldBuyNumber > 0)
                    {
                        orderKaiPingPingCang = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        if ((holdInfo.totalHoldBuyNumber - pingCangNum) >= GlobalFunctions.PaseInt(orderNum))
                        {
                            oweituoDirectory = orderNum;
                        }
                        else
                        {
                            oweituoDirectory = (holdInfo.totalHoldBuyNumber - pingCangNum).ToString();
                        }
                        OrderFuturesInnerPingCang(BuySale, orderPrice, oweituoDirectory, priceType, orderKaiPingPingCang);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            // Reached after the split or PINGCANG-only sends, after an exception, or when the
            // holding has nothing on the needed side.
            return string.Empty;
        }
        /// <summary>
        /// 国内期货或上海能源平仓下单
        /// </summary>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <param name="orderVol"></param>
        /// <param name="priceType"></param>
        /// <param name="kaiping"></param>
        private string OrderFuturesInnerPingCang(BuySellDirection buySale, string orderPrice, string orderVol, string priceType, string kaiping)
        {
            try
            {
                // Sends one closing packet with the given price type and kaiping, validDate "1"
                // and FormTradeFuturesCNOld.userType.
                NetInfo netInfo = new NetInfo();
                OrderInfo weituo = new OrderInfo();
                netInfo = BusinessFunction.GetOrderInfoByFutures(buySale, StockInfo,
                        priceType, orderPrice, orderVol, FormTradeFuturesCNOld.userType, kaiping, "", "1", "", "", out weituo);
                InfoData info = new InfoData();
                info.Info = netInfo;
                // Here the InfoType split tests the exchange code "NY-INE" rather than
                // TradeType.FuturesCNOut.
                if (GlobalValues.InnerTradeFlag || StockInfo.jiaoyisuo == "NY-INE")
                {
                    info.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                }
                else
                {
                    info.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                }
                TriggerEvent(this.form, new InfoEvent(info));
                // Returns the packet's localSystemCode, or an empty string after an exception.
                return netInfo.localSystemCode;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return string.Empty;
        }
        /// <summary>
        /// 处理平仓自动撤单
        /// </summary>
        /// <param name="obj">下单返回数据</param>
        /// <param name="weituo">下单委托数据</param>
        /// <param name="stockInfo">下单合约</param>
        /// <param name="canPingCangNum">可平仓数</param>
        public void DoPingCangAutoCancel(NetInfo obj, OrderInfo weituo, StockInfo stockInfo, int canPingCangNum)
        {
            try
            {
                // Acts only when the built order's addReduce is PINGCANG; any other order is
                // neither sent nor cancelled here.
                string autoCancel = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", GlobalValues.SelfParamSetConfig);
                if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                {
                    //先判断是不是有相反的标记 如果有则撤单
                    for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        // Walks the shared pending list from the end and re-tests the index
                        // against the current count each time. Entries removed during the walk are
                        // therefore skipped instead of read past the end.
                        if ((GlobalValues.GuaDanDataList.Count - 1) >= i)
                        {
                            // Candidates are pending orders in status YIPAIDUI or BUFEN with the
                            // same code and exchange as StockInfo, whose buySale equals
                            // getBuySaleByCode of the new order's buySale.
                            if (GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) || GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                            {
                                if (GlobalValues.GuaDanDataList[i].buySale.Equals(GlobalFunctions.getBuySaleByCode(weituo.buySale)) && GlobalValues.GuaDanDataList[i].code.Equals(weituo.code) && GlobalValues.GuaDanDataList[i].jiaoyisuo_code.Equals(this.StockInfo.jiaoyisuo))
                                {
                                    WeiTuoInfo cancelInfo = GlobalFunctions.changeGuaDanToWeiTuo(GlobalValues.GuaDanDataList[i]);
                                    // Additions to the shared autoCancelList are made under its
                                    // lock.
                                    lock (GlobalValues.autoCancelList)
                                    {
                                        GlobalValues.autoCancelList.Add(cancelInfo);
                                    }
                                }
                            }
                        }
                    }
                    //平仓撤单
                    if (GlobalValues.autoCancelList.Count > 0)
                    {
                        // While cancels are pending, waitEndCancelFlag is set and the new packet
                        // is parked in waitEndCancelOrderList rather than sent; this method does
                        // not send it later.
                        GlobalFunctions.logOperation("平仓自动撤单开始！撤单数=" + GlobalValues.autoCancelList.Count);
                        GlobalValues.waitEndCancelFlag = true;
                        for (int i = GlobalValues.autoCancelList.Count - 1; i >= 0; i--)
                        {
                            CancelSingleWeituoInfo(GlobalValues.autoCancelList[i], StockInfo);
                        }
                        lock (GlobalValues.waitEndCancelOrderList)
                        {
                            GlobalValues.waitEndCancelOrderList.Add(obj);
                        }
                    }
                    else
                    {
                        //校正委托数量
                        if (canPingCangNum > 0)
                        {
                            // With nothing to cancel, the quantity is corrected before sending.
                            // With method "0" it is only lowered to the closable amount; otherwise
                            // it is set to that amount outright. Example: with 3 closable and 2
                            // ordered, the order stays at 2 under "0" and becomes 3 otherwise.
                            if (autoCancel == "0")
                            {
                                if ((GlobalFunctions.PaseInt(weituo.orderNumber)) > canPingCangNum)
                                {
                                    weituo.orderNumber = canPingCangNum.ToString();
                                }
                            }
                            else
                            {
                                weituo.orderNumber = canPingCangNum.ToString();
                            }
                        }
                        // infoT is serialised again from weituo so the packet carries the
                        // corrected quantity.
                        obj.infoT = weituo.MyToString();
                        DoOrderDirectly(obj, weituo);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 处理开满自动撤单
        /// </summary>
        /// <param name="weituo">下单数据</param>
        /// <param name="stockInfo">下单合约</param>
        /// <param name="obj">下单返回数据</param>
        /// <param name="addReduce">开平仓类型</param>
        public void DoKaiManAutoCancel(NetInfo obj, OrderInfo weituo, StockInfo stockInfo, string addReduce)
        {
            try
            {
                //只有开仓时才开满撤单
                if (addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    // Open-full test: the order counts as exceeding the limit when
                    // calMaxOrderNumberFutures for this direction and price is below the ordered
                    // quantity. Example: a maximum of 4 with 6 ordered triggers the cancel
                    // handling.
                    bool inputMaxKai = false;
                    if (GlobalFunctions.calMaxOrderNumberFutures(stockInfo.jiaoyisuo, weituo.code, (BuySellDirection)weituo.buySale.Int(), weituo.orderPrice) < GlobalFunctions.PaseInt(weituo.orderNumber))
                    {
                        inputMaxKai = true;
                    }
                    if (inputMaxKai)//进行了开满交易
                    {
                        //1.先判断是不是有相反的标记 如果有则撤单
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            if ((GlobalValues.GuaDanDataList.Count - 1) >= i)
                            {
                                if (GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) || GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                                {
                                    // Same candidate test as the close path, but the exchange
                                    // comes from the stockInfo parameter, while the cancels are
                                    // raised for the StockInfo field.
                                    if (GlobalValues.GuaDanDataList[i].buySale.Equals(GlobalFunctions.getBuySaleByCode(weituo.buySale)) && GlobalValues.GuaDanDataList[i].code.Equals(weituo.code) && GlobalValues.GuaDanDataList[i].jiaoyisuo_code.Equals(stockInfo.jiaoyisuo))
                                    {
                                        WeiTuoInfo cancelInfo = GlobalFunctions.changeGuaDanToWeiTuo(GlobalValues.GuaDanDataList[i]);
                                        lock (GlobalValues.autoCancelList)
                                        {
                                            GlobalValues.autoCancelList.Add(cancelInfo);
                                        }
                                    }
                                }
                            }
                        }
                        //开满后自动撤单
                        if (GlobalValues.autoCancelList.Count > 0)
                        {
                            GlobalFunctions.logOperation("开满自动撤单开始！撤单数=" + GlobalValues.autoCancelList.Count);
                            // Pending cancels park the packet in waitEndCancelOrderList and set
                            // waitEndCancelFlag, as in DoPingCangAutoCancel.
                            GlobalValues.waitEndCancelFlag = true;
                            for (int i = GlobalValues.autoCancelList.Count - 1; i >= 0; i--)
                            {
                                CancelSingleWeituoInfo(GlobalValues.autoCancelList[i], StockInfo);
                            }
                            lock (GlobalValues.waitEndCancelOrderList)
                            {
                                GlobalValues.waitEndCancelOrderList.Add(obj);
                            }
                        }
                        else
                        {
                            // Nothing to cancel: the order is sent at once, without quantity
                            // correction.
                            DoOrderDirectly(obj, weituo);
                        }
                    }
                    else
                    {
                        // The quantity fits within the limit, so the order is sent unchanged.
                        DoOrderDirectly(obj, weituo);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 进行常规下单
        /// </summary>
        private void DoOrderDirectly(NetInfo netInfo, OrderInfo weituo)
        {
            // When weituo.buySale is "2", canSellOptionFlag is false and productType is "O" or
            // "期权", checkSellOption must accept the quantity or nothing is sent.
            if (weituo.buySale == "2" && !GlobalValues.canSellOptionFlag)
            {
                if (StockInfo.productType.Equals("O") || StockInfo.productType.Equals("期权"))
                {
                    if (!GlobalFunctions.checkSellOption(StockInfo, weituo.orderNumber))
                    {
                        return;
                    }
                }
            }
            InfoData info = new InfoData();
            info.Info = netInfo;
            // Always raised with InfoType TradeFutures_Send_OrderInfo, whatever market StockInfo
            // belongs to.
            info.InfoType = InfoType.TradeFutures_Send_OrderInfo;
            TriggerEvent(this.form, new InfoEvent(info));
        }

        /// <summary>
        /// 美股市价国产委托
        /// </summary>
        public void DoOrderPingCangAM(string price, string orderTypePriceVal, string orderTypePriceTxt)
        {
            try
            {
                // Sells the whole FCanTradeVol of the long NASD holding for StockInfo, at the
                // given price and order type value.
                BaseLib.Bean.HoldInfoDispStockHK hold = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == StockInfo.code && x.Direction == BuySellDirection.Buy);
                NetInfo netInfo = new NetInfo();
                OrderInfo weituo = null;
                netInfo = BusinessFunction.GetOrderInfoByStock(BuySellDirection.Sell, StockInfo, orderTypePriceVal, price, hold.FCanTradeVol, FormTradeStockHK.userType, "1", out weituo, "");
                // Honours the same confirmation setting as DoOrder; Cancel drops the order.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    //弹出下单提醒窗口，用户确认无误后，才进行交易
                    if (!FormOrderConfirm.Instance.ShowConfirm(StockInfo, weituo))
                    {
                        return;
                    }
                }
                InfoData info = new InfoData();
                info.Info = netInfo;
                info.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                TriggerEvent(this.form, new InfoEvent(info));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        public string DoOrderClearShortSellAM(BaseLib.Bean.HoldInfoDispStockHK hold, string orderTypePrice, string orderTypePriceNm, string orderPrice)
        {
            try
            {
                // The clear check runs on the holding's full FCanTradeVol; if it fails, nothing is
                // sent and an empty code is returned.
                if (GlobalFunctions.StockTradeValidateClearShortSellAM(StockInfo, GlobalFunctions.PaseInt(hold.FCanTradeVol)))
                {
                    NetInfo netInfo = new NetInfo();
                    OrderInfo weituo = new OrderInfo();
                    // A buy for that volume with final argument "2", raised as
                    // TradeStockAM_Send_OrderInfo.
                    netInfo = BusinessFunction.GetOrderInfoByStock(BuySellDirection.Buy, StockInfo, orderTypePrice, orderPrice, hold.FCanTradeVol, FormTradeStockHK.userType, "1", out weituo, "2");
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //弹出下单提醒窗口，用户确认无误后，才进行交易
                        if (!FormOrderConfirm.Instance.ShowConfirm(StockInfo, weituo))
                        {
                            return string.Empty;
                        }
                    }
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    TriggerEvent(this.form, new InfoEvent(info));
                    return netInfo.localSystemCode;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return string.Empty;
        }

        /// <summary>
        /// 撤销单个委托
        /// </summary>
        /// <param name="info">委托</param>
        /// <param name="stock">合约</param>
        public void CancelSingleWeituoInfo(WeiTuoInfo info, StockInfo stock)
        {
            try
            {
                // A null request or contract does nothing. The InfoType is chosen from the
                // contract by GetCancelSingleWeituoInfoTypeByStock.
                if (info == null || stock == null)
                {
                    return;
                }
                InfoData infoData = new InfoData();
                infoData.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(stock);
                infoData.Info = info;
                TriggerEvent(this.form, new InfoEvent(infoData));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        #region 自动平仓
        /// <summary>
        ///     自动平仓
        /// </summary>
        /// <param name="direct">当前持仓方向</param>
        /// <param name="quantity">平仓数量</param>
        /// <param name="todayQuantity">今日持仓数量</param>
        /// <param name="needConfirm">是否需要对平仓进行确认</param>
        /// <param name="isNormalOrder">是否正常下单</param>
        public void ConsiderationClosePosition(string direct, string quantity, string todayQuantity, bool needConfirm = false, bool isNormalOrder = true)
        {
            // Closes a holding by trading the other way: direct is the side of the current
            // holding.
            BaseLib.StockInfo currStockInfo = StockInfo;

            if (currStockInfo == null)
            {
                return;
            }

            // The quantity's sign is dropped, and text that is unparseable or zero ends the call
            // silently.
            decimal dQuantity = 0;
            decimal.TryParse(quantity, out dQuantity);
            dQuantity = Math.Abs(dQuantity);
            if (dQuantity == 0)
            {
                return;
            }

            BuySellDirection buySaleFlag = 0;
            string orderPrice = "";
            // Closing a SALE holding buys at salePrice; any other direct value sells at buyPrice.
            if (direct == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                buySaleFlag = BuySellDirection.Buy;
                orderPrice = GlobalFunctions.getMarketHideData(currStockInfo.salePrice);//买平卖出
            }
            else
            {
                buySaleFlag = BuySellDirection.Sell;
                orderPrice = GlobalFunctions.getMarketHideData(currStockInfo.buyPrice);//卖平买入
            }

            // A zero quote means there is no usable price, and the call stops with a message.
            if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));//行情数据异常！不能进行交易！
                return;
            }
            string errInfo = "";
            // Trading-time check by MarketType; the returned reason is shown as is.
            if (!GlobalFunctions.istradeCan(currStockInfo.MarketType, ref errInfo))
            {
                MessageBox.Show(errInfo);
                return;
            }
            // The optional confirmation defaults to Cancel.
            if (needConfirm && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // The funds check is skipped only for FuturesInner-market contracts when
            // InnerTradeFlag is false.
            if (currStockInfo.MarketType != GlobalConstants.MarketType_FuturesInner || GlobalValues.InnerTradeFlag)
            {
                if (GlobalFunctions.getZiJinInfoByStockInfo(currStockInfo) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", currStockInfo.currencyNo));
                    return;
                }
            }
            //港股和美股自动平仓
            if ((TradeType.StockSGQ | TradeType.StockHK | TradeType.StockAM).Contains(currStockInfo.TradeType))
            {
                // Stocks use order type value "7" for HK and "1" otherwise, passed as
                // orderTypePrice together with kaiping "2" and validDate "1".
                string orderTypeVal = "1";
                if (currStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    orderTypeVal = "7";
                }
                DoOrder(buySaleFlag, orderPrice, dQuantity.ToString(), "2", "1", "", "", "", "", "", orderTypeVal, GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockHK_" + orderTypeVal), false, isNormalOrder);
            }
            else
            {
                string orderTypeVal = "1";
                // todayQuantity is read only in this branch; the stock branch ignores it.
                decimal pingjinNum = 0;
                decimal.TryParse(todayQuantity, out pingjinNum);
                pingjinNum = Math.Abs(pingjinNum);
                // On a PINGJIN-capable exchange, today's positions go out with kaiping "3" (the
                // value GetKaiPing drops when isContainPingJinig is false) and the rest with "2".
                // Example: quantity 5 with 2 today sends 2 with "3", then 3 with "2".
                if (GlobalFunctions.isSupportPingJin(currStockInfo.jiaoyisuo) && pingjinNum > 0)
                {
                    DoOrder(buySaleFlag, orderPrice, pingjinNum.ToString(), "3", "1", "", "", "", orderTypeVal, GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_" + orderTypeVal), "", "", false, isNormalOrder);
                    decimal pingcangNum = dQuantity - pingjinNum;
                    if (pingcangNum > 0)
                    {
                        DoOrder(buySaleFlag, orderPrice, pingcangNum.ToString(), "2", "1", "", "", "", orderTypeVal, GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_" + orderTypeVal), "", "", false, isNormalOrder);
                    }
                }
                else
                {
                    // Otherwise the whole quantity goes out with kaiping "2".
                    DoOrder(buySaleFlag, orderPrice, dQuantity.ToString(), "2", "1", "", "", "", orderTypeVal, GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_" + orderTypeVal), "", "", false, isNormalOrder);
                }
            }
        }
        #endregion

        #region 市价平仓
        /// <summary>
        ///     市价平仓
        /// </summary>
        /// <param name="direct">当前持仓方向</param>
        /// <param name="quantity">持仓数量</param>
        /// <param name="canTradeCnt">可交易数量</param>
        /// <param name="needConfirm">是否需要对平仓进行确认</param>
        /// <param name="isNormalOrder">是否正常下单</param>
        public void MarketPriceClosePosition(string direct, string quantity, string canTradeCnt, bool needConfirm = false, bool isNormalOrder = true)
        {
            // Closes at market: no price is sent, and order type value "2" is used for stocks and
            // futures alike.
            BaseLib.StockInfo currStockInfo = StockInfo;

            if (currStockInfo == null)
            {
                return;
            }

            decimal dQuantity = 0;
            decimal.TryParse(quantity, out dQuantity);
            dQuantity = Math.Abs(dQuantity);
            if (dQuantity == 0)
            {
                return;
            }
            // A SALE holding is closed by a buy, any other holding by a sell.
            BuySellDirection buySaleFlag;
            if (direct == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                buySaleFlag = BuySellDirection.Buy;//买平卖出
            }
            else
            {
                buySaleFlag = BuySellDirection.Sell;//卖平买入
            }

            string errInfo = "";
            if (!GlobalFunctions.istradeCan(currStockInfo.MarketType, ref errInfo))
            {
                MessageBox.Show(errInfo);
                return;
            }
            if (needConfirm && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // Unlike ConsiderationClosePosition, the funds check runs for every market.
            if (GlobalFunctions.getZiJinInfoByStockInfo(currStockInfo) == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", currStockInfo.currencyNo));
                return;
            }

            // A sellable count that is zero or unparseable ends the call silently.
            decimal intCanTradeCnt = 0;
            decimal.TryParse(canTradeCnt, out intCanTradeCnt);
            intCanTradeCnt = Math.Abs(intCanTradeCnt);

            //可交易数量
            if (intCanTradeCnt == 0)
            {
                return;
            }
            // If less can be traded than the holding, the user is asked whether to go on. On OK,
            // the full holding quantity is still what gets sent.
            if (intCanTradeCnt < dQuantity)
            {
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            //港股和美股自动平仓
            if ((TradeType.StockSGQ | TradeType.StockHK | TradeType.StockAM).Contains(currStockInfo.TradeType))
            {
                // Stock close at market, with an empty price.
                string orderTypeVal = "2";
                DoOrder(buySaleFlag, "", dQuantity.ToString(), "2", "1", "", "", "", "", "", orderTypeVal, GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockHK_" + orderTypeVal), false, isNormalOrder);
            }
            else
            {
                string orderTypeVal = "2";
                // Futures closes must also pass YingSunSetMsg before sending.
                if (GlobalFunctions.YingSunSetMsg(currStockInfo.code, buySaleFlag, dQuantity.ToString()))
                {
                    DoOrder(buySaleFlag, "", dQuantity.ToString(), "2", "1", "", "", "", orderTypeVal, GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_" + orderTypeVal), "", "", false, isNormalOrder);
                }
            }
        }
        #endregion

        #region 条件单
        /// <summary>
        /// 条件单下单
        /// </summary>
        /// <param name="direction"></param>
        public void DoConditionOrder(ZDLookUpEdit cmbTriggerpPriceName,
            ZDLookUpEdit cmbTriggerpPriceCompare,
            ZDLookUpEdit cmbOrderTypeConditions,
            ZDSpinEdit zdTextPrice,
            ZDDateEdit dateTimePickerTriggerTime,
            ZDLookUpEdit cmbOrderType,
            ZDPriceSpinEdit ZDTxtOrderPrice,
            ZDSpinEdit ZDTxtOrderQuantity,
            ZDLookUpEdit cmbValidDate, BuySellDirection direction)
        {
            try
            {
                // Runs checkDatatj first, and nothing further happens if it fails. The request is
                // then built, shown for confirmation, inserted into the local condition list, and
                // only then sent.
                if (checkDatatj(cmbTriggerpPriceName, cmbTriggerpPriceCompare, cmbOrderTypeConditions, zdTextPrice, dateTimePickerTriggerTime, cmbOrderType, ZDTxtOrderPrice, ZDTxtOrderQuantity, direction))
                {
                    GlobalFunctions.logOperation("条件单操作" + direction);
                    //UI检查
                    UseContract currContactInfo = GlobalFunctions.getContractInfoByStockInfo(StockInfo);
                    // The contract's money decimal length is used only for the display strings.
                    int currMoneyDotLength = GlobalFunctions.getMoneyDotLength(currContactInfo);
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.ConditionSet;

                    //生成数据
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(this.StockInfo);
                    // A missing funds record stops the request before any number is taken from the
                    // shared counter.
                    if (ziJinInfo == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", StockInfo.currencyNo));
                        return;
                    }
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;
                    ConditionReqInfo conditionInfo = new ConditionReqInfo();
                    conditionInfo.traceFlag = "0";
                    conditionInfo.tjStatus = "1";
                    // Local condition numbers are the CONDITION_ORDER_LOCALNO_START prefix
                    // followed by the shared counter, which is incremented before use.
                    conditionInfo.tjLocalNo = GlobalConstants.CONDITION_ORDER_LOCALNO_START + ++GlobalValues.maxConditionLocalNo;
                    conditionInfo.accountNo = ziJinInfo.accountNo;
                    string buySaleFlag = "";
                    conditionInfo.tjOrderDirect = direction.GetValue();
                    buySaleFlag = GlobalFunctions.getBuySaleByCode(direction.GetValue());//买卖方向， 0买1卖2强平买3强平卖
                    // The price is read through GetEditValue for every order type, and the
                    // quantity through PaseInt. Type and valid date come from the value fields of
                    // the selected items.
                    conditionInfo.tjOrderPrice = ZDTxtOrderPrice.GetEditValue(direction).Decimal();
                    conditionInfo.tjOrderQuentity = GlobalFunctions.PaseInt(ZDTxtOrderQuantity.Text);
                    conditionInfo.tjOrderType = (cmbOrderType.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    conditionInfo.tjOrderValidate = (cmbValidDate.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    // Condition indices 0, 1 and 2 map to tjTriggerCondition "1", "2" and "3".
                    // Price fields are filled for 0 and 2, and the time for 1 and 2; any other
                    // index leaves the trigger unset.
                    if (cmbOrderTypeConditions.SelectedIndex == 0)//价格条件
                    {
                        conditionInfo.tjTriggerCondition = "1";
                        conditionInfo.tjTriggerCompare = (cmbTriggerpPriceCompare.SelectedItem as ComboboxInfo).value;
                        conditionInfo.tjTriggerMethod = (cmbTriggerpPriceName.SelectedItem as ComboboxInfo).value;
                        conditionInfo.tjTriggerPrice = GlobalFunctions.PaseDecimal(zdTextPrice.Text);
                    }
                    else if (cmbOrderTypeConditions.SelectedIndex == 1)//时间条件
                    {
                        conditionInfo.tjTriggerCondition = "2";
                        conditionInfo.tjTriggerTime = DateTime.Parse(dateTimePickerTriggerTime.Text);
                    }
                    else if (cmbOrderTypeConditions.SelectedIndex == 2)//价格和时间条件
                    {
                        conditionInfo.tjTriggerCondition = "3";
                        conditionInfo.tjTriggerCompare = (cmbTriggerpPriceCompare.SelectedItem as ComboboxInfo).value;
                        conditionInfo.tjTriggerMethod = (cmbTriggerpPriceName.SelectedItem as ComboboxInfo).value;
                        conditionInfo.tjTriggerPrice = GlobalFunctions.PaseDecimal(zdTextPrice.Text);
                        conditionInfo.tjTriggerTime = DateTime.Parse(dateTimePickerTriggerTime.Text);
                    }
                    conditionInfo.userId = GlobalValues.CurrentUserFutures;
                    conditionInfo.contractNo = currContactInfo.code;
                    conditionInfo.exchangeNo = currContactInfo.FExchangeNo;
                    // The request is serialised here, so later changes to conditionInfo do not
                    // reach the packet.
                    netInfo.infoT = conditionInfo.MyToString();
                    //界面保存
                    ConditionOrderInfo conditionOrderInfo = new ConditionOrderInfo();
                    // A display row mirrors the request, using texts from the combo boxes and
                    // prices formatted with the contract's decimal length.
                    conditionOrderInfo.userId = conditionInfo.userId;
                    conditionOrderInfo.tjLocalNo = conditionInfo.tjLocalNo;
                    conditionOrderInfo.accountNo = conditionInfo.accountNo;
                    conditionOrderInfo.contractName = StockInfo.name;
                    conditionOrderInfo.contractNo = conditionInfo.contractNo;
                    conditionOrderInfo.exchangeNo = conditionInfo.exchangeNo;
                    conditionOrderInfo.frontId = conditionInfo.frontId;
                    conditionOrderInfo.tjOrderDirect = GlobalFunctions.getBuySaleByCode(conditionInfo.tjOrderDirect);
                    conditionOrderInfo.tjOrderPrice = conditionInfo.tjOrderPrice;
                    conditionOrderInfo.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(conditionOrderInfo.tjOrderPrice.ToString(), currMoneyDotLength);
                    conditionOrderInfo.tjOrderQuentity = conditionInfo.tjOrderQuentity;
                    conditionOrderInfo.tjOrderType = GlobalFunctions.getOrderTypeByCd(conditionInfo.tjOrderType);
                    conditionOrderInfo.tjOrderValidate = cmbValidDate.Text;
                    // New rows start in status CONDITION_ORDER_STATUS_WEICHUFA.
                    conditionOrderInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                    if (cmbOrderTypeConditions.SelectedIndex == 0)
                    {//价格条件
                        conditionOrderInfo.tjTriggerCompare = cmbTriggerpPriceCompare.Text;
                        conditionOrderInfo.tjTriggerMethod = cmbTriggerpPriceName.Text;
                        conditionOrderInfo.tjTriggerPrice = conditionInfo.tjTriggerPrice;
                        conditionOrderInfo.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(conditionOrderInfo.tjTriggerPrice.ToString(), currMoneyDotLength);
                        conditionOrderInfo.tjTriggerCondition = conditionOrderInfo.tjTriggerMethod + conditionOrderInfo.tjTriggerCompare + conditionOrderInfo.tjTriggerPriceDisplay;
                    }
                    else if (cmbOrderTypeConditions.SelectedIndex == 1)
                    {//时间条件
                        conditionOrderInfo.tjTriggerCondition = GlobalFunctions.getTxtByKey("Msg_Content_100845") + conditionInfo.tjTriggerTime;
                    }
                    else if (cmbOrderTypeConditions.SelectedIndex == 2)
                    {//价格和时间条件
                        conditionOrderInfo.tjTriggerCompare = cmbTriggerpPriceCompare.Text;
                        conditionOrderInfo.tjTriggerMethod = cmbTriggerpPriceName.Text;
                        conditionOrderInfo.tjTriggerPrice = conditionInfo.tjTriggerPrice;
                        conditionOrderInfo.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(conditionOrderInfo.tjTriggerPrice.ToString(), currMoneyDotLength);
                        conditionOrderInfo.tjTime = dateTimePickerTriggerTime.Text;
                        conditionOrderInfo.tjTriggerCondition = conditionOrderInfo.tjTriggerMethod + conditionOrderInfo.tjTriggerCompare + conditionOrderInfo.tjTriggerPriceDisplay
                            + GlobalFunctions.getTxtByKey("Msg_Content_100846") + conditionOrderInfo.tjTime;
                    }
                    // Limit orders include the formatted price in the trigger-order text; other
                    // types leave it out.
                    if (conditionOrderInfo.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                    {
                        conditionOrderInfo.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_Limit"), new object[] { conditionOrderInfo.tjOrderType, conditionOrderInfo.tjOrderPriceDisplay, buySaleFlag, conditionOrderInfo.tjOrderQuentity });
                    }
                    else
                    {
                        conditionOrderInfo.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_NotLimit"), new object[] { conditionOrderInfo.tjOrderType, buySaleFlag, conditionOrderInfo.tjOrderQuentity });
                    }
                    // The confirmation lists the trigger, the order, the contract name and the
                    // valid date, and defaults to OK.
                    string confirmMsg = GlobalFunctions.getTxtByKey("Msg_Content_100181") + "\r\n";
                    confirmMsg += GlobalFunctions.getTxtByKey("Msg_Content_100182", conditionOrderInfo.tjTriggerCondition, conditionOrderInfo.tjTriggerOrder, StockInfo.name) + "\r\n";
                    confirmMsg += GlobalFunctions.getTxtByKey("Msg_Content_100183", cmbValidDate.Text) + "\r\n\r\n"; //有效日:{0}
                    confirmMsg += GlobalFunctions.getTxtByKey("Msg_Content_100185") + "\r\n";
                    confirmMsg += GlobalFunctions.getTxtByKey("Msg_Content_100336") + "\r\n\r\n";
                    confirmMsg += GlobalFunctions.getTxtByKey("Msg_Content_100335");

                    if (MessageBox.Show(confirmMsg, GlobalFunctions.getTxtByKey("Msg_Title_200015"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    {
                        return;
                    }
                    // The row is inserted at the head of the shared list, under its lock, before
                    // the request is raised.
                    lock (GlobalValues.conditionDataList)
                    {
                        GlobalValues.conditionDataList.Insert(0, conditionOrderInfo);
                    }

                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = InfoType.ConditionSet_Send_Message_Set;
                    TriggerEvent(this.form, new InfoEvent(info));
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion
        #region 域数据转换
        /// <summary>
        /// 根据股票类型获取价格列表
        /// </summary>
        public BindingList<ComboboxInfo> GetOrderTypePrice(int stockKind)
        {
            // Returns the price-type list for stockKind 1 to 4, built from resource lists; any
            // other kind returns null.
            BindingList<ComboboxInfo> result = null;
            if (stockKind == 1)
            {
                result = new BindingList<ComboboxInfo>();
                // Entries are sorted by resource key as strings, so a key ending "_10" sorts
                // before one ending "_2".
                List<KeyValuePair<string, MultiLanTxt>> litOrderTypeStockHK = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockHK").OrderBy(x => x.Key).ToList();
                // For kind 1 with six or more entries, positions 5, 3, 1 and 0 are removed,
                // highest first, so earlier removals do not shift the later ones. Example: sorted
                // k0 to k5 leave k2 and k4, plus anything after k5.
                if (litOrderTypeStockHK.Count >= 6)
                {
                    litOrderTypeStockHK.RemoveAt(5);
                    litOrderTypeStockHK.RemoveAt(3);
                    litOrderTypeStockHK.RemoveAt(1);
                    litOrderTypeStockHK.RemoveAt(0);
                }
                foreach (KeyValuePair<string, MultiLanTxt> kvp in litOrderTypeStockHK)
                {
                    // The item value is the key text after its last underscore; for example, a key
                    // ending "_7" gives value "7".
                    int index = kvp.Key.LastIndexOf("_");
                    string value = kvp.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = kvp.Key;
                    info.value = value;
                    info.txt_en_US = kvp.Value.txt_en_US;
                    info.txt_zh_CN = kvp.Value.txt_zh_CN;
                    info.txt_zh_TW = kvp.Value.txt_zh_TW;
                    result.Add(info);
                }
            }
            else if (stockKind == 2)
            {
                // Kinds 2, 3 and 4 use the StockAM, StockKRX and Spot resource lists, with no
                // entries removed.
                result = new BindingList<ComboboxInfo>();
                //比照桌面循环获取资源
                List<KeyValuePair<string, MultiLanTxt>> litOrderTypeStockHK = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockAM").OrderBy(x => x.Key).ToList();
                foreach (KeyValuePair<string, MultiLanTxt> kvp in litOrderTypeStockHK)
                {
                    int index = kvp.Key.LastIndexOf("_");
                    string value = kvp.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = kvp.Key;
                    info.value = value;
                    info.txt_en_US = kvp.Value.txt_en_US;
                    info.txt_zh_CN = kvp.Value.txt_zh_CN;
                    info.txt_zh_TW = kvp.Value.txt_zh_TW;
                    result.Add(info);
                }
            }
            else if (stockKind == 3)
            {
                result = new BindingList<ComboboxInfo>();
                //比照桌面循环获取资源
                List<KeyValuePair<string, MultiLanTxt>> litOrderTypeStockHK = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockKRX").OrderBy(x => x.Key).ToList();
                foreach (KeyValuePair<string, MultiLanTxt> kvp in litOrderTypeStockHK)
                {
                    int index = kvp.Key.LastIndexOf("_");
                    string value = kvp.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = kvp.Key;
                    info.value = value;
                    info.txt_en_US = kvp.Value.txt_en_US;
                    info.txt_zh_CN = kvp.Value.txt_zh_CN;
                    info.txt_zh_TW = kvp.Value.txt_zh_TW;
                    result.Add(info);
                }
            }
            else if (stockKind == 4)
            {
                result = new BindingList<ComboboxInfo>();
                //比照桌面循环获取资源
                List<KeyValuePair<string, MultiLanTxt>> litOrderTypeStockHK = GlobalFunctions.getListByKey("Common_comboBox_OrderType_Spot").OrderBy(x => x.Key).ToList();
                foreach (KeyValuePair<string, MultiLanTxt> kvp in litOrderTypeStockHK)
                {
                    int index = kvp.Key.LastIndexOf("_");
                    string value = kvp.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = kvp.Key;
                    info.value = value;
                    info.txt_en_US = kvp.Value.txt_en_US;
                    info.txt_zh_CN = kvp.Value.txt_zh_CN;
                    info.txt_zh_TW = kvp.Value.txt_zh_TW;
                    result.Add(info);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据交易类型获取交易所列表
        /// </summary>
        /// <param name="TradeType"></param>
        /// <returns></returns>
        public List<JiaoYiSuoInfo> GetExchange(ZDEnumCls.TradeKind TradeType)
        {
            // Spot keeps exchanges accepted by isSpotGoldContract. FutureOut keeps exchanges that
            // are neither named TRADE_HEYUE_TYPE_MAIN nor inner futures, and FutureIn keeps only
            // inner futures exchanges. Any other kind gets an empty list.
            List<JiaoYiSuoInfo> result = new List<JiaoYiSuoInfo>();
            result.Clear();
            if (TradeType == ZDEnumCls.TradeKind.Spot)
            {
                for (int i = 0; i < GlobalValues.ExchangeSpotList.Count; i++)
                {
                    JiaoYiSuoInfo currExchange = GlobalValues.ExchangeSpotList[i];
                    //筛选只有黄金的交易所
                    if ((GlobalFunctions.isSpotGoldContract(currExchange.code)))
                    {
                        result.Add(currExchange);
                    }
                }
            }
            else
            {
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    JiaoYiSuoInfo currExchange = GlobalValues.ExchangeList[i];
                    if (TradeType == ZDEnumCls.TradeKind.FutureOut)
                    {
                        if (!(currExchange.name == GlobalConstants.TRADE_HEYUE_TYPE_MAIN || GlobalFunctions.isInnerFuturesContract(currExchange.code)))
                        {
                            result.Add(currExchange);
                        }
                    }
                    else if (TradeType == ZDEnumCls.TradeKind.FutureIn)
                    {
                        if (GlobalFunctions.isInnerFuturesContract(currExchange.code))
                        {
                            result.Add(currExchange);
                        }
                    }
                }
            }
            return result;
        }
        public BindingList<ComboboxInfo> GetOrderType(bool isContainTrigger, ZDEnumCls.TradeKind TradeType)
        {
            // Here key holds the translated text rather than the resource key, unlike the
            // resource-based lists elsewhere in this class.
            BindingList<ComboboxInfo> result = new BindingList<ComboboxInfo>();
            ComboboxInfo info = null;

            info = new ComboboxInfo();
            // Value "1" is always present; FutureOut adds "2", and with isContainTrigger also "3"
            // and "4".
            info.key = GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_1");
            info.value = "1";
            result.Add(info);

            if (TradeType == ZDEnumCls.TradeKind.FutureOut)
            {
                info = new ComboboxInfo();
                info.key = GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_2");
                info.value = "2";
                result.Add(info);
                if (isContainTrigger)
                {
                    info = new ComboboxInfo();
                    info.key = GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_3");
                    info.value = "3";
                    result.Add(info);

                    info = new ComboboxInfo();
                    info.key = GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_4");
                    info.value = "4";
                    result.Add(info);
                }
            }

            return result;
        }
        /// <summary>
        /// 获取委托列表
        /// </summary>
        /// <param name="orderMode"></param>
        /// <returns></returns>
        public List<ComboboxInfo> GetOrderType(ZDEnumCls.OrderMode orderMode)
        {
            // Filters the full futures order-type list by value for the mode: Normal keeps 1 and
            // 2, StopLoss 3 and 4, and IOC and Ice both keep 1 and 3. All and unknown modes keep
            // everything.
            List<ComboboxInfo> result = MultiLanguage.GetComboxList("comboBox_OrderType_TradeFutures").ToList();
            try
            {
                switch (orderMode)
                {
                    case ZDEnumCls.OrderMode.Normal:
                        result = result.Where(x => x.value == "1" || x.value == "2").ToList();
                        break;
                    case ZDEnumCls.OrderMode.StopLoss:
                        result = result.Where(x => x.value == "3" || x.value == "4").ToList();
                        break;
                    case ZDEnumCls.OrderMode.IOC:
                        result = result.Where(x => x.value == "1" || x.value == "3").ToList();
                        break;
                    case ZDEnumCls.OrderMode.Ice:
                        result = result.Where(x => x.value == "1" || x.value == "3").ToList();
                        break;
                    case ZDEnumCls.OrderMode.All:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return result;
        }
        /// <summary>
        /// 获取委托列表
        /// </summary>
        /// <param name="orderMode"></param>
        /// <returns></returns>
        public List<ComboboxInfo> GetOrderType(ZDEnumCls.TradeKind tradeType, ZDEnumCls.OrderMode orderMode)
        {
            // Kinds other than FutureOut get only value "1" and ignore orderMode. Results are
            // cached per instance and returned as the same list object each time.
            try
            {
                //非国际期货
                if (tradeType != ZDEnumCls.TradeKind.FutureOut)
                {
                    if (!tradeKindOrderTypeDic.ContainsKey(tradeType))
                    {
                        tradeKindOrderTypeDic[tradeType] = MultiLanguage.GetComboxList("comboBox_OrderType_TradeFutures").Where(x => x.value == "1").ToList();
                    }
                    return tradeKindOrderTypeDic[tradeType];
                }

                //国际期货，根据交易模式获取委托类型
                if (!orderModeOrderTypeDic.ContainsKey(orderMode))
                {
                    // FutureOut lists come from GetOrderType(OrderMode) and are cached per mode.
                    orderModeOrderTypeDic[orderMode] = GetOrderType(orderMode);
                }
                return orderModeOrderTypeDic[orderMode];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached only after an exception; this empty list is not cached.
            return new List<ComboboxInfo>();
        }
        /// <summary>
        /// 获取开平类型
        /// </summary>
        /// <param name="TradeType"></param>
        /// <param name="isContainPingJinig"></param>
        /// <returns></returns>
        public BindingList<ComboboxInfo> GetKaiPing(ZDEnumCls.TradeKind TradeType, bool isContainPingJinig = true)
        {
            BindingList<ComboboxInfo> result = new BindingList<ComboboxInfo>();
            // Sorted by resource key; the value is the suffix after the last underscore.
            List<KeyValuePair<string, MultiLanTxt>> list = GlobalFunctions.getListByKey("Common_comboBox_KaiPing").OrderBy(x => x.Key).ToList();
            foreach (KeyValuePair<string, MultiLanTxt> kvp in list)
            {
                int index = kvp.Key.LastIndexOf("_");
                string value = kvp.Key.Substring(index + 1);
                // Value "3" is left out for Spot, or when isContainPingJinig is false; every other
                // entry is kept.
                if (value == "3" && (TradeType == ZDEnumCls.TradeKind.Spot || isContainPingJinig == false))
                {
                    continue;
                }
                ComboboxInfo info = new ComboboxInfo();
                info.key = kvp.Key;
                info.value = value;
                info.txt_en_US = kvp.Value.txt_en_US;
                info.txt_zh_CN = kvp.Value.txt_zh_CN;
                info.txt_zh_TW = kvp.Value.txt_zh_TW;
                result.Add(info);
            }
            return result;
        }
        /// <summary>
        /// 根据类型获取时间范围
        /// 1当日有效2永久有效3立即全部成交否则撤单4立即成交剩余部分除否则撤单
        /// </summary>
        /// <param name="isContainForever">是否包含永久有效</param>
        /// <param name="isContainIOC">是否包含立即成交</param>
        /// <returns></returns>
        public BindingList<ComboboxInfo> GetValidDate(bool isContainForever, bool isContainIOC)
        {
            // Value "1" is always present and "2" only with isContainForever. "4" appears only
            // when both flags are true, so isContainIOC on its own adds nothing.
            BindingList<ComboboxInfo> result = new BindingList<ComboboxInfo>();
            ComboboxInfo info = null;
            info = new ComboboxInfo();
            info.key = GlobalFunctions.getTxtByKey("Common_comboBox_ValidDate_TradeFutures_1");//当日有效
            info.value = "1";
            result.Add(info);

            if (isContainForever)
            {
                info = new ComboboxInfo();
                info.key = GlobalFunctions.getTxtByKey("Common_comboBox_ValidDate_TradeFutures_2");//永久有效
                info.value = "2";
                result.Add(info);

                if (isContainIOC)
                {
                    info = new ComboboxInfo();
                    info.key = GlobalFunctions.getTxtByKey("Common_comboBox_ValidDate_TradeFutures_4");//立即完全成交，否则撤消
                    info.value = "4";
                    result.Add(info);
                }
            }

            return result;
        }
        /// <summary>
        /// 根据交易模式获取有效期选项
        /// </summary>
        /// <param name="orderMode"></param>
        /// <returns></returns>
        public List<ComboboxInfo> GetValidDate(ZDEnumCls.OrderMode orderMode)
        {
            try
            {
                // StopLoss, Ice and any other mode fall back to Normal, so they share one cache
                // entry.
                if (orderMode != ZDEnumCls.OrderMode.IOC && orderMode != ZDEnumCls.OrderMode.All)
                {
                    orderMode = ZDEnumCls.OrderMode.Normal;
                }
                if (!orderModeValidDateDic.ContainsKey(orderMode))
                {
                    List<ComboboxInfo> orderList = MultiLanguage.GetComboxList("comboBox_ValidDate_TradeFutures").ToList();
                    if (orderMode == ZDEnumCls.OrderMode.IOC)
                    {
                        // IOC keeps only value "4", All keeps the whole list, and Normal keeps "1"
                        // and "2".
                        orderModeValidDateDic[orderMode] = orderList.Where(x => x.value == "4").ToList();
                    }
                    else if (orderMode == ZDEnumCls.OrderMode.All)
                    {
                        orderModeValidDateDic[orderMode] = orderList;
                    }
                    else
                    {
                        orderModeValidDateDic[orderMode] = orderList.Where(x => x.value == "1" || x.value == "2").ToList();
                    }
                }

                return orderModeValidDateDic[orderMode];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return new List<ComboboxInfo>();
        }
        /// <summary>
        /// 设置倍率和委托类型
        /// </summary>
        public void GetAddReduceAndVol(int totalHoldNumber, int todayHoldNumber, string orderVol, out string addReduce, out int canPingCangNum)
        {
            // Chooses PINGJIN on today's positions first, then PINGCANG on the total, and
            // otherwise KAICANG with 0 closable. Examples: total 5 and today 2 give PINGJIN and 2;
            // total 5 and today 0 give PINGCANG and 5; total 0 gives KAICANG and 0. A positive
            // todayHoldNumber with a total of 0 still gives KAICANG.
            if (totalHoldNumber > 0)
            {
                //平今优先
                if (todayHoldNumber > 0)
                {
                    //自动设置平今
                    addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                    canPingCangNum = todayHoldNumber;
                }
                else
                {
                    //自动设置平仓
                    addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                    canPingCangNum = totalHoldNumber;
                }
            }
            else
            {
                //开仓
                addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                canPingCangNum = 0;
            }
        }
        /// <summary>
        /// 获取菜单，控制选中的菜单类型切换
        /// </summary>
        /// <param name="switchCd"></param>
        /// <returns></returns>
        public ZDEnumCls.TradeKind ChangeSwitchMenuCdToEnumMode(string switchCd)
        {
            // Unknown codes map to FutureOut.
            ZDEnumCls.TradeKind ttype = ZDEnumCls.TradeKind.FutureOut;
            if (ActionCodeInfo.trade_Stock.Equals(switchCd))
            {
                ttype = ZDEnumCls.TradeKind.StockOut;
            }
            else if (ActionCodeInfo.trade_Spot.Equals(switchCd))
            {
                ttype = ZDEnumCls.TradeKind.Spot;
            }
            else if (ActionCodeInfo.trade_Futures.Equals(switchCd))
            {
                ttype = ZDEnumCls.TradeKind.FutureOut;
            }
            else if (ActionCodeInfo.trade_FuturesInner.Equals(switchCd))
            {
                ttype = ZDEnumCls.TradeKind.FutureIn;
            }
            return ttype;
        }
        /// <summary>
        /// 获取切换菜单名
        /// </summary>
        /// <param name="ttype"></param>
        /// <returns></returns>
        public string ChangeEnumModeToSwitchMenuName(ZDEnumCls.TradeKind ttype)
        {
            string switchMenuName = "TradeFuturesOld";
            // A FormTradeModern owner gets the "New" menu names and any other form the "Old" ones.
            // An unmatched kind keeps "TradeFuturesOld" in both cases.
            if (form is FormTradeModern)
            {
                if (ZDEnumCls.TradeKind.StockOut == ttype)
                {
                    switchMenuName = "TradeStockNew";
                }
                else if (ZDEnumCls.TradeKind.Spot == ttype)
                {
                    switchMenuName = "TradeSpotGoldNew";
                }
                else if (ttype == ZDEnumCls.TradeKind.FutureOut)
                {
                    switchMenuName = "TradeFuturesNew";
                }
                else if (ZDEnumCls.TradeKind.FutureIn == ttype)
                {
                    switchMenuName = "TradeInnerFuturesNew";
                }
            }
            else
            {
                if (ZDEnumCls.TradeKind.StockOut == ttype)
                {
                    switchMenuName = "TradeStockOld";
                }
                else if (ZDEnumCls.TradeKind.Spot == ttype)
                {
                    switchMenuName = "TradeSpotGoldOld";
                }
                else if (ttype == ZDEnumCls.TradeKind.FutureOut)
                {
                    switchMenuName = "TradeFuturesOld";
                }
                else if (ZDEnumCls.TradeKind.FutureIn == ttype)
                {
                    switchMenuName = "TradeInnerFuturesOld";
                }
            }
            return switchMenuName;
        }
        /// <summary>
        /// 判断按键是否与名称对应的快捷键一致
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool IsQuickByKeyNum(string key, KeyEventArgs e)
        {
            // A blank key never matches, and key.Trim() needs a non-null string. The main keyboard
            // map is tried before the small keyboard map, and a match in either returns true.
            if (!key.Trim().Equals(""))
            {
                Keys keys = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(key, out keys) && e.KeyCode == keys)
                {
                    return true;
                }
                if (GlobalValues.littleKeybordMap.TryGetValue(key, out keys) && e.KeyCode == keys)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 根据五档信息获取填充委托
        /// </summary>
        public FillOrderInfo GetFillOrderInfoByFiveTen(string fiveInfo, string oldValue)
        {
            // Parses a "@"-separated string into a fill-in order for StockInfo, or returns null
            // when the string does not fit.
            FillOrderInfo result = new FillOrderInfo();
            string[] ls = fiveInfo.Split('@');
            // Requires exactly four parts, a two-character second part, and a fourth part equal to
            // StockInfo.code, or to either code when a main contract is attached.
            if (ls.Length != 4 || ls[1].Length != 2 || (StockInfo.MainStockInfo == null ? (ls[3] != StockInfo.code) : (ls[3] != StockInfo.code && ls[3] != StockInfo.MainStockInfo.code)))
            {
                return null;
            }
            if (ls[1].Substring(0, 1) == "2")
            {
                result.direct = 1;
            }
            else
            {
                result.direct = 2;
            }
            // The price is the third part passed through getMarketHideData.
            result.price = GlobalFunctions.getMarketHideData(ls[2]);

            // The quantity is the default for that direction, given oldValue.
            result.quantity = GlobalFunctions.getDefaultOrderNumber(StockInfo, result.direct.ToString(), oldValue, true, false);
            return result;
        }
        /// <summary>
        /// 缓存证券
        /// </summary>
        public bool isSameCode(BaseLib.StockInfo oldStock)
        {
            // Returns false when either contract is missing; otherwise only the codes are
            // compared.
            if (oldStock == null || StockInfo == null)
            {
                return false;
            }
            return oldStock.code == StockInfo.code;
        }
        public string GetFuturePrice(string direct)
        {
            string priceStr = "";
            // Default price by the common_order_default_orderPrice setting: "1" gives currPrice,
            // "2" gives salePrice for buys and buyPrice for sells, "3" the reverse, and "4" an
            // empty price. Any other value, including empty, behaves like "2".
            string orderPricePriorityType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);

            if (orderPricePriorityType == "1")//价格优先级选择：最新、最优、五档
            {
                priceStr = GlobalFunctions.getMarketHideData(StockInfo.currPrice);
            }
            else if (orderPricePriorityType == "2")//(买A价买入，卖B价卖出，其余选最新)
            {
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.salePrice);//还是选卖价
                else
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//买价
            }
            else if (orderPricePriorityType == "3")//(买B价买入，卖A价卖出，其余选最新)
            {
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//买价
                else
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.salePrice);
            }
            else if (orderPricePriorityType == "4")//(保持为空)
            {
                priceStr = "";
            }
            else//(买A价买入，卖B价卖出，其余选最新）
            {
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.salePrice);//还是选卖价
                else
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//买价
            }
            return priceStr;
        }
        public string GetStockPrice(string direct)
        {
            string priceStr = "";
            // Same setting and rules as GetFuturePrice.
            string orderPricePriorityType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);

            if (orderPricePriorityType == "1")//价格优先级选择：最新、最优、五档
            {
                priceStr = GlobalFunctions.getMarketHideData(StockInfo.currPrice);
            }
            else if (orderPricePriorityType == "2")//(买A价买入，卖B价卖出，其余选最新)
            {
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.salePrice);//还是选卖价
                else
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//买价
            }
            else if (orderPricePriorityType == "3")//(买B价买入，卖A价卖出，其余选最新)
            {
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//买价
                else
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.salePrice);
            }
            else if (orderPricePriorityType == "4")//(保持为空)
            {
                priceStr = "";
            }
            else//(买A价买入，卖B价卖出，其余选最新）
            {
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.salePrice);//还是选卖价
                else
                    priceStr = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);//买价
            }
            return priceStr;
        }
        /// <summary>
        /// 获取combox中的value
        /// </summary>
        public string GetCmbInfoVal(Object info)
        {
            // Anything that is not a ComboboxInfo, including null, yields an empty string.
            if (info == null || !(info is ComboboxInfo))
            {
                return "";
            }
            return (info as ComboboxInfo).value;
        }
        /// <summary>
        /// 上下左右移动焦点窗口(回车有特殊处理）
        /// </summary>
        /// <param name="Keys">键</param>
        /// <param name="inputControlList">窗口相对焦点排列集合</param>
        /// <param name="txtDirect">隐藏的方向文本框</param>
        public void FocusedChanged(Keys Keys, List<Control> inputControlList, BaseLib.ZDTextBoxBack txtDirect)
        {
            try
            {
                // ContainsFocus lets a control count as focused when one of its children holds
                // focus. Nothing happens if no listed control does.
                Control focusedControl = inputControlList.FirstOrDefault(x => x.ContainsFocus);
                if (focusedControl == null)
                {
                    return;
                }

                // Return on a button: focus is left alone when the direction box is hidden, or
                // when the button's Tag matches the current direction ("buy" for BUY, "sale" for
                // SALE).
                if (focusedControl is BaseLib.ZDButton && Keys == Keys.Return)
                {
                    bool isSkip = !txtDirect.Visible;
                    BaseLib.ZDButton btn = focusedControl as BaseLib.ZDButton;
                    string directVal = "";
                    if (btn.Tag != null)
                    {
                        directVal = btn.Tag.ToString();
                    }
                    if (txtDirect.Visible)
                    {
                        isSkip = (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY && directVal == "buy") ||
                            (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && directVal == "sale");
                    }
                    if (isSkip)
                    {
                        return;
                    }
                }

                // Up and Left move to the nearest earlier eligible control; every other key,
                // Return included, moves to the nearest later one. List order defines the
                // navigation order, and there is no wrap-around at either end.
                if (Keys == Keys.Up || Keys == Keys.Left)
                {
                    int currentFocusedControlIndex = inputControlList.IndexOf(focusedControl);

                    // Eligible means visible, enabled and accepted by FocusedLogic.
                    Control lastControl = inputControlList.LastOrDefault(x => x.Visible && x.Enabled && inputControlList.IndexOf(x) < currentFocusedControlIndex && FocusedLogic(x, txtDirect));
                    if (lastControl != null)
                    {
                        lastControl.Focus();
                    }
                }
                else
                {
                    int currentFocusedControlIndex = inputControlList.IndexOf(focusedControl);

                    Control nextControl = inputControlList.FirstOrDefault(x => x.Visible && x.Enabled && inputControlList.IndexOf(x) > currentFocusedControlIndex && FocusedLogic(x, txtDirect));
                    if (nextControl != null)
                    {
                        nextControl.Focus();
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 上下左右移动焦点窗口(回车有特殊处理）
        /// </summary>
        /// <param name="Keys">键</param>
        /// <param name="inputControlList">窗口相对焦点排列集合</param>
        /// <param name="txtDirect">隐藏的方向文本框</param>
        public void FocusedChanged(Keys Keys, List<Control> inputControlList, BaseLib.TelnoRio.Controls.ZDTextEdit txtDirect)
        {
            try
            {
                // Same logic as the ZDTextBoxBack overload, for a ZDTextEdit direction box.
                Control focusedControl = inputControlList.FirstOrDefault(x => x.ContainsFocus);
                if (focusedControl == null)
                {
                    return;
                }

                if (focusedControl is BaseLib.ZDButton && Keys == Keys.Return)
                {
                    bool isSkip = !txtDirect.Visible;
                    BaseLib.ZDButton btn = focusedControl as BaseLib.ZDButton;
                    string directVal = "";
                    if (btn.Tag != null)
                    {
                        directVal = btn.Tag.ToString();
                    }
                    if (txtDirect.Visible)
                    {
                        isSkip = (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY && directVal == "buy") ||
                            (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && directVal == "sale");
                    }
                    if (isSkip)
                    {
                        return;
                    }
                }

                if (Keys == Keys.Up || Keys == Keys.Left)
                {
                    int currentFocusedControlIndex = inputControlList.IndexOf(focusedControl);

                    Control lastControl = inputControlList.LastOrDefault(x => x.Visible && x.Enabled && inputControlList.IndexOf(x) < currentFocusedControlIndex && FocusedLogic(x, txtDirect));
                    if (lastControl != null)
                    {
                        lastControl.Focus();
                    }
                }
                else
                {
                    int currentFocusedControlIndex = inputControlList.IndexOf(focusedControl);

                    Control nextControl = inputControlList.FirstOrDefault(x => x.Visible && x.Enabled && inputControlList.IndexOf(x) > currentFocusedControlIndex && FocusedLogic(x, txtDirect));
                    if (nextControl != null)
                    {
                        nextControl.Focus();
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 焦点移动过滤
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="txtDirect"></param>
        /// <returns></returns>
        private bool FocusedLogic(Control ctrl, BaseLib.ZDTextBoxBack txtDirect)
        {
            try
            {
                // Non-button controls are always eligible.
                if (!(ctrl is BaseLib.ZDButton))
                {
                    return true;
                }

                // A hidden direction box, or a button without a Tag, makes every button eligible.
                if (!txtDirect.Visible)
                {
                    return true;
                }

                if (ctrl.Tag == null)
                {
                    return true;
                }

                string direct = txtDirect.Text;
                string buttonFlag = ctrl.Tag.ToString();
                // With the box showing BUY, only "buy" buttons are eligible; with SALE, only
                // "sale" buttons. Any other box text leaves all buttons eligible.
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    return buttonFlag == "buy";
                }
                else if (direct == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    return buttonFlag == "sale";
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return true;
        }

        /// <summary>
        /// 焦点移动过滤
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="txtDirect"></param>
        /// <returns></returns>
        private bool FocusedLogic(Control ctrl, BaseLib.TelnoRio.Controls.ZDTextEdit txtDirect)
        {
            try
            {
                // Identical filter for the ZDTextEdit direction box.
                if (!(ctrl is BaseLib.ZDButton))
                {
                    return true;
                }

                if (!txtDirect.Visible)
                {
                    return true;
                }

                if (ctrl.Tag == null)
                {
                    return true;
                }

                string direct = txtDirect.Text;
                string buttonFlag = ctrl.Tag.ToString();
                if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    return buttonFlag == "buy";
                }
                else if (direct == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    return buttonFlag == "sale";
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 根据当前选中的标签 获取当前交易类型(判断异常 表示 取股票)
        /// </summary>
        /// <returns></returns>
        public ZDEnumCls.TradeKind GetCurTradeType()
        {
            // activedMarketFormKey decides first: 2000 gives FutureOut, 2012 FutureIn, 2022
            // StockOut and 2026 Spot. Otherwise the selected contract's MarketType decides, and
            // with neither, the result is StockOut.
            ZDEnumCls.TradeKind result = ZDEnumCls.TradeKind.StockOut;
            if (GlobalValues.activedMarketFormKey == 2000)//国际期货
            {
                result = ZDEnumCls.TradeKind.FutureOut;
            }
            else if (GlobalValues.activedMarketFormKey == 2012)//国内期货
            {
                result = ZDEnumCls.TradeKind.FutureIn;
            }
            else if (GlobalValues.activedMarketFormKey == 2022)//股票交易
            {
                result = ZDEnumCls.TradeKind.StockOut;
            }
            else if (GlobalValues.activedMarketFormKey == 2026)//现货交易
            {
                result = ZDEnumCls.TradeKind.Spot;
            }
            else if (GlobalValues.currSelectedStockInfo != null)
            {
                StockInfo stock = GlobalValues.currSelectedStockInfo;
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    result = ZDEnumCls.TradeKind.FutureOut;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    result = ZDEnumCls.TradeKind.FutureIn;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    result = ZDEnumCls.TradeKind.Spot;
                }
                else
                {
                    result = ZDEnumCls.TradeKind.StockOut;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据功能菜单获取对应交易类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public ZDEnumCls.TradeKind GetTradeTypeByMenuOption(MenuOption type)
        {
            // Unknown options map to FutureOut.
            ZDEnumCls.TradeKind result = ZDEnumCls.TradeKind.FutureOut;
            if (type == MenuOption.OverView_FuturesOut)
            {
                result = ZDEnumCls.TradeKind.FutureOut;
            }
            else if (type == MenuOption.OverView_FuturesCN)
            {
                result = ZDEnumCls.TradeKind.FutureIn;
            }
            else if (type == MenuOption.OverView_StockHA)
            {
                result = ZDEnumCls.TradeKind.StockOut;
            }
            else if (type == MenuOption.OverView_Spot)
            {
                result = ZDEnumCls.TradeKind.Spot;
            }
            return result;
        }
        /// <summary>
        /// 当前选中证券且持有仓位 下对面单
        /// </summary>
        public void CounterPingCangAllByCurrentStock()
        {
            // Sends closing orders for the holdings of StockInfo through
            // ConsiderationClosePosition with no confirmation and isNormalOrder false, so DoOrder
            // also skips its order confirmation. Direction and counts are read per market from the
            // matching holding list. Contracts that match no branch are ignored without a message.
            string direct = ""; ;
            string count = "";
            string todayCount = "";
            if (StockInfo.TradeType == TradeType.Futures)
            {
                // Futures: the first record for the code decides the side, from buySale.
                ChiCangInfo holdInfo = GlobalValues.ChiCangDataList.FirstOrDefault(a => a.code == StockInfo.code);
                if (holdInfo != null)
                {
                    if (holdInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = holdInfo.totalHoldBuyNumber;
                        todayCount = holdInfo.todayHoldBuyNumber;
                    }
                    else
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = holdInfo.totalHoldSaleNumber;
                        todayCount = holdInfo.todayHoldSaleNumber;
                    }
                    CounterPingCang(direct, count, todayCount);
                    return;
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_FuturesInner || StockInfo.TradeType == TradeType.FuturesCNOut)
            {
                // Inner futures and FuturesCNOut: every record for the code is processed, and both
                // sides are closed when both are positive.
                List<HoldInfoInner> chicangList = null;
                if (StockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    chicangList = GlobalValues.ChiCangDataListIne.Where(a => a.code == StockInfo.code).ToList();
                }
                else
                {
                    chicangList = GlobalValues.ChiCangDataCNList.Where(a => a.code == StockInfo.code).ToList();
                }
                if (chicangList == null || chicangList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                foreach (HoldInfoInner holdInfo in chicangList)
                {
                    if (holdInfo.totalHoldBuyNumber > 0)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = holdInfo.totalHoldBuyNumber.ToString();
                        todayCount = holdInfo.todayHoldBuyNumber.ToString();
                        CounterPingCang(direct, count, todayCount);
                    }
                    if (holdInfo.totalHoldSaleNumber > 0)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = holdInfo.totalHoldSaleNumber.ToString();
                        todayCount = holdInfo.todayHoldSaleNumber.ToString();
                        CounterPingCang(direct, count, todayCount);
                    }
                }
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                // Stock markets use FCanTradeVol as the quantity. The today count passed along is
                // FTodayBuyVol or FTotalSellVol, and it is not read for contracts that
                // ConsiderationClosePosition handles in its stock branch.
                BaseLib.Bean.HoldInfoDispStockHK currHold = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(a => a.FCommodityNo == StockInfo.code);
                if (currHold != null)
                {
                    if (currHold.Direction == BuySellDirection.Buy)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTodayBuyVol;
                    }
                    else
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTotalSellVol;
                    }
                    CounterPingCang(direct, count, todayCount);
                    return;
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_StockAM)
            {
                BaseLib.Bean.HoldInfoDispStockHK currHold = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(a => a.FCommodityNo == StockInfo.code);
                if (currHold != null)
                {
                    if (currHold.Direction == BuySellDirection.Buy)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTodayBuyVol;
                    }
                    else
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTotalSellVol;
                    }
                    CounterPingCang(direct, count, todayCount);
                    return;
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_KRX)
            {
                BaseLib.Bean.HoldInfoDispStockHK currHold = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(a => a.FCommodityNo == StockInfo.code);
                if (currHold != null)
                {
                    if (currHold.Direction == BuySellDirection.Buy)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTodayBuyVol;
                    }
                    else
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTotalSellVol;
                    }
                    CounterPingCang(direct, count, todayCount);
                    return;
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            else if (StockInfo.MarketType == GlobalConstants.MarketType_SGQ)
            {
                BaseLib.Bean.HoldInfoDispStockHK currHold = TradeDataManager.StockSGXQ.ChiCangDataList.FirstOrDefault(a => a.FCommodityNo == StockInfo.code);
                if (currHold != null)
                {
                    if (currHold.Direction == BuySellDirection.Buy)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTodayBuyVol;
                    }
                    else
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTotalSellVol;
                    }
                    CounterPingCang(direct, count, todayCount);
                    return;
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            else if ((TradeType.StockHK | TradeType.StockAM).Contains(StockInfo.TradeType))
            {
                // Other HK or US trade types find their holding list by exchange through
                // TradeDataManager.Instance.
                BaseLib.Bean.HoldInfoDispStockHK currHold = TradeDataManager.Instance[StockInfo.jiaoyisuo].ChiCangDataList.FirstOrDefault(a => a.FCommodityNo == StockInfo.code);
                if (currHold != null)
                {
                    if (currHold.Direction == BuySellDirection.Buy)
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTodayBuyVol;
                    }
                    else
                    {
                        direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        count = currHold.FCanTradeVol;
                        todayCount = currHold.FTotalSellVol;
                    }
                    CounterPingCang(direct, count, todayCount);
                    return;
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("FormTradeClsLogic_Nopositions"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
        }
        private void CounterPingCang(string direct, string count, string todayCount)
        {
            // needConfirm and isNormalOrder are both false.
            ConsiderationClosePosition(direct, count, todayCount, false, false);
        }
        /// <summary>
        /// 获取最小成交数量
        /// </summary>
        /// <returns></returns>
        public string GetMinFilledVol(ZDComboBoxEdit iocTypeControl, ZDSpinEdit orderQuantityControl, ZDSpinEdit minFilledVolControl)
        {
            // Only Futures contracts get a value; other contracts return an empty string.
            string result = "";
            try
            {
                if ((StockInfo.TradeType == TradeType.Futures))
                {
                    // Starts from the min-fill box text without commas. In IOC mode, combo index 0
                    // uses the whole order quantity, and otherwise an empty box becomes "1".
                    result = minFilledVolControl.Text.Replace(",", "");
                    if (OrderMode == ZDEnumCls.OrderMode.IOC)
                    {
                        if (iocTypeControl.SelectedIndex == 0)
                        {
                            result = orderQuantityControl.Text.Replace(",", "");
                        }
                        else if (result.IsNull())
                        {
                            result = "1";
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return result;
        }
        /// <summary>
        /// 获取不足一手的不可卖数量
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static string GetIncompleteStockQty(StockInfo stock)
        {
            try
            {
                // HK market only; other markets and a null contract return an empty string.
                if (stock == null || stock.MarketType != GlobalConstants.MarketType_StockHK)
                {
                    return "";
                }

                // The holding is matched by code, with no direction filter.
                BaseLib.Bean.HoldInfoDispStockHK chicang = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stock.code);
                if (chicang == null)
                {
                    return "";
                }

                int canTradeVol = chicang.FCanTradeVol.Int();
                int lotSize = stock.FLotSize.Int();
                // Remainder of the sellable volume over the lot size. Example: 250 with lot 100
                // gives "50", while 300 gives "". If the lot size parses to 0, the modulo throws
                // and the catch returns "".
                int incompleteVol = canTradeVol % lotSize;
                if (incompleteVol == 0)
                {
                    return "";
                }

                return incompleteVol.ToString();
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return "";
        }
        /// <summary>
        /// 获取委托数量(自动扣除不足一手)
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="quantity"></param>
        /// <param name="isIncomplete">true返回不足一手;false返回扣除不足一手</param>
        /// <returns></returns>
        public static string GetFillOrderQty(StockInfo stock, string quantity, bool isIncomplete)
        {
            try
            {
                // Non-HK contracts get quantity back unchanged.
                if (stock == null || stock.MarketType != GlobalConstants.MarketType_StockHK)
                {
                    return quantity;
                }

                int incompleteQty = GetIncompleteStockQty(stock).Int();
                int qty = 0;
                // true returns only the odd remainder; false subtracts it from quantity. Example:
                // quantity 250 with remainder 50 gives "200"; a zero result becomes "".
                if (isIncomplete)
                {
                    qty = incompleteQty;
                }
                else
                {
                    qty = quantity.Int() - incompleteQty;
                }
                if (qty == 0)
                {
                    return "";
                }

                return qty.ToString();
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return "";
        }
        /// <summary>
        /// 获取委托数量(自动扣除不足一手)
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="chicang"></param>
        /// <param name="isIncomplete">true返回不足一手;false返回扣除不足一手</param>
        /// <returns></returns>
        public static string GetFillOrderQty(StockInfo stock, BaseLib.Bean.HoldInfoDispStockHK chicang, bool isIncomplete)
        {
            try
            {
                // Non-HK contracts get the holding's sellable volume, formatted by
                // getTextFomatting.
                if (stock == null || stock.MarketType != GlobalConstants.MarketType_StockHK)
                {
                    return GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                }

                int incompleteQty = GetIncompleteStockQty(stock).Int();
                int qty = 0;
                if (isIncomplete)
                {
                    qty = incompleteQty;
                }
                else
                {
                    // Same split as the string overload, starting from FCanTradeVol.
                    qty = chicang.FCanTradeVol.Int() - incompleteQty;
                }
                if (qty == 0)
                {
                    return "";
                }

                return qty.ToString();
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return "";
        }
        /// <summary>
        /// 根据快捷键修改下单倍数
        /// </summary>
        /// <param name="e"></param>
        /// <param name="txtRate"></param>
        public bool ChangeDefaultRateQuickKey(KeyEventArgs e, ZDSpinEdit txtRate)
        {
            try
            {
                // Looks up the pressed key among the configured default-number keys. On a match,
                // the rate box gets that number, and true tells the caller the key was handled.
                DefaultRateQuickKey item = GlobalValues.ParameterConfig.QuickOrder.DefaultNumQuickKeyList.FirstOrDefault(x => x.Key == e.KeyCode);
                if (item == null)
                {
                    return false;
                }

                txtRate.Text = item.DefaultNum.ToString();
                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return false;
        }
    }
}
