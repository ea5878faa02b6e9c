/*
 * Handles keyboard input for the K-line chart form and turns configured hotkeys into quick orders.
 * ProcessCmdKey filters keys before normal dispatch: Delete is always consumed, other keys are
 * swallowed until _displayCompleted is set, Enter becomes F6 outside input mode, and keys are
 * forwarded to kLineCanvas. FormPicKLine_KeyUp runs only when the quick-order checkbox is ticked
 * and the form is active. It reads up to four hotkey names for the current market from the
 * self-parameter config, matches them against the released key, and calls do_Quick with "buy1",
 * "buy2", "sale1" or "sale2". do_Quick builds a NetInfo with a serialized OrderInfo for the
 * instrument's market and raises it through DummyDoc.TriggerEvent, logging any exception instead
 * of letting it escape.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using FenneLio.FormMarket;
using CommonFunction;
using AxAcroPDFLib;
using System.Windows.Threading;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Runs before the focused control sees the key. Returning true marks the key as handled so
        /// WinForms stops routing it; falling through to base keeps normal routing, including
        /// mnemonics and accelerators, working for every key not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Delete is checked ahead of the _displayCompleted gate, so it recolours the
                // strategy tab and is consumed even while the chart is still loading.
                if (keyData == Keys.Delete)
                {
                    this.SetTabStrategyColor();
                    return true;
                }


                // Until the display has finished, every other key is reported as handled and
                // dropped, so neither the canvas nor any child control receives input against a
                // half-built chart.
                if (!_displayCompleted)
                {
                    return true;
                }

                // Outside input mode Enter is rewritten to F6 before anything else reads keyData.
                // The canvas and base.ProcessCmdKey therefore see F6, not Enter. In input mode
                // Enter passes through unchanged so text entry still works.
                if (keyData == Keys.Enter && !GlobalValues.isInputMode)
                {
                    keyData = Keys.F6;
                }

                // Covers both a real F6 and an Enter rewritten above. The log text names F6 in
                // either case. The InfoData built here is only assigned to locals inside this
                // block.
                if (keyData == Keys.F6 || keyData == Keys.Escape)
                {
                    GlobalFunctions.logOperation(">>>从K线图接收" + Keys.F6.ToString() + "按键切换到分时图或者ESC键关闭K线图！");

                    var eventArgs = new KeyEventArgs(keyData);
                    var data = new InfoData();
                    data.Info = eventArgs;
                    data.InfoType = 1083;
                }

                // WinForms Keys values are Win32 virtual-key codes, and KeyInterop maps them to
                // the WPF Key enum that the canvas expects. keyData can still carry modifier bits
                // at this point, and those bits are part of the integer passed.
                var key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)keyData);
                kLineCanvas.receiveKeyDown(key);

                // The possibly rewritten keyData, F6 instead of Enter, is what base processing
                // receives.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // On any exception the key is logged and reported as not handled, so WinForms
                // continues its normal dispatch instead of dropping the key.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Only wraps the base implementation so that an exception raised while a key message is
        /// processed is logged instead of propagating out of the message loop.
        /// </summary>
        protected override bool ProcessKeyMessage(ref Message msg)
        {
            try
            {
                return base.ProcessKeyMessage(ref msg);
            }
            catch (Exception ex)
            {
                // False tells WinForms the message was not processed here.
                GlobalFunctions.logException(ex);
                return false;
            }
        }



        /// <summary>
        /// Quick-order hotkeys are matched on key release, not key press. Matching uses e.KeyCode,
        /// which carries no modifier bits, so Ctrl+F1 matches a hotkey mapped to F1.
        /// </summary>
        private void FormPicKLine_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体键盘键KeyUp操作");

                // Both the quick-order checkbox and form activation are required. A key released
                // while another window is active places no order, even if the checkbox is ticked.
                if (checkBox_quick_order.Checked && this.IsActivated)
                {
                    string quick_buy_1 = "";
                    string quick_buy_2 = "";
                    string quick_sale_1 = "";
                    string quick_sale_2 = "";

                    // The market is picked by comparing MarketType with literal strings. Each
                    // branch reads the four hotkey names from its own ini section. If no branch
                    // matches, all four stay "" and the emptiness checks below skip every slot.
                    if (stockInfo.MarketType == "港股")
                    {
                        quick_buy_1 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_buy_2 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_sale_1 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_sale_2 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                    }

                    else if (stockInfo.MarketType == "国内股票")
                    {
                        quick_buy_1 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_buy_2 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_sale_1 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_sale_2 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (stockInfo.MarketType == "国际期货")
                    {
                        quick_buy_1 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_buy_2 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_sale_1 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_sale_2 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (stockInfo.MarketType == "国内期货")
                    {
                        quick_buy_1 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_buy_2 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_sale_1 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_sale_2 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                    }

                    // Each of the four slots is tested on its own, with no else between them. If
                    // two slots are configured with the same key, one release calls do_Quick once
                    // per matching slot. A value made only of spaces counts as unset.
                    if (!quick_buy_1.Trim().Equals(""))
                    {
                        Keys confKeys = Keys.None;
                        // The configured name is looked up in keybordMap first. The
                        // littleKeybordMap branch runs whenever this whole condition is false,
                        // which covers both a name that keybordMap lacks and a name it has but
                        // whose key differs from e.KeyCode.
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_1, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1, out confKeys) && e.KeyCode == confKeys)
                        {
                            // Reaching this call means the name was resolved through
                            // littleKeybordMap to the released key, and it places the same order
                            // as the keybordMap match above.
                            do_Quick("buy1");
                        }
                    }

                    // Same two-map matching as the first buy slot, applied to the second buy
                    // hotkey.
                    if (!quick_buy_2.Trim().Equals(""))
                    {
                        Keys confKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_2, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("buy2");
                        }
                    }

                    // Same two-map matching, applied to the first sell hotkey. A match sends
                    // "sale1", which do_Quick turns into buySale "2".
                    if (!quick_sale_1.Trim().Equals(""))
                    {
                        Keys confKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_1, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("sale1");
                        }
                    }

                    // Same two-map matching, applied to the second sell hotkey.
                    if (!quick_sale_2.Trim().Equals(""))
                    {
                        Keys confKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_2, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2, out confKeys) && e.KeyCode == confKeys)
                        {
                            do_Quick("sale2");
                        }
                    }
                }

                // Runs whether or not the quick-order checkbox is ticked. The released key is
                // handed to the canvas through the same receiveKeyDown entry point that
                // ProcessCmdKey uses on key press, and only when the canvas exists and the form is
                // active.
                if (this.IsActivated && kLineCanvas != null)
                {
                    var key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
                    kLineCanvas.receiveKeyDown(key);
                }
            }
            catch (Exception ex)
            {
                // Any failure while matching hotkeys or placing an order ends here and is only
                // logged. The user sees nothing except the message boxes do_Quick shows itself.
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// type is expected to be one of "buy1", "buy2", "sale1" or "sale2". The prefix picks the
        /// side and the full value picks the ini keys. The market of stockInfo picks one of four
        /// order-building branches, and each branch ends by raising one InfoEvent. A type with a
        /// valid prefix but another suffix, such as "buy3", passes the side check but leaves volume
        /// at 0, so it is logged and dropped.
        /// </summary>
        public void do_Quick(string type)
        {
            try
            {
                // No instrument is loaded, so there is nothing to order and the call returns
                // silently.
                if (stockInfo == null)
                {
                    return;
                }

                //组装消息发送出去

                if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Hong Kong stock branch. The NetInfo envelope carries account, exchange,
                    // command code, client and local sequence number. The OrderInfo built below is
                    // serialized into it as text.
                    NetInfo netInfo = new NetInfo();
                    netInfo.todayCanUse = "1";

                    // The Hong Kong stock login must be present. Without it the user gets a
                    // message box and no order is built.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100204", null));
                        return;
                    }


                    // Looks up the account record that matches this instrument. A null result
                    // means no matching account exists, and the message names the instrument's
                    // currencyNo.
                    BaseLib.Bean.ZiJinInfo zijinObj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);

                    if (zijinObj == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo }));
                        return;
                    }

                    //帐号
                    netInfo.accountNo = zijinObj.accountNo;

                    //交易所编号
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;

                    //指令类型
                    netInfo.code = CommandCode.OrderStockHK;

                    //客户号
                    netInfo.clientNo = GlobalValues.CurrentUserStockHK;





                    //本地委托编号
                    //客户端输入编号，程序运行期间不应该重复，程序退出应该要清零重算
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                    // The order body repeats the exchange and instrument code. Its fields are
                    // filled in step by step and flattened by MyToString only after every check
                    // has passed.
                    OrderInfo oInfo = new OrderInfo();
                    oInfo.exchangeCode = stockInfo.jiaoyisuo;
                    oInfo.code = stockInfo.code;

                    // Only the prefix matters here. Any type that starts with neither "buy" nor
                    // "sale" is logged and rejected before any ini value is read.
                    if (type.StartsWith("buy"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    // For stocks, volume is lot size times the configured number of lots. For
                    // example, FLotSize "100" and a configured count of "3" give 100 × 3 = 300,
                    // which is sent as "300". Both operands are parsed through PaseInt.
                    int ratio = GlobalFunctions.PaseInt(stockInfo.FLotSize);
                    int volume = 0;
                    string orderPrice = "";
                    string priceType = "";

                    // Each of the four types reads its own count, price setting and order type
                    // from the same ini section. The price setting is passed raw to getQuickPrice
                    // below, and priceType is copied into the order unchanged.
                    if (type == "buy1")
                    {
                        //下单数量-与份数有关，手数*份数，documents文件夹下话ini文件中获取
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }

                    // A zero volume, whether from a zero lot size, a zero configured count or a
                    // type that matched none of the four branches, stops the order with only a log
                    // entry.
                    if (volume == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    // Volume is sent as its decimal string, for example 300 becomes "300".
                    oInfo.orderNumber = volume + "";

                    // getQuickPrice turns the raw ini price setting into the final order price for
                    // this instrument and side. An empty result means no usable price, and the
                    // order is dropped with a log entry.
                    string quickOrderPrice = GlobalFunctions.getQuickPrice(stockInfo, type, orderPrice);
                    if (quickOrderPrice == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    oInfo.orderPrice = quickOrderPrice;
                    oInfo.priceType = priceType;

                    // These fixed values are set the same way in every market branch: FIsRiskOrder
                    // "C" and validDate "1".
                    oInfo.FIsRiskOrder = "C";
                    oInfo.accountNo = netInfo.accountNo;
                    oInfo.validDate = "1";
                    // In this branch userId comes from GlobalValues.CurrentUser. The other order
                    // branches copy netInfo.clientNo instead.
                    oInfo.userId = GlobalValues.CurrentUser;


                    // Serialization happens last, so every OrderInfo field must be set above this
                    // line or it will not reach the envelope.
                    netInfo.infoT = oInfo.MyToString();

                    //帐户关联发送股票消息
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    // Each market tags its message with its own InfoType value, and the value
                    // chosen here decides which handler receives the order.
                    info.InfoType = 1040;

                    // Hands the finished message to DummyDoc's event mechanism. This method does
                    // no sending of its own.
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // Mainland stock branch. Its flow matches the Hong Kong branch step by step
                    // but uses the mainland login, a different todayCanUse value, its own local
                    // sequence counter, its own ini section and its own InfoType.
                    NetInfo netInfo = new NetInfo();
                    netInfo.todayCanUse = "2";

                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100205", null));
                        return;
                    }

                    // Same account lookup as the Hong Kong branch, with the same currencyNo
                    // message when no account matches.
                    BaseLib.Bean.ZiJinInfo zijinObj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijinObj == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo }));
                        return;
                    }

                    //帐号
                    netInfo.accountNo = zijinObj.accountNo;

                    //交易所编号
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;

                    //指令类型
                    netInfo.code = CommandCode.OrderStockHK;

                    //客户号
                    netInfo.clientNo = GlobalValues.CurrentUserStockCN;


                    //本地委托编号
                    //客户端输入编号，程序运行期间不应该重复，程序退出应该要清零重算
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();

                    OrderInfo oInfo = new OrderInfo();
                    oInfo.exchangeCode = stockInfo.jiaoyisuo;
                    oInfo.code = stockInfo.code;
                    if (type.StartsWith("buy"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    // Volume is again lot size times the configured count, for example a lot size
                    // of 100 with a count of 2 gives 200.
                    int ratio = GlobalFunctions.PaseInt(stockInfo.FLotSize);
                    int volume = 0;
                    string orderPrice = "";
                    string priceType = "";

                    if (type == "buy1")
                    {
                        //下单数量-与份数有关，手数*份数，documents文件夹下话ini文件中获取
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_vol_stockcn", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_vol_stockcn", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_vol_stockcn", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }

                    // Same zero-volume stop as the Hong Kong branch.
                    if (volume == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    oInfo.orderNumber = volume + "";

                    string quickOrderPrice = GlobalFunctions.getQuickPrice(stockInfo, type, orderPrice);
                    if (quickOrderPrice == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    oInfo.orderPrice = quickOrderPrice;
                    oInfo.priceType = priceType;

                    oInfo.FIsRiskOrder = "C";
                    oInfo.accountNo = netInfo.accountNo;
                    oInfo.validDate = "1";
                    // userId here is the mainland client number copied from netInfo.
                    oInfo.userId = netInfo.clientNo;


                    netInfo.infoT = oInfo.MyToString();

                    //帐户关联发送股票消息
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    // The mainland stock InfoType, which differs from the Hong Kong stock InfoType
                    // above.
                    info.InfoType = 1071;

                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // For this market type no order is built. The user only sees a message box.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100206", null));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Overseas futures branch. It uses the futures login, CommandCode.ORDER, the
                    // futures sequence counter and the quickfutures ini section.
                    NetInfo netInfo = new NetInfo();
                    netInfo.todayCanUse = "0";

                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100207", null));
                        return;
                    }

                    // Same account lookup and currencyNo message as the stock branches.
                    BaseLib.Bean.ZiJinInfo zijinObj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijinObj == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo }));
                        return;
                    }

                    //帐号
                    netInfo.accountNo = zijinObj.accountNo;

                    //交易所编号
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;

                    //指令类型
                    netInfo.code = CommandCode.ORDER;

                    //客户号
                    netInfo.clientNo = GlobalValues.CurrentUserFutures;


                    //本地委托编号
                    //客户端输入编号，程序运行期间不应该重复，程序退出应该要清零重算
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();

                    OrderInfo oInfo = new OrderInfo();
                    oInfo.exchangeCode = stockInfo.jiaoyisuo;
                    oInfo.code = stockInfo.code;
                    if (type.StartsWith("buy"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    // Futures have no lot-size multiplier here. ratio is fixed at 1, so the
                    // configured count is the order volume, for example "5" gives 5.
                    int ratio = 1;
                    int volume = 0;
                    string orderPrice = "";
                    string priceType = "";

                    if (type == "buy1")
                    {
                        //下单数量-与份数有关，手数*份数，documents文件夹下话ini文件中获取
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }

                    // With ratio fixed at 1, volume is zero only when the configured count parses
                    // to 0 or the type matched none of the four branches.
                    if (volume == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    oInfo.orderNumber = volume + "";

                    string quickOrderPrice = GlobalFunctions.getQuickPrice(stockInfo, type, orderPrice);
                    if (quickOrderPrice == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    oInfo.orderPrice = quickOrderPrice;
                    oInfo.priceType = priceType;

                    oInfo.FIsRiskOrder = "C";
                    oInfo.accountNo = netInfo.accountNo;
                    oInfo.validDate = "1";
                    oInfo.userId = netInfo.clientNo;


                    netInfo.infoT = oInfo.MyToString();

                    //帐户关联发送期货消息
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    // The same InfoType is also used by the inner futures branch when
                    // InnerTradeFlag is set.
                    info.InfoType = 1055;

                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Domestic futures branch. InnerTradeFlag picks which login and which account
                    // source are used, and the same flag later picks the InfoType. The order
                    // fields follow the overseas futures pattern plus an open or close setting.
                    NetInfo netInfo = new NetInfo();
                    netInfo.todayCanUse = "0";

                    // With the flag set, the order goes through the general futures login and
                    // account lookup, just as in the overseas futures branch.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // clientNo is assigned before the emptiness check. When the check fails,
                        // the method returns and this partly filled NetInfo is discarded.
                        netInfo.clientNo = GlobalValues.CurrentUserFutures;

                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100208", null));
                            return;
                        }

                        BaseLib.Bean.ZiJinInfo zijinObj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);

                        if (zijinObj == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo }));
                            return;
                        }

                        //帐号
                        netInfo.accountNo = zijinObj.accountNo;
                    }
                    else
                    {
                        // Without the flag, the inner login is used, and the account comes from
                        // the inner account list instead of getZiJinInfoByStockInfo.
                        netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;

                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100209", null));
                            return;
                        }

                        // The first inner account whose currencyNo equals the instrument's
                        // currencyNo is used. If several share that currency, only the first in
                        // list order is used. If none match, the same currency message is shown
                        // and no order is built.
                        BaseLib.Bean.AccountInfoInner firstOrDefault = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == stockInfo.currencyNo);
                        if (firstOrDefault == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo }));
                            return;
                        }

                        //帐号     
                        netInfo.accountNo = firstOrDefault.userID;
                    }



                    //交易所编号
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;

                    //指令类型
                    netInfo.code = CommandCode.ORDER;



                    //本地委托编号
                    //客户端输入编号，程序运行期间不应该重复，程序退出应该要清零重算
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();

                    OrderInfo oInfo = new OrderInfo();
                    oInfo.exchangeCode = stockInfo.jiaoyisuo;
                    oInfo.code = stockInfo.code;
                    if (type.StartsWith("buy"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        //买入卖出类型  买入=1,卖出=2，股票只有买卖类型
                        oInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    // As in the overseas futures branch, the configured count is the volume
                    // without any lot multiplier.
                    int ratio = 1;
                    int volume = 0;
                    string orderPrice = "";
                    string priceType = "";

                    if (type == "buy1")
                    {
                        //下单数量-与份数有关，手数*份数，documents文件夹下话ini文件中获取
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_price_futurescn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_price_futurescn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_vol_futurescn", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_price_futurescn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        //下单数量
                        volume = ratio * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_vol_futurescn", GlobalValues.SelfParamSetConfig));

                        //下定价格--买加八-读取ini买加8的设置（加减或者绝对值）
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_price_futurescn", GlobalValues.SelfParamSetConfig);

                        priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }

                    // Same zero-volume stop as the other branches.
                    if (volume == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    oInfo.orderNumber = volume + "";

                    string quickOrderPrice = GlobalFunctions.getQuickPrice(stockInfo, type, orderPrice);
                    if (quickOrderPrice == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    oInfo.orderPrice = quickOrderPrice;
                    oInfo.priceType = priceType;

                    oInfo.FIsRiskOrder = "C";
                    oInfo.accountNo = netInfo.accountNo;
                    oInfo.validDate = "1";
                    oInfo.userId = netInfo.clientNo;
                    // This is the only branch that sets addReduce, using the TRADE_KAIPING_AUTO
                    // constant.
                    oInfo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;

                    netInfo.infoT = oInfo.MyToString();

                    //帐户关联发送期货消息
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    
                    // The same flag that chose the login above also chooses the message type, so
                    // the account source and the InfoType always belong to the same route.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        info.InfoType = 1055;
                    }
                    else
                    {
                        info.InfoType = 1129;
                    }

                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }

            }
            catch (Exception ex)
            {
                // Exceptions from any branch are logged and swallowed, so a failed quick order
                // never escapes into the key handler.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
