/*
 * Provides an order-entry strip for one instrument that can send orders in four modes chosen by
 * SetStyle: through the leader account with optional fan-out to groups, to a group, for one
 * member, or as a leader order. The host calls SetStyle and SetStock, then feeds quotes through
 * SetMarket. Those calls, together with the OnAssetArrived event, keep a private copy of the
 * instrument in Stock and refresh the buy and sell lot counts through SetCanBuySell. The click
 * handlers check state, pick a reference price from the price-type combo, shift it by the tick
 * count, ask the user to confirm, and route the order by Style. Stock and Market are locked while
 * they are read or written, and UI refreshes from SetStock, SetMarket and the asset event go
 * through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GroupTradeLib;
using TelnoRio.Common;
using UIController = GroupTradeLib.UIController;

namespace VelnoVik.Tractor
{
    public partial class Block_Trade : BaseLib.UserControlBase
    {
        /// <summary>
        /// Wires the buttons' inner Button controls rather than the composite controls themselves,
        /// so the handlers fire on the actual clickable part. It also subscribes to asset updates
        /// for the lifetime of the control.
        /// </summary>
        public Block_Trade()
        {
            InitializeComponent();

            // Runs right after InitializeComponent, so the designer texts exist before they are
            // replaced by the current language's strings.
            BaseLib.GlobalFunctions.changeFormLanguage(this);

            btnBuy.Button.Click += BuyButton_Click;
            btnSell.Button.Click += SellButton_Click;

            // Selecting index 0 makes GetPriceTypeStr return "1" by default, so the first
            // SetCanBuySell and any early click use the opposite-side quote.
            comboBoxPriceType.SelectedIndex = 0;

            labInstrument.ForeColor = BaseLib.GlobalValues.MainFontColor;
            labPriceType.ForeColor = BaseLib.GlobalValues.MainFontColor;
            labTickChanges.ForeColor = BaseLib.GlobalValues.MainFontColor;
            labVolume.ForeColor = BaseLib.GlobalValues.MainFontColor;

            // Adjusts the combo's width for its contents; false is passed straight through to the
            // helper.
            BaseLib.GlobalFunctions.SetComBoboxWith(comboBoxPriceType, false);

            // Every asset change for any member reaches TradeUIController_OnAssetArrived, which
            // then filters on CurrentMemberID.
            UIController.TradeUIController.OnAssetArrived += TradeUIController_OnAssetArrived;
        }

        /// <summary>
        /// Holds the mode 1 to 4 set by SetStyle, or 0 after ClearData. Both click handlers and all
        /// refresh paths branch on this value, and a mode of 0 or 2 never refreshes the lot counts.
        /// </summary>
        private int Style { get; set; }

        /// <summary>
        /// In mode 1 this may be a comma-separated list that the click handlers split into one
        /// group order each. In mode 2 the whole string is passed to InsertGroupOrder unsplit.
        /// </summary>
        private string CurrentGroupID { get; set; }

        /// <summary>
        /// The account whose holdings, queued orders and balance size the lot counts. Modes 1 and 4
        /// fill it with the leader ID, and mode 2 leaves whatever value was already there.
        /// </summary>
        private string CurrentMemberID { get; set; }

        /// <summary>
        /// A private copy filled field by field in SetStock and used as the lock object for price
        /// reads and writes. Null means no instrument is set, and the click handlers refuse to
        /// trade in that case.
        /// </summary>
        private BaseLib.StockInfo Stock { get; set; }

        /// <summary>
        /// Created empty by SetMarket on first use and used as a fallback price source in the click
        /// handlers. It is locked while those prices are read.
        /// </summary>
        private CommonClassLib.MarketInfo Market { get; set; }

        /// <summary>
        /// Remembered so that SetDisplayStyle can repaint the labels gray or normal to match the
        /// last call to SetEnableTrade.
        /// </summary>
        private bool EnableTrade = true;

        /// <summary>
        /// Enables or disables every input and both buttons, and recolors the four labels with the
        /// same rule SetDisplayStyle uses. Any change to the colors here should be mirrored there.
        /// </summary>
        public void SetEnableTrade(bool enable)
        {
            EnableTrade = enable;

            btnBuy.Button.Enabled = EnableTrade;
            btnSell.Button.Enabled = EnableTrade;
            upDownTextVolume.Enabled = EnableTrade;
            upDownTextTickChanges.Enabled = EnableTrade;
            comboBoxPriceType.Enabled = EnableTrade;
            txtInstrument.Enabled = EnableTrade;

            if (!EnableTrade)
            {
                labInstrument.ForeColor = Common.ColorGray;
                labPriceType.ForeColor = Common.ColorGray;
                labTickChanges.ForeColor = Common.ColorGray;
                labVolume.ForeColor = Common.ColorGray;
            }
            else
            {
                labInstrument.ForeColor = BaseLib.GlobalValues.MainFontColor;
                labPriceType.ForeColor = BaseLib.GlobalValues.MainFontColor;
                labTickChanges.ForeColor = BaseLib.GlobalValues.MainFontColor;
                labVolume.ForeColor = BaseLib.GlobalValues.MainFontColor;
            }
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="style">
        /// 1 团组下单
        /// 2 分组下单
        /// 3 成员单下单
        /// 4 领队单下单
        /// </param>
        /// <param name="paramArray"></param>
        public void SetStyle(int style, params string[] paramArray)
        {
            // Every call to SetStyle re-enables trading, which undoes a preceding ClearData even
            // when the style value is not 1 to 4.
            SetEnableTrade(true);

            //团组下单(统一使用领队账户)
            if (style == 1)
            {
                // Mode 1 needs at least one parameter, mode 3 needs at least two, and mode 2 needs
                // one. Calling with fewer throws IndexOutOfRangeException.
                CurrentGroupID = paramArray[0];
                // Mode 1 sizes the lot counts against the leader account, because its orders are
                // placed under the leader.
                CurrentMemberID = UIController.GroupUIController.GetLeaderID();
                Style = style;
            }

            //分组下单
            if (style == 2)
            {
                CurrentGroupID = paramArray[0];
                Style = style;
            }

            //成员下单
            if (style == 3)
            {
                // Mode 3 expects the member ID first and the group ID second.
                CurrentMemberID = paramArray[0];
                CurrentGroupID = paramArray[1];
                Style = style;
            }

            //领队下单
            if (style == 4)
            {
                CurrentMemberID = UIController.GroupUIController.GetLeaderID();
                Style = style;
            }

            // Tests the stored Style, not the argument. An unknown style value therefore keeps the
            // previous mode's behavior. Mode 2 skips the refresh, so the button counts stay as
            // they were.
            if (Style == 1 || Style == 4 || Style == 3)
            {
                SetCanBuySell();
            }

            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                "Block_Trade:" + Name + " SetStyle. style:{0} paramArray:{1}", style.ToString(), string.Join(",", paramArray));
        }

        /// <summary>
        /// 设置可买卖的数量
        /// </summary>
        private void SetCanBuySell()
        {
            // With no instrument or no member, execution falls through to the bottom and both
            // counts become 0, as ClearData relies on.
            if (Stock != null && !string.IsNullOrEmpty(CurrentMemberID))
            {
                string exchange = Stock.jiaoyisuo, code = Stock.code;
                // The tick offset is the spinner value times one price tick. For example, 2 ticks
                // with a tick of 0.5 gives an offset of 1.0.
                decimal overTicks = upDownTextTickChanges.Value * Common.GetTick(Stock.minPriceChange, Stock.dotLength);
                string priceType = GetPriceTypeStr();
                // The buy side uses the sell quote for type "1", the buy quote for type "3", and
                // the last price otherwise. The sell side below mirrors this, so each side prices
                // against the correct quote.
                string buyPriceStr = priceType == "1" ? Stock.salePrice : priceType == "3" ? Stock.buyPrice : Stock.lastPrice;
                string salePriceStr = priceType == "1" ? Stock.buyPrice : priceType == "3" ? Stock.salePrice : Stock.lastPrice;
                decimal pBuy = GetValidPrice(buyPriceStr), pSale = GetValidPrice(salePriceStr);
                decimal buyPrice = pBuy, salePrice = pSale;
                // For any type other than "2", the offset is added for the buy and subtracted for
                // the sell. With a sell quote of 4795.5 and an offset of 1.0, the buy price used
                // is 4796.5.
                if (priceType != "2")
                {
                    buyPrice = GetInsertPrice("1", "1", overTicks, pBuy);
                    salePrice = GetInsertPrice("2", "1", overTicks, pSale);
                }
                // A missing or unparsable quote yields 0. In that case no count is computed and
                // both buttons drop to 0.
                if (buyPrice != 0 && salePrice != 0)
                {
                    int buyVolume, saleVolume;
                    UIController.TradeUIController.GetHoldVolume(CurrentMemberID, Stock.code, out buyVolume, out saleVolume);
                    int buyQueuedVolume, saleQueuedVolume;
                    UIController.TradeUIController.GetQueuedOrderVolume(CurrentMemberID, Stock.code, out buyQueuedVolume, out saleQueuedVolume);
                    decimal balance = UIController.TradeUIController.CountAsset(CurrentMemberID);
                    // A rate of 0 means the currency could not be converted to the base currency,
                    // and it also leads to zero counts.
                    decimal rate = UIController.TradeUIController.GetCurrencyRateToBase(CurrentMemberID, Stock.currencyNo);
                    if (rate != 0)
                    {
                        int canBuy = 0, canBuy1 = 0, canSale = 0, canSale1 = 0;
                        // Each call fills both a buy count and a sell count. The buy count is
                        // taken from the call priced at buyPrice and the sell count from the call
                        // priced at salePrice, and the other two outputs are discarded.
                        BaseLib.GlobalFunctions.calMaxOrderNumberFutures(
                            Stock.jiaoyisuo, Stock.code, rate, buyPrice.ToString(), buyVolume, saleVolume,
                            buyQueuedVolume, saleQueuedVolume, balance, ref canBuy, ref canSale1);
                        BaseLib.GlobalFunctions.calMaxOrderNumberFutures(
                            Stock.jiaoyisuo, Stock.code, rate, salePrice.ToString(), buyVolume, saleVolume,
                            buyQueuedVolume, saleQueuedVolume, balance, ref canBuy1, ref canSale);
                        btnBuy.SetCanBuy(canBuy);
                        btnSell.SetCanSell(canSale);
                        // Returns early so that the zeroing at the end runs only on the failure
                        // paths.
                        return;
                    }
                }
            }

            btnBuy.SetCanBuy(0);
            btnSell.SetCanSell(0);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Re-lays out the controls after font changes because ResizeBlock works from the
            // controls' current sizes.
            ResizeBlock();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ResizeBlock();
        }

        /// <summary>
        /// 设置行情信息
        /// </summary>
        /// <param name="market"></param>
        public void SetMarket(CommonClassLib.MarketInfo market, BaseLib.StockInfo stock)
        {
            // Quotes are ignored until SetStock has supplied an instrument. Quotes for any other
            // code are dropped inside the lock.
            if (Stock == null)
            {
                return;
            }

            lock (Stock)
            {
                if (market.code != Stock.code)
                {
                    return;
                }

                // Only the four prices are copied from the stock argument, each passed through
                // getMarketHideData. The market argument is used only for the code check.
                Stock.buyPrice = BaseLib.GlobalFunctions.getMarketHideData(stock.buyPrice);
                Stock.salePrice = BaseLib.GlobalFunctions.getMarketHideData(stock.salePrice);
                Stock.currPrice = BaseLib.GlobalFunctions.getMarketHideData(stock.currPrice);
                Stock.lastPrice = BaseLib.GlobalFunctions.getMarketHideData(stock.lastPrice);
            }

            if (Market == null)
            {
                // Market is created empty here and is not filled by this method, so the fallback
                // below usually ends up reading Stock.currPrice.
                Market = new CommonClassLib.MarketInfo();
            }

            if (Style == 1 || Style == 4 || Style == 3)
            {
                decimal buyPrice = GetValidPrice(Market.currPrice);
                if (buyPrice == 0)
                {
                    buyPrice = GetValidPrice(Stock.currPrice);
                }

                // Without a usable current price the lot counts are not refreshed, which avoids
                // computing from a blank quote.
                if (buyPrice == 0)
                {
                    return;
                }

                // Invoke throws when the window handle does not exist yet, so quotes that arrive
                // before the control is shown are skipped.
                if (!this.IsHandleCreated)
                {
                    return;
                }

                // Invoke blocks until the UI thread has run SetCanBuySell. It is called outside
                // the Stock lock, so the UI thread can take that lock without deadlocking.
                this.Invoke(new MethodInvoker(() =>
                {
                    SetCanBuySell();
                }));
            }

            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, 
                "Block_Trade:" + Name + " SetMarket. buyPrice:{0} salePrice:{1}", Market.buyPrice, Market.salePrice);
        }

        /// <summary>
        /// 设置股票信息
        /// </summary>
        /// <param name="stock"></param>
        public void SetStock(BaseLib.StockInfo stock)
        {
            // A non-null StockInfo is first created only so that the lock below has an object. A
            // null argument then clears Stock, which disables trading through the null checks.
            if (Stock == null)
            {
                Stock = new BaseLib.StockInfo();
            }

            if (stock == null)
            {
                Stock = null;
                return;
            }

            // Copies field by field into the existing object instead of replacing the reference,
            // so a lock already held elsewhere stays on the same object.
            lock (Stock)
            {
                Stock.MarketType = stock.MarketType;
                Stock.unit = stock.unit;
                Stock.code = stock.code;
                Stock.buyPrice = stock.buyPrice;
                Stock.currPrice = stock.currPrice;
                Stock.salePrice = stock.salePrice;
                Stock.lastPrice = stock.lastPrice;
                Stock.jiaoyisuo = stock.jiaoyisuo;
                Stock.FLotSize = stock.FLotSize;
                Stock.minPriceChange = stock.minPriceChange;
                Stock.dotLength = stock.dotLength;
                Stock.currencyNo = stock.currencyNo;
            }

            // Runs synchronously on the UI thread because it sets control values. It is not
            // guarded by IsHandleCreated the way SetMarket is.
            this.Invoke(new MethodInvoker(() =>
            {
                lock (Stock)
                {
                    txtInstrument.Text = Stock.code;
                    // The tick spinner steps by 1 with no practical bound in either direction and
                    // starts at 0. Negative ticks therefore move the price the other way.
                    upDownTextTickChanges.SetParams(1, Int32.MaxValue, Int32.MinValue, 0, 0);
                    int unit = Common.GetUnit(stock.FLotSize);
                    // The volume spinner steps by, starts at, and bottoms out at one lot unit
                    // taken from FLotSize, so orders default to a single lot.
                    upDownTextVolume.SetParams(unit, Int32.MaxValue, unit, unit, 0);
                    SetCanBuySell();
                }
            }));

            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Block_Trade:" + Name + " SetStock. {0}", stock);
        }

        /// <summary>
        /// Resets the mode and IDs, then refreshes. With an empty member ID the refresh zeroes both
        /// counts, and the block is then disabled until the next SetStyle.
        /// </summary>
        public void ClearData()
        {
            CurrentGroupID = string.Empty;
            CurrentMemberID = string.Empty;
            Style = 0;
            SetCanBuySell();
            SetEnableTrade(false);
        }

        private void SellButton_Click(object sender, EventArgs e)
        {
            // Every mode needs an instrument. Mode 3 also needs a member, checked next, and modes
            // 1, 3 and 4 need the trading account to be logged in.
            if (Stock == null)
            {
                BaseLib.UITools.BoxTools.ShowWarning(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100616"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }

            if (Style == 3 && string.IsNullOrEmpty(CurrentMemberID))
            {
                BaseLib.UITools.BoxTools.ShowWarning(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100617"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }

            if (Style == 1 || Style == 4 || Style == 3)
            {
                // Modes 1 and 4 trade under the leader, so the login check uses the leader ID.
                // Mode 3 checks its own member.
                string memberID = (Style == 1 || Style == 4) ? UIController.GroupUIController.GetLeaderID() : CurrentMemberID;
                if (!UIController.TradeUIController.IsMemberLogin(memberID))
                {
                    BaseLib.UITools.BoxTools.ShowWarning(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100618"), memberID), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
            }

            string direction = "2";

            string priceTypeStr = GetPriceTypeStr();
            // A sell at type "1" uses the buy quote and at type "3" the sell quote, matching the
            // sell side in SetCanBuySell. Any other type gets null and so a price of 0.
            string priceStr = priceTypeStr == "1" ? Stock.buyPrice : priceTypeStr == "3" ? Stock.salePrice : null;
            decimal price = GetValidPrice(priceStr);
            // Falls back to Market's quotes when Stock has no parsable price.
            if (price == 0 && Market != null)
            {
                lock (Market)
                {
                    priceStr = priceTypeStr == "1" ? Market.buyPrice : priceTypeStr == "3" ? Market.salePrice : null;
                    price = GetValidPrice(priceStr);
                }
            }
            if (price == 0)
            {
                // A zero price blocks the order only for types "1" and "3". Other types go ahead
                // and price from 0.
                if (priceTypeStr == "1" || priceTypeStr == "3")
                {
                    BaseLib.UITools.BoxTools.ShowWarning(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100619"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
            }

            string instrument = txtInstrument.Text.Trim();
            // Type "3" is sent as "1", so the order itself carries the same price type for both
            // quote-based choices. Only the reference quote differs.
            string priceType = GetPriceType(priceTypeStr);
            // The cast truncates any fractional spinner value.
            int volume = (int)upDownTextVolume.Value;

            string exchange, currencyCode;
            decimal overTicks;
            decimal insertPrice;

            lock (Stock)
            {
                exchange = Stock.jiaoyisuo;
                currencyCode = Stock.currencyNo;
                overTicks = upDownTextTickChanges.Value * Common.GetTick(Stock.minPriceChange, Stock.dotLength);
                // The offset is negated for a sell, so positive ticks lower the sell price. The
                // buy handler passes it positive.
                insertPrice = BaseLib.GlobalFunctions.addPrice(Stock, price, -1 * overTicks);
            }

            if (Style == 1)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString() + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100632") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100634") + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100633") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100636"),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    // The leader needs an asset account in the instrument's currency before a
                    // leader order is sent. Otherwise an info box shows the leader ID and currency
                    // and nothing is placed.
                    if (!UIController.TradeUIController.HasAssetAccount(UIController.GroupUIController.GetLeaderID(), currencyCode))
                    {
                        BaseLib.UITools.BoxTools.ShowInfo(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100605"), UIController.GroupUIController.GetLeaderID(), currencyCode),
                            BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    bool result = UIController.TradeUIController.InsertLeaderOrder(
                        instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertLeaderOrder. instrument:{0} currencyCode:{1} exchange:{2} direction:{3} price:{4} priceType:{5} volume:{6}     Style:{7}",
                        instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());

                    // Group orders follow only when the leader order call returns true. Each
                    // comma-separated ID gets its own order at the same price and volume; for
                    // example, "G1,G2" sends two.
                    if (result)
                    {
                        if (!string.IsNullOrWhiteSpace(CurrentGroupID))
                        {
                            string[] groupIDList = CurrentGroupID.Split(',');
                            foreach (string groupID in groupIDList)
                            {
                                UIController.TradeUIController.InsertGroupOrder(
                                    groupID, instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                                CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                                    "Block_Trade:" + Name + " InsertGroupOrder. groupID:{0} instrument:{1} currencyCode:{2} exchange:{3} direction:{4} price:{5} priceType:{6} volume:{7}     Style:{8}",
                                    groupID, instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                            }
                        }
                    }
                }
            }
            else if (Style == 2)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString() + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100632") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100635") + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100633") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100636"),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    // The group ID string goes out as a single value, unlike mode 1, which splits
                    // it.
                    UIController.TradeUIController.InsertGroupOrder(
                        CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertGroupOrder. groupID:{0} instrument:{1} currencyCode:{2} exchange:{3} direction:{4} price:{5} priceType:{6} volume:{7}     Style:{8}",
                        CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                }
            }
            else if (Style == 3)
            {
                // This confirmation omits the two extra lines the other modes show, and it starts
                // with an additional blank line.
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    "\r\n" + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString(),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    UIController.TradeUIController.InsertMemberOrder(
                        CurrentMemberID, CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertMemberOrder. memberID:{0} groupID:{1} instrument:{2} currencyCode:{3} exchange:{4} direction:{5} price:{6} priceType:{7} volume:{8}     Style:{9}",
                        CurrentMemberID, CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                }
            }
            else if (Style == 4)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString() + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100632") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100634") + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100633") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100637"),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    //先下领队单，再通过领队下盘给成员下盘
                    if (!UIController.TradeUIController.HasAssetAccount(UIController.GroupUIController.GetLeaderID(), currencyCode))
                    {
                        BaseLib.UITools.BoxTools.ShowInfo(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100605"), UIController.GroupUIController.GetLeaderID(), currencyCode),
                            BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    // In mode 4 the return value is ignored, and no group orders follow.
                    UIController.TradeUIController.InsertLeaderOrder(
                        instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertLeaderOrder. instrument:{0} currencyCode:{1} exchange:{2} direction:{3} price:{4} priceType:{5} volume:{6}     Style:{7}",
                        instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                }
            }
        }

        /// <summary>
        /// Mirrors SellButton_Click with direction "1". The reference quotes are swapped and the
        /// tick offset is added rather than subtracted.
        /// </summary>
        private void BuyButton_Click(object sender, EventArgs e)
        {
            if (Stock == null)
            {
                BaseLib.UITools.BoxTools.ShowWarning(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100616"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }

            if (Style == 3 && string.IsNullOrEmpty(CurrentMemberID))
            {
                BaseLib.UITools.BoxTools.ShowWarning(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100617"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }

            if (Style == 1 || Style == 4 || Style == 3)
            {
                string memberID = (Style == 1 || Style == 4) ? UIController.GroupUIController.GetLeaderID() : CurrentMemberID;
                if (!UIController.TradeUIController.IsMemberLogin(memberID))
                {
                    BaseLib.UITools.BoxTools.ShowWarning(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100618"), memberID), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
            }

            string direction = "1";

            string priceTypeStr = GetPriceTypeStr();
            // A buy at type "1" uses the sell quote and at type "3" the buy quote.
            string priceStr = priceTypeStr == "1" ? Stock.salePrice : priceTypeStr == "3" ? Stock.buyPrice : null;
            decimal price = GetValidPrice(priceStr);
            if (price == 0 && Market != null)
            {
                lock (Market)
                {
                    priceStr = priceTypeStr == "1" ? Market.salePrice : priceTypeStr == "3" ? Market.buyPrice : null;
                    price = GetValidPrice(priceStr);
                }
            }

            if (price == 0)
            {
                if (priceTypeStr == "1" || priceTypeStr == "3")
                {
                    BaseLib.UITools.BoxTools.ShowWarning(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100619"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
            }

            string instrument = txtInstrument.Text.Trim();
            string priceType = GetPriceType(priceTypeStr);
            int volume = (int)upDownTextVolume.Value;

            string exchange, currencyCode;
            decimal overTicks;
            decimal insertPrice;

            lock (Stock)
            {
                exchange = Stock.jiaoyisuo;
                currencyCode = Stock.currencyNo;
                overTicks = upDownTextTickChanges.Value * Common.GetTick(Stock.minPriceChange, Stock.dotLength);
                // Positive ticks raise the buy price above the reference quote.
                insertPrice = BaseLib.GlobalFunctions.addPrice(Stock, price, overTicks);
            }

            if (Style == 1)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString() + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100632") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100634") + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100633") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100636"),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    //先下领队单，再通过领队下盘给成员下盘
                    if (!UIController.TradeUIController.HasAssetAccount(UIController.GroupUIController.GetLeaderID(), currencyCode))
                    {
                        BaseLib.UITools.BoxTools.ShowInfo(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100605"), UIController.GroupUIController.GetLeaderID(), currencyCode),
                            BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    bool result = UIController.TradeUIController.InsertLeaderOrder(
                        instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertLeaderOrder. instrument:{0} currencyCode:{1} exchange:{2} direction:{3} price:{4} priceType:{5} volume:{6}     Style:{7}",
                        instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());

                    if (result)
                    {
                        //下领队单成功后，向分组发送下领队单的命令(如果有分组ID的话)
                        if (!string.IsNullOrWhiteSpace(CurrentGroupID))
                        {
                            string[] groupIDList = CurrentGroupID.Split(',');
                            foreach (string groupID in groupIDList)
                            {
                                // Each group gets the same instrument, price and volume as the
                                // leader order that has just succeeded.
                                UIController.TradeUIController.InsertGroupOrder(
                                    groupID, instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                                CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                                    "Block_Trade:" + Name + " InsertGroupOrder. groupID:{0} instrument:{1} currencyCode:{2} exchange:{3} direction:{4} price:{5} priceType:{6} volume:{7}     Style:{8}",
                                    groupID, instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                            }
                        }
                    }
                }
            }
            else if (Style == 2)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString() + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100632") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100635") + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100633") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100636"),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    // The whole CurrentGroupID is sent as one group ID in mode 2.
                    UIController.TradeUIController.InsertGroupOrder(
                        CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertGroupOrder. groupID:{0} instrument:{1} currencyCode:{2} exchange:{3} direction:{4} price:{5} priceType:{6} volume:{7}     Style:{8}",
                        CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                }
            }
            else if (Style == 3)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    "\r\n" + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString(),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    // Member orders carry both IDs that SetStyle took from its parameters in mode
                    // 3.
                    UIController.TradeUIController.InsertMemberOrder(
                        CurrentMemberID, CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertMemberOrder. memberID:{0} groupID:{1} instrument:{2} currencyCode:{3} exchange:{4} direction:{5} price:{6} priceType:{7} volume:{8}     Style:{9}",
                        CurrentMemberID, CurrentGroupID, instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                }
            }
            else if (Style == 4)
            {
                if (BaseLib.UITools.BoxTools.ShowChoose(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100627") + "\r\n\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100628") + instrument + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100629") + Common.GetBuySaleStr(direction) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100630") + Common.GetPriceTypeStr(priceType) + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100631") + volume.ToString() + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100632") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100634") + "\r\n" +
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100633") + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100637"),
                    BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200002")) == DialogResult.OK)
                {
                    //先下领队单，再通过领队下盘给成员下盘
                    if (!UIController.TradeUIController.HasAssetAccount(UIController.GroupUIController.GetLeaderID(), currencyCode))
                    {
                        BaseLib.UITools.BoxTools.ShowInfo(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100605"), UIController.GroupUIController.GetLeaderID(), currencyCode),
                            BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    // As in the sell handler, the leader order's result is not used here.
                    UIController.TradeUIController.InsertLeaderOrder(
                        instrument, currencyCode, exchange, direction, insertPrice, priceType, volume);

                    CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                        "Block_Trade:" + Name + " InsertLeaderOrder. instrument:{0} currencyCode:{1} exchange:{2} direction:{3} price:{4} priceType:{5} volume:{6}     Style:{7}",
                        instrument, currencyCode, exchange, direction, insertPrice.ToString(), priceType, volume.ToString(), Style.ToString());
                }
            }
        }

        /// <summary>
        /// 可买卖资金发生变动
        /// </summary>
        /// <param name="memberID"></param>
        private void TradeUIController_OnAssetArrived(string memberID, GroupTradeLib.Models.AssetSimple asset)
        {
            // Asset events that arrive before the handle exists are dropped, because Invoke would
            // fail.
            if (!this.IsHandleCreated)
            {
                return;
            }

            if (Style == 1 || Style == 4 || Style == 3)
            {
                // Only the tracked account's asset changes refresh the counts. In modes 1 and 4
                // that account is the leader.
                if (memberID == CurrentMemberID)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetCanBuySell();
                    }));
                }
            }
            // Logs every asset event, including those that do not trigger a refresh.
            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG,
                "Block_Trade:" + Name + " OnAssetArrived. {0}", asset);
        }

        /// <summary>
        /// 获取合法的价格
        /// </summary>
        /// <param name="priceStr"></param>
        /// <returns></returns>
        private decimal GetValidPrice(string priceStr)
        {
            // Returns 0 for anything unusable, and callers treat 0 as "no price". For example,
            // "4795.5*" becomes 4795.5, "*" becomes 0 and "abc" becomes 0.
            if (string.IsNullOrEmpty(priceStr))
            {
                return 0;
            }

            // Trim strips asterisks from both ends only, so an asterisk inside the string makes
            // parsing fail.
            priceStr = priceStr.Trim(new char[] { '*' }); //"4795.5*"

            decimal price = 0.0M;

            if (string.IsNullOrEmpty(priceStr))
            {
                return 0.0M;
            }

            // decimal.TryParse uses the current culture, so the decimal separator must match that
            // culture.
            if (!decimal.TryParse(priceStr, out price))
            {
                return 0.0M;
            }

            return price;
        }

        /// <summary>
        /// 获取委托价格
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="priceType"></param>
        /// <param name="overTicks"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        private decimal GetInsertPrice(string direction, string priceType, decimal overTicks, decimal price)
        {
            // Type "2" prices at 0. Type "1" moves the price by the offset in the trade's favor,
            // and any other type returns the price unchanged. For example, buy "1" at 4795.5 with
            // an offset of 1.0 gives 4796.5, and sell gives 4794.5.
            if (priceType == "2")
            {
                return 0.0M;
            }
            else if (priceType == "1")
            {
                if (direction == "1")
                {
                    return price + overTicks;
                }
                else if (direction == "2")
                {
                    return price - overTicks;
                }
            }

            return price;
        }

        /// <summary>
        /// Maps the combo index to a one-based string: index 0 gives "1" and index 2 gives "3".
        /// With no selection, index -1 gives "0".
        /// </summary>
        private string GetPriceTypeStr()
        {
            return (comboBoxPriceType.SelectedIndex + 1).ToString();
        }

        /// <summary>
        /// Collapses type "3" onto "1" for the order request and leaves the other values as they
        /// are.
        /// </summary>
        private string GetPriceType(string priceTypeStr)
        {
            if (priceTypeStr == "3")
            {
                return "1";
            }

            return priceTypeStr;
        }

        /// <summary>
        /// Lays the fields out left to right, each separated from the previous one by a gap of 20%
        /// of that control's width. With the designer sizes, the combo goes to 38+55+11=104, the
        /// volume to 104+70+14=188, and buy to 188+93+18=299.
        /// </summary>
        private void ResizeBlock()
        {
            labInstrument.Top = 0;

            int y1 = labInstrument.Top + labInstrument.Height + 1;
            txtInstrument.Top = y1 + 3;

            comboBoxPriceType.Left = txtInstrument.Left + txtInstrument.Width + (int)(txtInstrument.Width * 0.2);
            comboBoxPriceType.Top = y1 + 3;
            labPriceType.Left = comboBoxPriceType.Left;
            labPriceType.Top = labInstrument.Top;

            upDownTextVolume.Left = comboBoxPriceType.Left + comboBoxPriceType.Width + (int)(comboBoxPriceType.Width * 0.2);
            upDownTextVolume.Top = y1;
            labVolume.Left = upDownTextVolume.Left;
            labVolume.Top = labInstrument.Top;

            int y2 = comboBoxPriceType.Top + comboBoxPriceType.Height + 1;
            upDownTextTickChanges.Left = comboBoxPriceType.Left;
            upDownTextTickChanges.Top = y2;

            panelTickChanges.Top = y2;
            // The tick label panel spans about 90% of the space to the left of the tick spinner,
            // 93 pixels when the combo's left edge is 104. Its label is right-aligned so the text
            // sits next to the spinner.
            panelTickChanges.Width = (int)(comboBoxPriceType.Left*0.9);
            panelTickChanges.Height = upDownTextTickChanges.Height;
            // Sent to the back so the panel cannot cover other controls.
            panelTickChanges.SendToBack();

            labTickChanges.TextAlign = ContentAlignment.MiddleRight;

            btnBuy.Left = upDownTextVolume.Left + upDownTextVolume.Width + (int)(upDownTextVolume.Width * 0.2);
            btnSell.Left = btnBuy.Left + btnBuy.Width + (int)(btnBuy.Width * 0.2);

            // Sizes the block to the bottom of the tick row plus 10% padding.
            this.Height = (int)((panelTickChanges.Top + panelTickChanges.Height) * 1.1);
        }

        /// <summary>
        /// Reapplies theme colors to every child and keeps the gray label state that SetEnableTrade
        /// chose.
        /// </summary>
        public override void SetDisplayStyle()
        {
            if (!EnableTrade)
            {
                labInstrument.ForeColor = Common.ColorGray;
                labPriceType.ForeColor = Common.ColorGray;
                labTickChanges.ForeColor = Common.ColorGray;
                labVolume.ForeColor = Common.ColorGray;
            }
            else
            {
                labInstrument.ForeColor = BaseLib.GlobalValues.MainFontColor;
                labPriceType.ForeColor = BaseLib.GlobalValues.MainFontColor;
                labTickChanges.ForeColor = BaseLib.GlobalValues.MainFontColor;
                labVolume.ForeColor = BaseLib.GlobalValues.MainFontColor;
            }

            txtInstrument.setColor(BaseLib.GlobalValues.MainFontColor, BaseLib.GlobalValues.DataGridGridColor, BaseLib.GlobalValues.MainBackColor);

            upDownTextTickChanges.SetDisplayStyle();
            upDownTextVolume.SetDisplayStyle();

            comboBoxPriceType.setColor(BaseLib.GlobalValues.MainBackColor, BaseLib.GlobalValues.MainFontColor, BaseLib.GlobalValues.DataGridGridColor);

            btnBuy.SetDisplayStyle();
            btnSell.SetDisplayStyle();
        }
    }
}
