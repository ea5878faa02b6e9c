/*
 * Turns configured hotkeys into one-click stock orders on the trading form. Each key-up handler
 * (Hong Kong, US and Korean sections) reads four key names from the user's own settings, resolves
 * each one to a Keys value, and calls do_Quick with a slot name of buy1, buy2, sale1 or sale2 when
 * the pressed key matches. do_QuickHK and do_QuickAM take one of these slot names and build an
 * order for the currently selected `stock`. They run checks, look up the account, and multiply a
 * default quantity by the multiplier in textBox_quickorder_rate. For sells they cap the quantity
 * at the holding's tradable volume, then resolve a price and raise the order through InfoHandler.
 * Most failed checks stop the order with a message box, but some only write to the log.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FenneLio;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;

using VelnoVik;


namespace VelnoVik
{
    public partial class FormTradeStockNew : DummyDoc, FormInterface
    {
        #region 港股
        /// <summary>
        /// Checks the Hong Kong quick-order bindings from the "quickstockhk" section against one
        /// key-up event; each of the four slots is tested on its own, with no else between them.
        /// </summary>
        private void KeyUpQuickOrderHK(KeyEventArgs e)
        {
            //快速下单
            string vact_buy1 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
            // A blank or whitespace-only binding skips the whole slot, so nothing is logged and no
            // order is placed for it.
            if (!vact_buy1.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键1操作");
                Keys vkey = Keys.None;
                // The name is looked up in keybordMap first. littleKeybordMap is consulted only
                // when the name is absent from keybordMap, so a name present in both resolves
                // through keybordMap.
                if (GlobalValues.keybordMap.TryGetValue(vact_buy1, out vkey))
                {
                    // KeyEventArgs.KeyCode carries no modifier flags, so a binding to F1 also
                    // fires on Ctrl+F1 or Shift+F1.
                    if (e.KeyCode == vkey)
                    {
                        // Only the slot name is passed on; quantity, price and order type for that
                        // slot are read later by the order builder.
                        do_Quick("buy1");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_buy1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy1");
                    }
                }
            }
            // Because the slots are independent ifs, two slots bound to the same key both fire on
            // one key-up, buy1 first and then buy2.
            string vact_buy2 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!vact_buy2.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键2操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_buy2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy2");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_buy2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy2");
                    }
                }
            }
            // The sell slots follow the same lookup as the buy slots but read the quick_sale_*
            // keys.
            string vact_sale1 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!vact_sale1.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键1操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_sale1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale1");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_sale1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale1");
                    }
                }
            }
            string vact_sale2 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
            if (!vact_sale2.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键2操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_sale2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale2");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_sale2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale2");
                    }
                }
            }
        }

        #endregion
        #region 美股
        /// <summary>
        /// Same matching as the Hong Kong handler, but reads its bindings from the "quickstockam"
        /// section and the *_stockam keys.
        /// </summary>
        private void KeyUpQuickOrderAM(KeyEventArgs e)
        {
            // An empty value here disables the US buy1 hotkey without affecting the other three
            // slots.
            string vact_buy1 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!vact_buy1.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_buy1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy1");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_buy1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy1");
                    }
                }
            }
            string vact_buy2 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!vact_buy2.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_buy2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy2");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_buy2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy2");
                    }
                }
            }

            // The sell bindings go through the same two-map lookup; a matched key passes sale1 or
            // sale2 on.
            string vact_sale1 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!vact_sale1.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_sale1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale1");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_sale1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale1");
                    }
                }
            }
            string vact_sale2 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_key_stockam", GlobalValues.SelfParamSetConfig);
            if (!vact_sale2.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_sale2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale2");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_sale2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale2");
                    }
                }
            }
        }

        #endregion

        #region 韩股
        /// <summary>
        /// Same matching again for the "quickstockkrx" section and the *_stockkrx keys; it emits
        /// the same four slot names as the other markets.
        /// </summary>
        private void KeyUpQuickOrderKRX(KeyEventArgs e)
        {
            //快速下单
            string vact_buy1 = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_1_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!vact_buy1.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键1操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_buy1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy1");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_buy1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy1");
                    }
                }
            }
            // The second buy slot is read independently of buy1, so either slot can be configured
            // alone.
            string vact_buy2 = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_2_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!vact_buy2.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版买入快捷键2操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_buy2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy2");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_buy2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("buy2");
                    }
                }
            }
            // The sell slots for this market reuse the Hong Kong log texts but read their own
            // configuration keys.
            string vact_sale1 = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_1_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!vact_sale1.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键1操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_sale1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale1");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_sale1, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale1");
                    }
                }
            }
            string vact_sale2 = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_2_key_stockkrx", GlobalValues.SelfParamSetConfig);
            if (!vact_sale2.Trim().Equals(""))
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版卖出快捷键2操作");
                Keys vkey = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(vact_sale2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale2");
                    }
                }
                else if (GlobalValues.littleKeybordMap.TryGetValue(vact_sale2, out vkey))
                {
                    if (e.KeyCode == vkey)
                    {
                        do_Quick("sale2");
                    }
                }
            }
        }
        #endregion


        #region 港股
        /// <summary>
        /// Builds and sends a Hong Kong quick order for the selected stock. type must be buy1,
        /// buy2, sale1 or sale2. The checks run in a fixed sequence: instrument, login,
        /// tradability, account, direction, quantity, sell cap, price, money. The first failure
        /// returns without sending anything.
        /// </summary>
        public void do_QuickHK(string type)
        {
            try
            {
                // With no instrument selected the key press is ignored silently.
                if (stock == null)
                {
                    return;
                }

                // Instruments with product type "8" are refused with a message before any login or
                // account check.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                // The login check runs before the tradability check, so a logged-out user gets no
                // tradability message.
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }

                #region 合约有效性验证
                string returnMsg = "";
                // istradeCan fills returnMsg with the reason. Focus goes back to the code box so
                // the user can pick another instrument.
                if (!GlobalFunctions.istradeCan(stock, ref returnMsg))
                {
                    MessageBox.Show(returnMsg);

                    zdTextBox_Code.Focus();
                    return;
                }
                #endregion
                // ni_sell is the network envelope and oi_sell the order body. The body is later
                // serialized into ni_sell.infoT.
                NetInfo ni_sell = new NetInfo();


                //设置资金账号等下单信息
                ZiJinInfo zjinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                // The account is chosen from the stock. When none is found, the message includes
                // the stock's currency so the user can see which account is missing.
                if (zjinfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }

                ni_sell.accountNo = zjinfo.accountNo;
                ni_sell.exchangeCode = stock.jiaoyisuo;
                ni_sell.code = CommandCode.OrderStockHK;
                ni_sell.clientNo = GlobalValues.CurrentUserStockHK;

                ni_sell.todayCanUse = FormTradeStockHK.userType;
                // The local sequence number is requested here, before the remaining checks, so it
                // is taken even for orders abandoned later.
                ni_sell.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                OrderInfo oi_sell = new OrderInfo();
                oi_sell.exchangeCode = stock.jiaoyisuo;
                oi_sell.code = stock.code;
                // Only the prefix decides direction. A buy is marked "1" and must also pass the
                // buy validation against Hong Kong positions and pending orders before anything
                // else is computed.
                if (type.StartsWith("buy"))
                {
                    oi_sell.buySale = "1";

                    //买入校验
                    if (!GlobalFunctions.StcokBuyValidate(stock, TradeDataManager.StockHKEX.ChiCangDataList,TradeDataManager.StockHKEX.GuaDanDataList))
                    {
                        return;
                    }
                }
                else if (type.StartsWith("sale"))
                {
                    oi_sell.buySale = "2";
                }
                else
                {
                    // Any other type is logged and dropped with no message to the user.
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // The lot size is used only to round a capped sell quantity down to a whole number
                // of lots.
                int int_fanweidu = GlobalFunctions.PaseInt(stock.FLotSize);
                #region 快速下单属性
                string ordernumber = "0";
                string price = "";
                string ordertype = "";
                // Each slot reads its own price and order-type settings. The default quantity
                // depends only on direction, so buy1 and buy2 start from the same quantity.
                if (type == "buy1")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }

                #endregion

                // 委托数量
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }

                // A zero or negative multiplier stops the order and puts focus on the multiplier
                // box.
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // Example: multiplier 3 and a default quantity of 500 give "1500". A default of 0
                // gives "0", which the next check drops.
                ordernumber = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(ordernumber)).ToString();

                // The comparison is on the string form, which is exactly "0" only when the product
                // was zero; this case is only logged.
                if (ordernumber == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                // For sells, the tradable volume of the first long holding on the same code sets
                // the upper limit; with no such holding the limit is 0.
                if (oi_sell.buySale == "2")
                {
                    int maxsale = 0; 
                    HoldInfoDispStockHK tmpItem = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code && p.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                    if (tmpItem != null)
                    {
                        maxsale = GlobalFunctions.PaseInt(tmpItem.FCanTradeVol);
                    }
                    // Only a quantity above the limit is changed. A quantity at or below the limit
                    // is kept even when it is not a whole number of lots.
                    if (GlobalFunctions.PaseInt(ordernumber) > maxsale)
                    {
                        // When the lot size is not positive, an over-limit quantity is left as it
                        // is.
                        if (int_fanweidu > 0)
                        {
                            // Rounds the limit down to whole lots. Example: 1250 tradable with lot
                            // 500 gives 1250 - 250 = 1000; 300 tradable with lot 500 gives 0.
                            ordernumber = (maxsale - maxsale % int_fanweidu).ToString();
                        }
                    }
                    // A zero result, including a zero limit rounded down, tells the user there is
                    // nothing to sell.
                    if (ordernumber == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        return;
                    }
                }

                // getQuickPrice gets the stock, the slot and the configured price setting. An
                // empty result stops the order with only a log entry, whatever the order type.
                string orderprice = GlobalFunctions.getQuickPrice(stock, type, price);
                if (orderprice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }

                // Only buys go through the money check, using the final quantity and the resolved
                // price parsed as a decimal.
                if (oi_sell.buySale == "1")
                {
                    //买入--》融资下单资金校验
                    int v_num = GlobalFunctions.PaseInt(ordernumber);
                    decimal v_price = GlobalFunctions.PaseDecimal(orderprice);
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, v_num, v_price, ordertype, false))
                    {
                        return;
                    }
                }

                // The order is filled only after every check has passed, so an early return leaves
                // nothing half-sent.
                oi_sell.orderNumber = ordernumber;
                oi_sell.orderPrice = orderprice;
                oi_sell.priceType = ordertype;
                oi_sell.FIsRiskOrder = "C";
                oi_sell.accountNo = ni_sell.accountNo;
                oi_sell.validDate = "1";
                oi_sell.userId = ni_sell.clientNo;
                // The order body travels as the envelope's serialized infoT string.
                ni_sell.infoT = oi_sell.MyToString();
                InfoData sellinfo = new InfoData();
                sellinfo.Info = ni_sell;

                sellinfo.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                // Sending goes through the form's InfoHandler with the Hong Kong send type; this
                // method does not wait for a result.
                InfoHandler(this, new InfoEvent(sellinfo));
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so a failed quick order shows no error to
                // the user.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 美股
        /// <summary>
        /// Builds and sends a US quick order. It follows the Hong Kong steps with four differences:
        /// no lot rounding, a price only for limit orders, a buy check that can send a different
        /// order instead, and the money check only after the quantity is known.
        /// </summary>
        public void do_QuickAM(string type)
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                // The same product-type "8" refusal as in the Hong Kong path.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }

                #region 合约有效性验证
                string returnMsg = "";
                // A failed tradability check shows its reason and returns focus to the code box.
                if (!GlobalFunctions.istradeCan(stock, ref returnMsg))
                {
                    MessageBox.Show(returnMsg);
                    zdTextBox_Code.Focus();
                    return;
                }
                #endregion
                NetInfo ni_sell = new NetInfo();

                //设置资金账号等下单信息
                ZiJinInfo zjinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                // Without an account for the stock's currency, nothing is built.
                if (zjinfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }

                ni_sell.accountNo = zjinfo.accountNo;
                ni_sell.exchangeCode = stock.jiaoyisuo;
                ni_sell.code = CommandCode.OrderStockHK;
                // The client and the local sequence number come from the US login and the US
                // counter.
                ni_sell.clientNo = GlobalValues.CurrentUserStockAM;
                ni_sell.todayCanUse = FormTradeStockHK.userType;
                ni_sell.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                OrderInfo oi_sell = new OrderInfo();

                oi_sell.code = stock.code;
                // Unlike the Hong Kong path, no buy validation runs here; it runs after quantity
                // and price are known.
                if (type.StartsWith("buy"))
                {
                    oi_sell.buySale = "1";

                }
                else if (type.StartsWith("sale"))
                {
                    oi_sell.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }


                // With the lot size fixed at 1, the later int_fanweidu > 0 test always passes and
                // sells are capped to the exact tradable volume.
                int int_fanweidu = 1;
                #region 快速下单属性
                string ordernumber = "0";
                string price = "";
                string ordertype = "";
                // Each slot reads its own *_stockam price and order-type keys; the default
                // quantity depends only on direction.
                if (type == "buy1")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    ordertype = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }

                #endregion

                // 委托数量
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }

                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // Example: multiplier 2 and a default quantity of 100 give "200".
                ordernumber = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(ordernumber)).ToString();

                if (ordernumber == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                // The limit comes from the first long holding on the same code in the US position
                // list, or 0 when there is none.
                if (oi_sell.buySale == "2")
                {
                    int maxsale = 0;

                    HoldInfoDispStockHK tmpItem = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code && p.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                    if (tmpItem != null)
                    {
                        maxsale = GlobalFunctions.PaseInt(tmpItem.FCanTradeVol);
                    }

                    // Example: 200 requested and 150 tradable sends 150. With 0 tradable the
                    // quantity becomes "0" and the next check stops it.
                    if (GlobalFunctions.PaseInt(ordernumber) > maxsale && int_fanweidu > 0)
                    {
                        ordernumber = maxsale.ToString();
                    }

                    if (ordernumber == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));

                        return;
                    }
                }
                // The quantity is stored now because the buy branch below may replace it.
                oi_sell.orderNumber = ordernumber.ToString();
                // The price is resolved for every order type. It is checked and put on the order
                // only when the order type is "1"; for other types the order carries no price from
                // this method.
                string orderprice = GlobalFunctions.getQuickPrice(stock, type, price);
                if (ordertype == "1")//限价
                {

                    // Here an empty limit price, unlike in the Hong Kong path, also shows a
                    // message.
                    if (orderprice == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100410"));
                        return;
                    }
                    oi_sell.orderPrice = orderprice;
                }

           
                if (oi_sell.buySale == "1")
                {
                    //买入
                    HoldInfoDispStockHK tmpHoldAM = null;
                    // The buy check also returns a holding. false with no holding means the buy is
                    // refused outright.
                    if (!GlobalFunctions.StcokBuyValidate(stock, TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, out tmpHoldAM))
                    {
                        if (tmpHoldAM == null)
                        {
                            return;
                        }
                        // When a holding comes back, that holding's tradable volume is sent
                        // instead of the requested quantity, with addReduce set to "2". This order
                        // skips the money check, and the method returns after sending it.
                        oi_sell.orderNumber = tmpHoldAM.FCanTradeVol;//平仓数量
                        oi_sell.orderPrice = oi_sell.orderPrice;
                        oi_sell.priceType = ordertype;
                        oi_sell.FIsRiskOrder = "C";
                        oi_sell.accountNo = ni_sell.accountNo;
                        oi_sell.validDate = "1";
                        oi_sell.userId = ni_sell.clientNo;
                        oi_sell.addReduce = "2";

                        ni_sell.infoT = oi_sell.MyToString();
                        InfoData sellinfoAMclose = new InfoData();
                        sellinfoAMclose.Info = ni_sell;

                        sellinfoAMclose.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                        // This alternative order is raised with the US send type, just like a
                        // normal order.
                        InfoHandler(this, new InfoEvent(sellinfoAMclose));

                        return;
                    }


                    //买入--》融资下单资金校验
                    int v_num = GlobalFunctions.PaseInt(ordernumber);
                    decimal v_price = GlobalFunctions.PaseDecimal(orderprice);
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, v_num, v_price, ordertype, false))
                    {
                        return;
                    }
                }


                // Common fields are set last, after any early return, so only orders that passed
                // every check are sent.
                oi_sell.priceType = ordertype;
                oi_sell.FIsRiskOrder = "C";
                oi_sell.accountNo = ni_sell.accountNo;
                oi_sell.validDate = "1";
                oi_sell.userId = ni_sell.clientNo;
                ni_sell.infoT = oi_sell.MyToString();
                InfoData sellinfo = new InfoData();
                sellinfo.Info = ni_sell;

                sellinfo.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                // The order is handed to InfoHandler with the US send type.
                InfoHandler(this, new InfoEvent(sellinfo));
            }
            catch (Exception ex)
            {
              // Exceptions end the attempt and are only logged.
              GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
