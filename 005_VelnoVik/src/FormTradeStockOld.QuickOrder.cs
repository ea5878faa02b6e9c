/*
 * Turns configured hotkeys into quick stock orders for a trading form. Three key-up handlers each
 * read four hotkey settings (two buy, two sell) from one market's section of the user parameter
 * config. They match each setting against the pressed key through two key-name maps and call
 * do_Quick with buy1, buy2, sale1 or sale2. do_QuickHK and do_QuickAM take those type strings and
 * run a chain of checks, any of which can end the order. They then derive the quantity from a
 * default times the multiplier box, cap sells by the held sellable volume, read the price and
 * order type from config, and raise InfoHandler with the packed order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using System.Linq;
using BaseLib.Input;

namespace VelnoVik
{
    public partial class FormTradeStockOld : BaseLib.DummyDoc, BaseLib.FormInterface
    {
//登录账号的type值

 

        #region  快速下单快捷键相关

        /// <summary>
        /// 港股美股交易窗体下快捷键的处理方法
        /// </summary>
        /// <param name="e"></param>
        private void KeyUpQuickOrderHK(System.Windows.Forms.KeyEventArgs e)
        {
            // The four blocks share one pattern. A setting that is empty or only spaces is
            // skipped. Otherwise the operation is logged, whether or not the pressed key matches,
            // and the setting name is looked up first in keybordMap and then in littleKeybordMap.
            string quick_buy_1_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!quick_buy_1_key_stockhk.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键1操作");
                Keys ks = System.Windows.Forms.Keys.None;
                // The && short-circuits, so a name missing from keybordMap is not compared with
                // the key. The else branch then gives the same name a second chance through
                // littleKeybordMap, and a match in either map dispatches the same type.
                if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy1");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy1");
                }
            }
            // The blocks are independent, not else-chained. If two settings name the same key,
            // each matching one calls do_Quick, in the order buy1, buy2, sale1, sale2.
            string quick_buy_2_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!quick_buy_2_key_stockhk.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键2操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy2");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy2");
                }
            }
            // The first sell hotkey dispatches sale1. do_QuickHK and do_QuickAM decide the side
            // only from the "sale" prefix.
            string quick_sale_1_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!quick_sale_1_key_stockhk.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键1操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale1");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale1");
                }
            }
            // The second sell hotkey dispatches sale2, which reads its own price and order-type
            // settings in the order methods.
            string quick_sale_2_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!quick_sale_2_key_stockhk.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键2操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale2");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key_stockhk, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale2");
                }
            }
        }

        /// <summary>
        /// 美股交易窗体老版快速下单键的处理方法
        /// </summary>
        /// <param name="e"></param>
        private void KeyUpQuickOrderAM(System.Windows.Forms.KeyEventArgs e)
        {

            // This is the same matching as the handler above, but it reads the quickstockam
            // section. The same log text is written for all four settings, so the log does not
            // show which hotkey was configured.
            string quick_buy_1_key_stockam = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!quick_buy_1_key_stockam.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy1");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy1");
                }
            }
            // The second buy hotkey for this section dispatches buy2.
            string quick_buy_2_key_stockam = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!quick_buy_2_key_stockam.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy2");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy2");
                }
            }
            // The first sell hotkey for this section dispatches sale1.
            string quick_sale_1_key_stockam = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!quick_sale_1_key_stockam.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale1");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale1");
                }
            }
            // The second sell hotkey for this section dispatches sale2.
            string quick_sale_2_key_stockam = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!quick_sale_2_key_stockam.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale2");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key_stockam, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale2");
                }
            }
        }


        /// <summary>
        ///  韩股交易窗体老版快速下单键的处理方法
        /// </summary>
        /// <param name="e"></param>
        private void KeyUpQuickOrderKRX(System.Windows.Forms.KeyEventArgs e)
        {
            // This is the same matching again, with the quickstockkrx section. Keys named here
            // dispatch to the same do_Quick type strings as the other sections.
            string quick_buy_1_key_stockkrx = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_1_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!quick_buy_1_key_stockkrx.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键1操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy1");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy1");
                }
            }
            // The second buy hotkey in the quickstockkrx section dispatches buy2.
            string quick_buy_2_key_stockkrx = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_2_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!quick_buy_2_key_stockkrx.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键2操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy2");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("buy2");
                }
            }
            // The first sell hotkey in the quickstockkrx section dispatches sale1.
            string quick_sale_1_key_stockkrx = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_1_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!quick_sale_1_key_stockkrx.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键1操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale1");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale1");
                }
            }
            // The second sell hotkey in the quickstockkrx section dispatches sale2.
            string quick_sale_2_key_stockkrx = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_2_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!quick_sale_2_key_stockkrx.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键2操作");
                Keys ks = System.Windows.Forms.Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale2");
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key_stockkrx, out ks) && e.KeyCode == ks)
                {
                    do_Quick("sale2");
                }
            }
        }


        /// <summary>
        /// 港股交易窗体老版快速下单键的处理方法
        /// </summary>
        /// <param name="type"></param>
        public void do_QuickHK(string type)
        {
            try
            {
                // With no instrument loaded on the form there is nothing to order, so the call
                // ends without a dialog.
                if (stock == null)
                {
                    return;
                }
                // An instrument whose productType is "8" is refused with a dialog, before the
                // login and trading-time checks run.
                if (stock.productType == "8")
                {
                    System.Windows.Forms.MessageBox.Show((GlobalFunctions.getTxtByKey("Msg_Content_100466", null)), (GlobalFunctions.getTxtByKey("Msg_Title_200000", null)));
                    return;
                }
                //判断当前交易账户与交易窗口所交易的商品品种对应的交易账户是否一直，不一致需要重新登录finance
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }

                //交易时间等验证
                string errMsg = "";
                // istradeCan fills errMsg through ref. On failure that text is shown and focus
                // returns to the code box.
                if (!GlobalFunctions.istradeCan(stock, ref errMsg))
                {
                    System.Windows.Forms.MessageBox.Show(errMsg);
                    zdTextBox_Code.Focus();
                    return;
                }
                NetInfo iNetInfo = new NetInfo();
                // The funds record for the instrument supplies the account number used on both the
                // envelope and the order. When there is no record, the dialog is built with the
                // instrument's currencyNo.
                ZiJinInfo jecInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (jecInfo == null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                iNetInfo.accountNo = jecInfo.accountNo;
                iNetInfo.exchangeCode = stock.jiaoyisuo;
                // The command code, client number and local sequence number come from the HK set.
                // getNextLocalNumberStockHK is called here, before the remaining checks, so it
                // runs even for an order that is stopped further down.
                iNetInfo.code = CommandCode.OrderStockHK;
                iNetInfo.clientNo = GlobalValues.CurrentUserStockHK;
                iNetInfo.todayCanUse = FormTradeStockHK.userType;
                iNetInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                OrderInfo oi = new OrderInfo();
                oi.exchangeCode = stock.jiaoyisuo;
                oi.code = stock.code;
                // Only the prefix decides the side: "buy" gives buySale "1" and "sale" gives "2".
                // Any other type is logged and dropped. Buys are checked against the HK holdings
                // and working-order lists here, before quantity or price is worked out.
                if (type.StartsWith("buy"))
                {
                    oi.buySale = "1";
                    if (!GlobalFunctions.StcokBuyValidate(stock, TradeDataManager.StockHKEX.ChiCangDataList, TradeDataManager.StockHKEX.GuaDanDataList))
                    {
                        return;
                    }
                }
                else if (type.StartsWith("sale"))
                {
                    oi.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // Lot size from the instrument is used only to round sell quantities below. A
                // value that parses to zero or less turns that rounding off.
                int lotSize = GlobalFunctions.PaseInt(stock.FLotSize);

                // These defaults stay in place when type has a valid prefix but is not one of the
                // four names. For example, buy3 passes the side check, keeps orderNumber "0", and
                // is ended by the zero check below.
                string orderNumber = "0";
                string d = "";
                string priceType = "";
                // Each type reads its own price setting d and order type from quickstockhk. Both
                // buys share the default buy quantity, and both sells share the default sell
                // quantity.
                if (type == "buy1")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    d = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    d = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    d = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    d = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }

                // An empty multiplier box is written back as 1, so the form shows the multiplier
                // that was actually used.
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                // A multiplier that parses to zero or less stops the order with a dialog and puts
                // focus on the box.
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420", null));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // Final quantity is the multiplier times the default quantity: rate 3 and default
                // 200 give 600. Because orderNumber is compared with the text "0" afterwards, any
                // non-numeric default that PaseInt turns into 0 also ends the order here.
                orderNumber = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(orderNumber)).ToString();

                // This zero case is only logged. The sell check below shows a dialog for its own
                // zero case.
                if (orderNumber == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                // For sells, the quantity is capped by the sellable volume of the buy-direction
                // holding with the same code in the HK holdings. With no such holding, canSaleVol
                // stays 0.
                if (oi.buySale == "2")
                {
                    int canSaleVol = 0;
                    HoldInfoDispStockHK holdInfo = ((IEnumerable<HoldInfoDispStockHK>)TradeDataManager.StockHKEX.ChiCangDataList).FirstOrDefault(p => p.FCommodityNo == stock.code && p.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                    if (holdInfo != null)
                    {
                        canSaleVol = GlobalFunctions.PaseInt(holdInfo.FCanTradeVol);
                    }
                    // Only an order above the sellable volume is cut, and it is cut to whole lots.
                    // canSaleVol 1250 with lotSize 500 gives 1250 - 250 = 1000, while canSaleVol
                    // 300 gives 0. An order within the limit is left as is, even if it is not a
                    // whole number of lots.
                    if (GlobalFunctions.PaseInt(orderNumber) > canSaleVol && lotSize > 0)
                    {
                        orderNumber = (canSaleVol - canSaleVol % lotSize).ToString();
                    }
                    // Zero here means nothing can be sold after the cap, or there was no holding.
                    // The user gets a dialog and no order is sent.
                    if (orderNumber == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157", null));
                        return;
                    }
                }
                // getQuickPrice turns the configured price setting d into a price string for this
                // type. An empty result ends the order with a log entry only, whatever the order
                // type.
                string strPrice = GlobalFunctions.getQuickPrice(stock, type, d);
                if (strPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                // Buys are checked against the funds warning limit, using the final multiplied
                // quantity and the parsed price. A failed check ends the order.
                if (oi.buySale == "1")
                {
                    int orderNum = GlobalFunctions.PaseInt(orderNumber);
                    decimal price = GlobalFunctions.PaseDecimal(strPrice);

                    //买入下单预占资金超出警戒值提示
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, orderNum, price, priceType, false))
                    {
                        return;
                    }
                }

                // The order object is filled only after every check has passed. FIsRiskOrder "C"
                // and validDate "1" are fixed values for each order sent by this method.
                oi.orderNumber = orderNumber;
                oi.orderPrice = strPrice;
                oi.priceType = priceType;
                oi.FIsRiskOrder = "C";
                oi.accountNo = iNetInfo.accountNo;
                oi.validDate = "1";
                oi.userId = iNetInfo.clientNo;
                // MyToString returns a string that is stored in infoT. Any change made to oi after
                // this line is not part of what is sent.
                iNetInfo.infoT = oi.MyToString();

                /// ////////////////////向finance发送下单命令
                InfoData infoData = new InfoData();
                infoData.Info = iNetInfo;
                infoData.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                // Raising InfoHandler with TradeStockHK_Send_OrderInfo is the only point where the
                // order leaves this method.
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged only; the user sees no dialog.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 美股交易窗体老版快速下单键的处理方法
        /// </summary>
        /// <param name="type"></param>
        public void do_QuickAM(string type)
        {
            try
            {
                // The opening checks match do_QuickHK: no instrument, productType "8", login
                // match, trading time, then the funds record for the account number.
                if (stock == null)
                {
                    return;
                }
                if (stock.productType == "8")
                {
                    System.Windows.Forms.MessageBox.Show((GlobalFunctions.getTxtByKey("Msg_Content_100466", null)), (GlobalFunctions.getTxtByKey("Msg_Title_200000", null)));
                    return;
                }
                //判断当前交易账户与交易窗口所交易的商品品种对应的交易账户是否一直，不一致需要重新登录finance
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }

                //交易时间等验证
                string errMsg = "";
                if (!GlobalFunctions.istradeCan(stock, ref errMsg))
                {
                    System.Windows.Forms.MessageBox.Show(errMsg);
                    zdTextBox_Code.Focus();
                    return;
                }
                NetInfo iNetInfo = new NetInfo();
                ZiJinInfo jecInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (jecInfo == null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                iNetInfo.accountNo = jecInfo.accountNo;
                iNetInfo.exchangeCode = stock.jiaoyisuo;
                // Only clientNo and the local sequence number switch to the AM set. The command
                // code and todayCanUse take the same values as in do_QuickHK.
                iNetInfo.code = CommandCode.OrderStockHK;
                iNetInfo.clientNo = GlobalValues.CurrentUserStockAM;
                iNetInfo.todayCanUse = FormTradeStockHK.userType;
                iNetInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();

                // Only the instrument code is placed on the order here; this method assigns no
                // exchangeCode to oi.
                OrderInfo oi = new OrderInfo();
                oi.code = stock.code;
                // The side comes from the type prefix as in do_QuickHK. The buy check waits until
                // after the quantity and price are known.
                if (type.StartsWith("buy"))
                {
                    oi.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    oi.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // Lot size is fixed at 1, so the lotSize > 0 test below always holds. A sell above
                // the limit is then cut straight to canSaleVol with no rounding.
                int lotSize = 1;

                string orderNumber = "0";
                string d = "";
                string priceType = "";
                // Each type reads its price setting and order type from the quickstockam section.
                // The default quantity still comes from getQuickDefaultOrderNumber, by direction.
                if (type == "buy1")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    d = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    d = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    d = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    d = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                // Multiplier handling matches do_QuickHK: an empty box becomes 1, zero or below
                // stops with a dialog, and the result multiplies the default quantity.
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420", null));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                orderNumber = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(orderNumber)).ToString();
                if (orderNumber == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                if (oi.buySale == "2")
                {
                    int canSaleVol = 0;
                    // Sellable volume comes from the StockNASD holdings, matched by code and buy
                    // direction. For example, an order of 600 against 450 sellable becomes 450,
                    // and against no holding it becomes 0 and ends with a dialog.
                    HoldInfoDispStockHK holdInfo = ((IEnumerable<HoldInfoDispStockHK>)TradeDataManager.StockNASD.ChiCangDataList).FirstOrDefault(p => p.FCommodityNo == stock.code && p.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                    if (holdInfo != null)
                    {
                        canSaleVol = GlobalFunctions.PaseInt(holdInfo.FCanTradeVol);
                    }
                    if (GlobalFunctions.PaseInt(orderNumber) > canSaleVol && lotSize > 0)
                    {
                        orderNumber = canSaleVol.ToString();
                    }
                    if (orderNumber == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157", null));
                        return;
                    }
                }
                // The quantity is stored on the order here. The failed-buy path below may still
                // replace it.
                oi.orderNumber = orderNumber.ToString();
                string strPrice = GlobalFunctions.getQuickPrice(stock, type, d);

                // A price is required only when the order type is "1". For any other order type,
                // oi.orderPrice is left unset and an empty price does not stop the order.
                if (priceType == "1")
                {
                    if (strPrice == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100410", null));
                        return;
                    }
                    oi.orderPrice = strPrice;
                }

                if (oi.buySale == "1")
                {
                    HoldInfoDispStockHK ccinfo = null;
                    //买入
                    if (!GlobalFunctions.StcokBuyValidate(stock, TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, out ccinfo))
                    {
                        if (ccinfo == null)
                        {
                            return;
                        }

                        // The quantity comes from the holding, not from the multiplied orderNumber, so the
                        // multiplier and the default quantity have no effect on this branch.
                        oi.orderNumber = ccinfo.FCanTradeVol; //平仓数量
                        oi.orderPrice = oi.orderPrice;
                        oi.priceType = priceType;
                        oi.FIsRiskOrder = "C";
                        oi.accountNo = iNetInfo.accountNo;
                        oi.validDate = "1";
                        oi.userId = iNetInfo.clientNo;
                        // addReduce is set only on this path; the normal send at the end of the
                        // method leaves it unset.
                        oi.addReduce = "2";
                        iNetInfo.infoT = oi.MyToString();

                        InfoData infoData8 = new InfoData();
                        infoData8.Info = iNetInfo;
                        infoData8.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                        // This branch sends on its own and returns, so the normal send further
                        // down does not run as well.
                        InfoHandler(this, new InfoEvent(infoData8));
                        return;
                    }

                    // This point is reached only when the buy check passes. The funds limit check
                    // then uses the multiplied quantity and the parsed getQuickPrice result.
                    int orderNum = GlobalFunctions.PaseInt(orderNumber);
                    decimal price = GlobalFunctions.PaseDecimal(strPrice);

                    //买入下单预占资金超出警戒值提示
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, orderNum, price, priceType, false))
                    {
                        return;
                    }
                }

                // These fields are shared by both sides. orderNumber, and for order type "1" also
                // orderPrice, were already set above.
                oi.priceType = priceType;
                oi.FIsRiskOrder = "C";
                oi.accountNo = iNetInfo.accountNo;
                oi.validDate = "1";
                oi.userId = iNetInfo.clientNo;
                iNetInfo.infoT = oi.MyToString();

                /// ////////////////////向finance发送下单命令
                InfoData infoData = new InfoData();
                infoData.Info = iNetInfo;
                infoData.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                // The order leaves through InfoHandler as TradeStockAM_Send_OrderInfo, though the
                // envelope's command code is the HK one set earlier.
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                // As in do_QuickHK, any exception is logged without a dialog.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


    }

}
