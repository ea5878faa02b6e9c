/*
 * Turns a quick-order key press into an order request for the instrument shown in this
 * minute-chart form, and wires the form up when it loads. do_Quick branches on the market type of
 * stockInfo, checks that a login and a funds account exist, reads volume, price and order type
 * from the quick-order settings in GlobalValues.SelfParamSetConfig, packs an OrderInfo into a
 * NetInfo and raises it through DummyDoc.TriggerEvent. The load handler prepares images, tooltips,
 * colours, a 500 ms timer and the data grids, then subscribes to selection and market-data events.
 * Those handlers and StockInfo_PropertyChanged pass their updates to the form through
 * SendInfoToFrom, and redrawPic repaints the canvas or sets needRedrawPicFlag.
 */
using BaseLib;
using CommonFunction;
using System;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;
using Chart;
using System.Linq;
using WpfPicture.Minute;
using FenneLio.Properties;

namespace FenneLio
{
    public partial class FormPicMinute : FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// 快捷下单
        /// </summary>
        public void do_Quick(string type)
        {
            // Every exception in any branch ends in the catch below, which only logs it, so a
            // failed quick order shows the user nothing beyond the message boxes raised on
            // purpose.
            try
            {
                // With no instrument loaded there is nothing to order, so the key press is ignored
                // without a message.
                if (stockInfo == null)
                {
                    return;
                }

                // The same NetInfo is filled by whichever market branch runs; a market type that
                // matches no branch builds nothing and sends nothing.
                NetInfo info = new NetInfo();
                if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Each market branch stamps todayCanUse with its own fixed value ("1" here,
                    // "2" for CN stocks, "0" for both futures branches).
                    info.todayCanUse = "1";
                    // A missing login for this market is reported to the user and stops the order
                    // before any account lookup.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100204"));
                        return;
                    }

                    //获取账号
                    var bean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    // No funds account for the instrument's currency means no account number to
                    // order against; the message names the currency.
                    if (bean == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                        return;
                    }

                    info.accountNo = bean.accountNo;
                    info.exchangeCode = stockInfo.jiaoyisuo;
                    info.code = CommandCode.OrderStockHK;
                    info.clientNo = GlobalValues.CurrentUserStockHK;
                    // The local number is taken before the type, volume and price checks, so an
                    // order rejected by those checks still calls this method.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stockInfo.jiaoyisuo;
                    order.code = stockInfo.code;

                    // Only the prefix decides the side: "buy…" gives buySale "1" and "sale…" gives
                    // "2"; any other type is logged and dropped.
                    if (type.StartsWith("buy"))
                    {
                        order.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        order.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    // Volume is counted in lots: the configured value is multiplied by the
                    // instrument's lot size, e.g. FLotSize "100" and quick_buy_1_vol_stockhk "3"
                    // give hands = 300.
                    var LotSize = GlobalFunctions.PaseInt(stockInfo.FLotSize);
                    int hands = 0;
                    String price = "";
                    string validDate = "";
                    // Only the exact types buy1, buy2, sale1 and sale2 read settings; a type such
                    // as "buy3" passes the prefix test above but leaves hands at 0 and is stopped
                    // by the zero check below.
                    if (type == "buy1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        // The price setting is passed unchanged to getQuickPrice below, which
                        // returns the price actually sent.
                        price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                        // Despite its name, validDate holds the configured order type and later
                        // goes into order.priceType.
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_vol_stockhk", GlobalValues.SelfParamSetConfig));

                        price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }

                    // A zero volume comes from an unmatched type or from a zero lot size or
                    // configured volume; it is logged and no order is raised.
                    if (hands == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    // The count goes on the order as a decimal string, e.g. "300".
                    order.orderNumber = hands.ToString();

                    // getQuickPrice works out the final price from the instrument, the quick type
                    // and the configured price; an empty result stops the order.
                    var priceFinal = GlobalFunctions.getQuickPrice(stockInfo, type, price);
                    if (priceFinal == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);

                        return;
                    }
                    // The order keeps the configured order type in priceType, while validDate and
                    // FIsRiskOrder are always fixed to "1" and "C" in every branch.
                    order.orderPrice = priceFinal;
                    order.priceType = validDate;
                    order.FIsRiskOrder = "C";
                    order.accountNo = info.accountNo;
                    order.validDate = "1";
                    // Unlike the other branches, which use info.clientNo, the HK branch sets
                    // userId from GlobalValues.CurrentUser.
                    order.userId = GlobalValues.CurrentUser;

                    // The order is serialised into the NetInfo, so any field set on order after
                    // this line would not be sent.
                    info.infoT = order.MyToString();

                   var data = new InfoData();
                    data.Info = info;
                    // InfoType tells the receiver which order detail to handle; HK stock orders
                    // use OrderDetailSHK.
                    data.InfoType = (int)OperationCode.OrderDetailSHK;


                    // The order is not sent from here: it is raised as an InfoEvent, and whatever
                    // handles DummyDoc events carries it on.
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The CN stock branch follows the HK branch step by step but uses the CN
                    // login, CN numbering and the "quickstockcn" settings section.
                    info.todayCanUse = "2";
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100205"));
                        return;
                    }

                    //获取账号
                    var bean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (bean == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                        return;
                    }

                    info.accountNo = bean.accountNo;
                    info.exchangeCode = stockInfo.jiaoyisuo;
                    // The CN branch sends the same command code as the HK branch; only the client,
                    // numbering, settings section and InfoType differ.
                    info.code = CommandCode.OrderStockHK;
                    info.clientNo = GlobalValues.CurrentUserStockCN;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stockInfo.jiaoyisuo;
                    order.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        order.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        order.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);

                        return;
                    }

                    // As for HK stocks, volume is the configured lot count times FLotSize.
                    var LotSize = GlobalFunctions.PaseInt(stockInfo.FLotSize);
                    int hands = 0;
                    String price = "";
                    string validDate = "";
                    if (type == "buy1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }

                    if (hands == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    order.orderNumber = hands.ToString();

                    var priceFinal = GlobalFunctions.getQuickPrice(stockInfo, type, price);
                    if (priceFinal == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    order.orderPrice = priceFinal;
                    order.priceType = validDate;
                    order.FIsRiskOrder = "C";
                    order.accountNo = info.accountNo;
                    order.validDate = "1";
                    // Here userId equals the CN stock login stored in info.clientNo above.
                    order.userId = info.clientNo;

                    info.infoT = order.MyToString();


                    var data = new InfoData();
                    data.Info = info;
                    // CN stock orders are raised with InfoType OrderDetailCN.
                    data.InfoType = (int)OperationCode.OrderDetailCN;

                    DummyDoc.TriggerEvent(this, new InfoEvent(data));

                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // Quick orders are not built for this market type; the user only gets a
                    // message.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100206"));
                    return;
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Foreign futures use the futures login, ORDER as the command code and the
                    // "quickfutures" settings section.
                    info.todayCanUse = "0";
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100207"));
                        return;
                    }

                    //获取账号
                    var bean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (bean == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                        return;
                    }

                    info.accountNo = bean.accountNo;
                    info.exchangeCode = stockInfo.jiaoyisuo;
                    info.code = CommandCode.ORDER;
                    info.clientNo = GlobalValues.CurrentUserFutures;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stockInfo.jiaoyisuo;
                    order.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        order.buySale = "1";

                    }
                    else if (type.StartsWith("sale"))
                    {
                        order.buySale = "2";

                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);

                        return;
                    }

                    // Futures volumes are taken as a plain count: with LotSize fixed at 1, a
                    // configured value of 2 gives hands = 2.
                    var LotSize = 1;
                    int hands = 0;
                    String price = "";
                    string validDate = "";
                    if (type == "buy1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }

                    if (hands == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }
                    order.orderNumber = hands.ToString();

                    var priceFinal = GlobalFunctions.getQuickPrice(stockInfo, type, price);
                    if (priceFinal == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }
                    order.orderPrice = priceFinal;
                    order.priceType = validDate;
                    order.FIsRiskOrder = "C";
                    order.accountNo = info.accountNo;
                    order.validDate = "1";
                    order.userId = info.clientNo;

                    info.infoT = order.MyToString();

                    var data = new InfoData();
                    data.Info = info;
                    // Foreign futures orders are raised with InfoType OrderDetailFU.
                    data.InfoType = (int)OperationCode.OrderDetailFU;

                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {

                    // Domestic futures pick login and account source by
                    // GlobalValues.InnerTradeFlag, and that flag also sets the InfoType at the
                    // end.
                    info.todayCanUse = "0";
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // clientNo is set before the emptiness check, but the method returns if it
                        // is empty, so no order carries an empty client.
                        info.clientNo = GlobalValues.CurrentUserFutures;
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100208"));
                            return;
                        }

                        //获取账号
                        var bean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (bean == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                            return;
                        }

                        info.accountNo = bean.accountNo;

                    }
                    else
                    {
                        info.clientNo = GlobalValues.CurrentUserFuturesInner;
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100209"));
                            return;
                        }

                        //获取账号
                        var bean = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == stockInfo.currencyNo);
                        if (bean == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                            return;
                        }

                        // In this case the account number comes from the entry's userID, not from
                        // an accountNo field.
                        info.accountNo = bean.userID;

                    }

                    info.exchangeCode = stockInfo.jiaoyisuo;
                    info.code = CommandCode.ORDER;
                    // Domestic futures draw their local number from their own sequence,
                    // getNextLocalNumberFuturesCN.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stockInfo.jiaoyisuo;
                    order.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        order.buySale = "1";

                    }
                    else if (type.StartsWith("sale"))
                    {
                        order.buySale = "2";

                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    // As for foreign futures, the lot size is 1, so the configured
                    // "quickfuturescn" volume is the order count.
                    var LotSize = 1;
                    int hands = 0;
                    String price = "";
                    string validDate = "";
                    if (type == "buy1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        hands = LotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                        validDate = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }

                    if (hands == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);

                        return;
                    }
                    order.orderNumber = hands.ToString();

                    var priceFinal = GlobalFunctions.getQuickPrice(stockInfo, type, price);
                    if (priceFinal == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);

                        return;
                    }
                    order.orderPrice = priceFinal;
                    order.priceType = validDate;
                    order.FIsRiskOrder = "C";
                    order.accountNo = info.accountNo;
                    order.validDate = "1";
                    order.userId = info.clientNo;
                    // Only this branch sets addReduce, to the automatic value
                    // GlobalConstants.TRADE_KAIPING_AUTO.
                    order.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;

                    info.infoT = order.MyToString();

                    var data = new InfoData();
                    data.Info = info;

                    // The same flag that chose the login above picks the InfoType: OrderDetailFU
                    // with InnerTradeFlag set, OrderDetailFuInner without it.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        data.InfoType = (int)OperationCode.OrderDetailFU;
                    }
                    else
                    {
                        data.InfoType = (int)OperationCode.OrderDetailFuInner;
                    }

                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
            }
            catch (System.Exception exce)
            {
                // Only the log records the failure; the user sees nothing.
                GlobalFunctions.logException(exce);
            }

        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FormPicMinute_Load(object sender, EventArgs e)
        {
            // The steps run in order inside one try, so an exception in an earlier step skips
            // every later one, including the event subscriptions at the end.
            try
            {
                // The news area starts hidden when the form loads.
                this.showOrhideNews(false);
                if (kTime1.ContextMenuStrip != null)
                {
                    // Tagging the chart's context menu with this form lets menu handlers find the
                    // form that owns the menu.
                    kTime1.ContextMenuStrip.Tag = this;
                }

                // The chart gets the system DPI before any drawing.
                kTime1.SystemDpi = GlobalValues.SystemDpi;

                // Theme colours are applied before the checkbox colours below are set.
                this.setFormColor();

                //加载图片
                Bitmap image_lock = Resources._lock;

                // Both lock images are kept in fields so the button can switch between them later
                // without loading them again.
                lockImage = image_lock;

                Bitmap image_unlock = Resources.unlock;
                unlockImage = image_unlock;

                // The lock button moves 22 px down from where the designer placed it, starts in
                // the unlocked state and is hidden.
                button_lock.Location = new Point(button_lock.Location.X, button_lock.Location.Y + 22);
                button_lock.BackgroundImage = unlockImage;
                button_lock.Visible = false;

                toolTip_lock.SetToolTip(button_lock, "合约未锁定，点击可锁定");

                toolTip_Quick.SetToolTip(checkBox_quick_order, "选中后可支持快捷键下单");

                // The quick-order checkbox sits 26 px below the lock button's new position, so it
                // must be placed after the lock button moves; it also starts hidden.
                checkBox_quick_order.Location = new Point(button_lock.Location.X, button_lock.Location.Y + 26);
                checkBox_quick_order.Visible = false;

                // The checkbox takes the chart background and font colours of the selected style
                // so it blends with the picture; the style values are read as HTML colour strings.
                Color picBack = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR"));
                checkBox_quick_order.BackColor = picBack;

                Color fontColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR"));
                checkBox_quick_order.ForeColor = fontColor;


                // The timer ticks every 500 ms on the UI thread and drives timer_Tick for as long
                // as it runs.
                timer = new Timer();
                timer.Interval = 500;
                timer.Tick += timer_Tick;
                timer.Start();

                // The data grid is set up before bindNewsData fills it with news.
                initDataGrid();
                bindNewsData();

                // _displayCompleted stays false for about 2 seconds after load, then a background
                // task sets it to true.
                _displayCompleted = false;
                Task.Factory.StartNew(() =>
                {
                    System.Threading.Thread.Sleep(2000);
                    _displayCompleted = true;
                });


                // The selection and market-data handlers are attached last, so they fire only
                // after the form is fully set up.
                base.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;


                GlobalEvents.OnMarketInfoReceived += GlobalEvents_OnMarketInfoReceived;
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }
        }

        /// <summary>
        /// The border panel is shown only once the form has been displayed.
        /// </summary>
        private void FormPicMinute_Shown(object sender, EventArgs e)
        {
            panel_border.Visible = true;

        }

        /// <summary>
        /// Runs when the shared selection changes and passes the newly selected instrument to the
        /// form with InfoType FORM_KEY, so the form switches to it.
        /// </summary>
        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                StockInfo stockInfo = BaseForm.handler.CurrSelectedStockInfo;
                SendInfoToFrom(new InfoData { InfoType = FORM_KEY, Info = stockInfo }); 
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }
        }

        /// <summary>
        /// Market data for every instrument arrives here; only updates for this form's stockInfo
        /// are passed on as UpdateMarketInfo.
        /// </summary>
        private void GlobalEvents_OnMarketInfoReceived(StockInfo stock, MarketInfo info)
        {
            try
            {
                if (stock.IsEquals(stockInfo))
                {
                    SendInfoToFrom(new InfoData { InfoType = OperationCode.UpdateMarketInfo, Info = info });
                }
            }
            catch (Exception exce)
            {

                GlobalFunctions.logException(exce);
            }
        }

        /// <summary>
        /// When the watched instrument's properties change, the form is asked to refresh the top
        /// price and the colours of its combined buttons.
        /// </summary>
        void StockInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                StockInfo info = sender as StockInfo;
                if (stockInfo.IsEquals(info))
                {
                    SendInfoToFrom(new InfoData { InfoType = OperationCode.RemoveBtn_UpdateTopPrice });//希望窗体更新组合按钮字体颜色

                    // Once yClose is non-zero, the handler detaches itself, so later property
                    // changes no longer reach the form.
                    if (yClose != 0)
                    {
                        stockInfo.PropertyChanged -= StockInfo_PropertyChanged;

                    }

                }
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }
        }

        /// <summary>
        /// Redraws the minute chart, or sets needRedrawPicFlag when the form or canvas has no
        /// height yet.
        /// </summary>
        public void redrawPic()
        {
            try
            {
                // Calls from other threads are moved onto the UI thread with Invoke, which waits
                // until the redraw check has finished.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        // A zero height means the form or the canvas has not been laid out, so
                        // drawing is put off and needRedrawPicFlag is set.
                        if (this.Height > 0 && myMinuteCanvas.ActualHeight > 0)
                        {
                            needRedrawPicFlag = false;

                            // needRedrawPicFlag is cleared before InitOverData(true), so a redraw
                            // that throws still leaves the flag false.
                            myMinuteCanvas.InitOverData(true);
                        }
                        else
                        {
                            needRedrawPicFlag = true;
                        }
                    }));
                }
                else
                {
                    // Same check as the Invoke path above, for callers already on the UI thread.
                    if (this.Height > 0 && myMinuteCanvas.ActualHeight > 0)
                    {
                        needRedrawPicFlag = false;

                        myMinuteCanvas.InitOverData(true);
                    }
                    else
                    {
                        needRedrawPicFlag = true;
                    }
                }
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }

        }

    }
}
