/*
 * Turns configured hot keys on the candlestick chart form into quick orders, and passes every key
 * release on to the embedded chart canvas. FormPicKLine_KeyUp looks up the four hot keys set for
 * the current market (two buy slots and two sell slots) and calls do_Quick with "buy1", "buy2",
 * "sale1" or "sale2" for each slot whose key matches. do_Quick reads the volume, price formula and
 * order type for that slot from GlobalValues.SelfParamSetConfig. It checks the login and account
 * for the market, builds an OrderInfo and serializes it into a NetInfo. It then raises the order
 * through DummyDoc.TriggerEvent instead of sending it itself. Both methods share the form's
 * stockInfo, and any exception they hit is logged rather than shown to the user.
 */
using BaseLib;
using BaseLib.Bean;
using FenneLio.FormMarket;
using System;
using System.Linq;
using CommonClassLib;
using WpfPicture.KLine;
using WpfPicture.KLine.Helpers;
using System.Windows.Forms;
using System.Windows.Input;
using MsgBox = System.Windows.Forms.MessageBox;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Runs on key release, not key press. Quick-order matching happens first and only when the
        /// quick-order box is ticked and the form is active. The key is then forwarded to the chart
        /// canvas whenever the form is active, whether or not an order was placed.
        /// </summary>
        private void FormPicKLine_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Exceptions from config lookups, order building or the canvas are caught and logged
            // below, so a failing key press never escapes the event handler.
            try
            {
                GlobalFunctions.logOperation("K线图窗体键盘键KeyUp操作");
                // Both conditions are needed. Without IsActivated, a key released while another
                // window has focus could still fire an order for this form's instrument.
                if (this.checkBox_quick_order.Checked
                    && this.IsActivated)
                {
                    // The four key names default to empty. For a market type matching none of the
                    // literal strings below, they stay empty, every slot check is skipped and no
                    // order is placed.
                    String key_buy1 = "";
                    String key_buy2 = "";
                    String key_sale1 = "";
                    String key_sale2 = "";
                    // The market type is compared with literal strings here, while do_Quick
                    // compares it with GlobalConstants values. Each branch reads the same four
                    // slot keys from its own ini section, whose section and key names end in the
                    // market suffix.
                    if (this.stockInfo.MarketType == "港股")
                    {
                        key_buy1 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        key_buy2 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                        key_sale1 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        key_sale2 = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (this.stockInfo.MarketType == "国内股票")
                    {
                        key_buy1 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        key_buy2 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                        key_sale1 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        key_sale2 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (this.stockInfo.MarketType == "国际期货")
                    {
                        key_buy1 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                        key_buy2 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                        key_sale1 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                        key_sale2 = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (this.stockInfo.MarketType == "国内期货")
                    {
                        key_buy1 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        key_buy2 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                        key_sale1 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        key_sale2 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    // A slot with an empty or blank key name is unbound and is skipped. The four
                    // slot checks are independent, so a key bound to more than one slot triggers
                    // do_Quick once for each of those slots, in the order buy1, buy2, sale1,
                    // sale2.
                    if (!key_buy1.Trim().Equals(""))
                    {
                        Keys key_buy1_keys = Keys.None;
                        // The configured name is looked up first in keybordMap and, only if that
                        // lookup fails or gives a different key, in littleKeybordMap. A name found
                        // in either map fires the order when its Keys value equals the released
                        // KeyCode, which carries no modifier flags.
                        if (GlobalValues.keybordMap.TryGetValue(key_buy1, out key_buy1_keys)
                            && e.KeyCode == key_buy1_keys)
                        {
                            this.do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key_buy1, out key_buy1_keys)
                            && e.KeyCode == key_buy1_keys)
                        {
                            this.do_Quick("buy1");
                        }
                    }
                    // Same two-map matching as the first buy slot, for the second buy slot.
                    if (!key_buy2.Trim().Equals(""))
                    {
                        Keys key_buy2_keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key_buy2, out key_buy2_keys)
                            && e.KeyCode == key_buy2_keys)
                        {
                            this.do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key_buy2, out key_buy2_keys)
                            && e.KeyCode == key_buy2_keys)
                        {
                            this.do_Quick("buy2");
                        }
                    }
                    // Same two-map matching, for the first sell slot.
                    if (!key_sale1.Trim().Equals(""))
                    {
                        Keys key_sale1_keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key_sale1, out key_sale1_keys)
                            && e.KeyCode == key_sale1_keys)
                        {
                            this.do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key_sale1, out key_sale1_keys)
                            && e.KeyCode == key_sale1_keys)
                        {
                            this.do_Quick("sale1");
                        }
                    }
                    // Same two-map matching, for the second sell slot.
                    if (!key_sale2.Trim().Equals(""))
                    {
                        Keys key_sale2_keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key_sale2, out key_sale2_keys)
                            && e.KeyCode == key_sale2_keys)
                        {
                            this.do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key_sale2, out key_sale2_keys)
                            && e.KeyCode == key_sale2_keys)
                        {
                            this.do_Quick("sale2");
                        }
                    }
                }
                // The null check covers the period before the chart canvas has been created; until
                // then, keys are simply not forwarded.
                if (this.IsActivated
                    && this.kLineCanvas != null)
                {
                    // WinForms KeyCode values are Windows virtual-key codes, so KeyInterop
                    // converts them to the WPF Key enumeration that the canvas expects. The canvas
                    // is given this key-up as a key-down through receiveKeyDown.
                    Key wpfKey = KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
                    this.kLineCanvas.receiveKeyDown(wpfKey);
                }
            }
            catch (Exception exc)
            {
                // Logged only; the user sees no message and the key event is treated as handled
                // normally.
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Places one quick order for stockInfo. type must be "buy1", "buy2", "sale1" or "sale2".
        /// Each market branch follows the same sequence: login check, account lookup, NetInfo
        /// header, side, volume, price, serialization, event. Any failed step shows a message or
        /// writes a log entry and returns without raising an event. A market type matching none of
        /// the branches does nothing at all.
        /// </summary>
        public void do_Quick(String type)
        {
            try
            {
                // With no instrument selected there is nothing to order, so the method returns
                // silently.
                if (this.stockInfo == null) return;
                // netInfo is the envelope for the request. Its header fields are filled per
                // market, and the serialized OrderInfo is placed into infoT just before the event
                // is raised.
                NetInfo netInfo = new NetInfo();
                // Stock orders are sized in board lots. The volume read from config is multiplied
                // by the instrument's FLotSize.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Each market branch sets its own todayCanUse value: "1" here, "2" for
                    // mainland stocks and "0" for both futures branches.
                    netInfo.todayCanUse = "1";
                    // An empty current stock user means no login for this market. The user is told
                    // by message box instead of an order being sent without a client number.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100204"));
                        return;
                    }
                    // The funds record is looked up from the instrument. When none is found, the
                    // message names the instrument's currency, and the order is stopped because
                    // there is no account number to use.
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(this.stockInfo);
                    if (ziJinInfo == null)
                    {
                        MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", this.stockInfo.currencyNo));
                        return;
                    }
                    // The account number is copied into netInfo here and into orderInfo later, so
                    // both carry the same value.
                    netInfo.accountNo = ziJinInfo.accountNo;
                    netInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;
                    netInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    // The local sequence number is requested before the side, volume and price
                    // checks. That call therefore happens even when the order is abandoned further
                    // down.
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    orderInfo.code = this.stockInfo.code;
                    // Only the prefix sets the side: "1" for buy and "2" for sell. Any other
                    // prefix is logged and rejected before volume or price is read.
                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }
                    // Worked example: FLotSize "500" with a configured slot volume of "2" gives
                    // vol = 1000. If either value parses to 0, vol is 0 and the guard below stops
                    // the order.
                    int LotSize = GlobalFunctions.PaseInt(this.stockInfo.FLotSize);
                    int vol = 0;
                    String priceFormula = "";
                    String orderType = "";
                    // These checks need an exact type match. A type such as "buy3" passes the
                    // prefix test above but matches none of them, so vol stays 0 and the order is
                    // logged and dropped at the zero check.
                    if (type == "buy1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    // Zero volume comes from an unconfigured slot, a zero lot size or an unknown
                    // type. It is logged with the type and places no order.
                    if (vol == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    // The volume is stored as text because OrderInfo carries its fields as strings
                    // for serialization.
                    orderInfo.orderNumber = vol.ToString();
                    // getQuickPrice turns the slot's configured price formula into a concrete
                    // price for this instrument and side. An empty result stops the order below.
                    String price = GlobalFunctions.getQuickPrice(this.stockInfo, type, priceFormula);
                    if (price == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderPrice = price;
                    orderInfo.priceType = orderType;
                    // FIsRiskOrder "C" and validDate "1" are fixed values that every quick order
                    // carries in all market branches.
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    // In this branch the user id comes from GlobalValues.CurrentUser. The other
                    // branches use the market's client number already placed in netInfo.clientNo.
                    orderInfo.userId = GlobalValues.CurrentUser;
                    // The order is serialized here. Any OrderInfo field set after this line would
                    // not reach the request, so all fields must be filled before it.
                    netInfo.infoT = orderInfo.MyToString();
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    // Each market sends its request under its own InfoType: 1040 here, 1071 for
                    // mainland stocks and 1055 for external futures. Inner futures use 1055 or
                    // 1129 depending on the trade flag.
                    info.InfoType = 1040;
                    // The form does not send the order itself. It raises an InfoEvent through
                    // DummyDoc, and whichever handler listens there carries the request on.
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // Mainland stocks take the same steps as the Hong Kong branch. The differences
                    // are the quickstockcn config keys, the mainland user and sequence counter,
                    // todayCanUse "2", InfoType 1071 and a user id taken from the client number.
                    netInfo.todayCanUse = "2";
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100205"));
                        return;
                    }
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(this.stockInfo);
                    if (ziJinInfo == null)
                    {
                        MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", this.stockInfo.currencyNo));
                        return;
                    }
                    netInfo.accountNo = ziJinInfo.accountNo;
                    netInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;
                    netInfo.clientNo = GlobalValues.CurrentUserStockCN;
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();
                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    orderInfo.code = this.stockInfo.code;
                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }
                    // Lot-size scaling works as in the Hong Kong branch: configured count times
                    // FLotSize.
                    int LotSize = GlobalFunctions.PaseInt(this.stockInfo.FLotSize);
                    int vol = 0;
                    String priceFormula = "";
                    String orderType = "";
                    if (type == "buy1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    if (vol == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderNumber = vol.ToString();
                    String price = GlobalFunctions.getQuickPrice(this.stockInfo, type, priceFormula);
                    if (price == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderPrice = price;
                    orderInfo.priceType = orderType;
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    // Here the order's user id equals the mainland stock client number set on
                    // netInfo above.
                    orderInfo.userId = netInfo.clientNo;
                    netInfo.infoT = orderInfo.MyToString();
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = 1071;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // For this market type, quick orders are refused with a message and nothing is
                    // sent.
                    MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100206"));
                    return;
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // External futures follow the stock sequence, but they use the futures user
                    // and counter, the quickfutures config keys, CommandCode.ORDER and no lot-size
                    // scaling.
                    netInfo.todayCanUse = "0";
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100207"));
                        return;
                    }
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(this.stockInfo);
                    if (ziJinInfo == null)
                    {
                        MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", this.stockInfo.currencyNo));
                        return;
                    }
                    netInfo.accountNo = ziJinInfo.accountNo;
                    netInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.ORDER;
                    netInfo.clientNo = GlobalValues.CurrentUserFutures;
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    orderInfo.code = this.stockInfo.code;
                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }
                    // Futures volumes are taken as given. With LotSize fixed at 1, a configured
                    // volume of "3" becomes an order for 3.
                    int LotSize = 1;
                    int vol = 0;
                    String priceFormula = "";
                    String orderType = "";
                    if (type == "buy1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    if (vol == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderNumber = vol.ToString();
                    String price = GlobalFunctions.getQuickPrice(this.stockInfo, type, priceFormula);
                    if (price == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderPrice = price;
                    orderInfo.priceType = orderType;
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = netInfo.clientNo;
                    netInfo.infoT = orderInfo.MyToString();
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    // External futures orders are raised under InfoType 1055.
                    info.InfoType = 1055;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Domestic futures choose their login and account source from
                    // GlobalValues.InnerTradeFlag. The rest of the sequence is shared with the
                    // other branches.
                    netInfo.todayCanUse = "0";
                    // When the flag is set, domestic futures reuse the external futures login and
                    // the funds lookup used by the other markets.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // The client number is assigned before it is checked. When it is empty,
                        // the method returns at the next step and netInfo is discarded.
                        netInfo.clientNo = GlobalValues.CurrentUserFutures;
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100208"));
                            return;
                        }
                        ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(this.stockInfo);
                        if (ziJinInfo == null)
                        {
                            MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", this.stockInfo.currencyNo));
                            return;
                        }
                        netInfo.accountNo = ziJinInfo.accountNo;
                    }
                    else
                    {
                        // Without the flag, the separate domestic futures login is used, and its
                        // account comes from a different list.
                        netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                        {
                            MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100209"));
                            return;
                        }
                        // The first account in ZiJinDataListFuturesCNInner whose currency matches
                        // the instrument is used. If there is no match, the currency message is
                        // shown and nothing is sent.
                        AccountInfoInner account = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == this.stockInfo.currencyNo);
                        if (account == null)
                        {
                            MsgBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", this.stockInfo.currencyNo));
                            return;
                        }
                        // In this path the account number sent is the account's userID field, not
                        // a funds account number.
                        netInfo.accountNo = account.userID;
                    }
                    netInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.ORDER;
                    // Both login paths draw from the domestic futures sequence counter.
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = this.stockInfo.jiaoyisuo;
                    orderInfo.code = this.stockInfo.code;
                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }
                    // As with external futures, the configured volume is the order quantity and is
                    // not multiplied by any lot size.
                    int LotSize = 1;
                    int vol = 0;
                    String priceFormula = "";
                    String orderType = "";
                    if (type == "buy1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        vol = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        priceFormula = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                        orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    if (vol == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderNumber = vol.ToString();
                    String price = GlobalFunctions.getQuickPrice(this.stockInfo, type, priceFormula);
                    if (price == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    orderInfo.orderPrice = price;
                    orderInfo.priceType = orderType;
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = netInfo.clientNo;
                    // Only domestic futures orders set addReduce, to automatic open/close. It is
                    // assigned before serialization so that it is included in infoT.
                    orderInfo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                    netInfo.infoT = orderInfo.MyToString();
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    // The InfoType follows the same flag that picked the login: 1055 matches
                    // external futures, and 1129 is used for the separate domestic futures login.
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
            catch (Exception exc)
            {
                // Failures anywhere in order building are only logged, so the user gets no message
                // for them and no event is raised.
                GlobalFunctions.logException(exc);
            }
        }
    }
}
