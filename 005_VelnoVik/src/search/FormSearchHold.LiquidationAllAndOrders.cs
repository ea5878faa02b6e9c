/*
 * Closes every position shown on the currently selected holdings tab by sending one order per
 * instrument and side, and can also send a cancel request for a single working order.
 * LiquidationAll compares the selected tab text against each market's tab page and takes one
 * branch. That branch walks the holdings, works out the quantity and price, and calls Order with
 * string fields. That Order packs a NetInfo and an OrderInfo into an InfoData, and the InfoData
 * overload raises InfoHandler. Order reads the form field stockInfo for market type, exchange and
 * code, so each caller must set stockInfo to the matching instrument before calling it.
 * cancelOneWeituoInfo picks a cancel message type from the instrument's market type and raises
 * InfoHandler the same way.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.search
{
    using BaseLib;
    using BaseLib.Bean;
    using System.Linq;



    /// <summary>
    ///  持仓查询窗口
    /// </summary>
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        #region 持仓查询按钮操作



        /// <summary>
        ///全部清仓
        /// </summary>
        public void LiquidationAll()
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体全部清仓按钮操作");

                // These order fields are declared once and overwritten on every loop pass, so a
                // value a branch does not set is carried over from the previous instrument or
                // branch.
                string accountNo = "";
                string localNumber = "";
                string orderCommand = "";
                string orderSale = "";
                string orderPrice = "";
                string orderVol = "";
                string orderPriceType = "";
                string userType = "";

                //港股
                if (tabControl_HoldSearch.SelectedTab.Text == this.tabPageStock.Text && this.tabControl_HoldStockSearch.SelectedTab.Text == this.tabPageStockHK.Text)
                {
                    #region 港股
                    // Hong Kong stock branch: one sell order per holding in the StockHKEX list, at
                    // a limit price five ticks under the bid.
                    foreach (HoldInfoDispStockHK hold in TradeDataManager.StockHKEX.ChiCangDataList)
                    {
                        // stockInfo is the form field that Order reads later, so it has to be
                        // reassigned here for each holding before Order is called.
                        stockInfo = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        // A holding is skipped when it has no quote, when the quote's code does
                        // not equal the holding's commodity number, or when GetCanTradePrice for
                        // the holding's direction parses to 0.
                        if (stockInfo == null || hold.FCommodityNo != stockInfo.code || GlobalFunctions.PaseDecimal(GetCanTradePrice(hold.FDirect,stockInfo)) == 0)
                            continue;


                        // getZiJinInfoByStockInfo supplies the account for the instrument; a
                        // holding with no such record is skipped and sends nothing.
                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;



                        //比如要清仓  1000 股 ，用户前面已经做卖出委托1000股，不让发单
                        int tempTradeNumber = GlobalFunctions.PaseInt(stockHoldHis[stockInfo.code]);
                        // The base quantity comes from stockHoldHis under the stock code.
                        // Cancel-list entries for the same code with status TRADE_STATUS_YICHEDAN
                        // or TRADE_STATUS_YICHEYUDAN add their unfilled part (tradeNumber minus
                        // okNumber). Example: 600 from stockHoldHis plus one such entry with
                        // tradeNumber 500 and okNumber 100 gives 600 + 400 = 1000 shares to sell.
                        tempTradeNumber += GlobalValues.CancelOrderDic
                    .Where(x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                    || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                    .Sum(x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));
                        // A total of zero or less sends no order, so an instrument whose quantity
                        // is already fully covered is left alone.
                        if (tempTradeNumber > 0)
                        {
                            // Each order takes a fresh local number from the Hong Kong stock
                            // sequence, so every order in the batch carries its own local
                            // reference.
                            localNumber = GlobalFunctions.getNextLocalNumberStockHK();
                            orderCommand = CommonClassLib.CommandCode.OrderStockHK;
                            orderSale = "2";
                            orderVol = tempTradeNumber.ToString();
                            // buySale "2" is the side this code uses for selling a long, and price
                            // type "7" is sent together with an explicit limit price.
                            orderPriceType = "7";
                            decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int jiangeNum = 5;//5跳
                            // The price is the bid minus five minimum price steps, rounded to the
                            // instrument's decimal places by getFormatMoney. Example: bid 10.00
                            // and step 0.01 give 10.00 - 0.05 = 9.95.
                            orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)) - jiange * jiangeNum).ToString()
                                ,GlobalFunctions.getMoneyDotLength(stockInfo,0));

                            // userType comes from the Hong Kong trade form; Order uses it to look
                            // up the client and user id.
                            userType = FormTradeStockHK.userType;
                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);

                        }
                    }
                    #endregion
                }
                //美股
                else if (tabControl_HoldSearch.SelectedTab.Text == this.tabPageStock.Text && this.tabControl_HoldStockSearch.SelectedTab.Text == this.tabPageStockAM.Text)
                {
                    #region 美股

                    // When the notice flag is set and there are US holdings, a notice box with a
                    // check box is opened first.
                    if (GlobalValues.isStockAMMarketOrderNoticeFlag && TradeDataManager.StockNASD.ChiCangDataList.Count > 0)
                    {
                        VelnoVik.FormMsgWithCheckBox fmwcb = new VelnoVik.FormMsgWithCheckBox();
                        string msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                        string msgContent1 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                        string msgContentTitle = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                        fmwcb.Init(msgContent, msgContent1, msgContentTitle,false);
                        fmwcb.TopMost = true;
                        fmwcb.StartPosition = FormStartPosition.CenterScreen;
                        fmwcb.ShowInTaskbar = false;
                        // Show is modeless, so the loop below sends the orders at once and does
                        // not wait for the notice to be closed.
                        fmwcb.Show();
                    }


                    // US stock branch: one sell order per StockNASD holding, using the US
                    // local-number sequence and the US trade form's user type.
                    foreach (HoldInfoDispStockHK hold in TradeDataManager.StockNASD.ChiCangDataList)
                    {
                        stockInfo = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;


                        // The quantity is built in the same way as in the Hong Kong branch:
                        // stockHoldHis under the code, plus the unfilled part of matching
                        // cancel-list entries.
                        int tempTradeNumber = GlobalFunctions.PaseInt(stockHoldHis[stockInfo.code]);
                        tempTradeNumber += GlobalValues.CancelOrderDic
                            .Where(x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                            || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                            .Sum(x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));
                        if (tempTradeNumber > 0)
                        {
                            userType = FormTradeStockAM.userType;
                            localNumber = GlobalFunctions.getNextLocalNumberStockAM();
                            orderCommand = CommonClassLib.CommandCode.OrderStockHK;
                            orderSale = "2";
                            orderVol=tempTradeNumber.ToString();
                            // Price type "2" sends a market order, so the price is left empty and
                            // no tick offset is applied.
                            orderPriceType = "2";//市价2 市价最优盘加限价4
                            orderPrice = "";


                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                    }
                    #endregion
                }
                //国内股票
                else if (tabControl_HoldSearch.SelectedTab.Text == this.tabPageStockCN.Text)
                {
                    #region 国内股票

                    // Domestic stock branch: it walks the detail list ChiCangDetailDataListStockCN
                    // and sells each holding whose total quantity is positive.
                    foreach (HoldInfoDispStockHK hold in GlobalValues.ChiCangDetailDataListStockCN)
                    {
                        stockInfo = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;
                        // When isTradeStockCN is false the account is replaced with
                        // CurrentUserStockCN; Order applies the same switch again when it fills
                        // NetInfo.
                        if (!GlobalValues.isTradeStockCN)
                        {
                            accountNo = GlobalValues.CurrentUserStockCN;
                        }


                        int tempTradeNumber = GlobalFunctions.PaseInt(stockHoldHis[stockInfo.code]);
                        tempTradeNumber += GlobalValues.CancelOrderDic
                            .Where(x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                            || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                            .Sum(x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));
                        if (tempTradeNumber > 0)
                        {
                            stockInfo = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                            userType = FormTradeStockCN.userType;
                            localNumber = GlobalFunctions.getNextLocalNumberStockCN();
                            orderCommand = CommonClassLib.CommandCode.OrderStockHK;
                            orderSale = "2";
                            orderVol = tempTradeNumber.ToString(
                                );
                            // Price type "6" is sent with an explicit limit price of the bid minus
                            // five ticks.
                            orderPriceType = "6";
                            decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int jiangeNum = 5;//5跳
                            // Example: bid 5.20 and step 0.01 give 5.20 - 0.05 = 5.15, formatted
                            // to the instrument's decimal places.
                            orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)) - jiange * jiangeNum).ToString()
                                , GlobalFunctions.getMoneyDotLength(stockInfo,0));


                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                    }

                    #endregion
                }
                //金融市场
                else if (tabControl_HoldSearch.SelectedTab.Text == this.tabPageFutures.Text)
                {
                    #region 金融市场
                    // Futures branch: the detail rows are grouped by code, and filled quantities
                    // (okNumber) are summed separately for buy and sell. LME rows whose
                    // chicangType is not TRADE_CHICANG_TYPE_TODAY are left out before grouping.
                    var tempTradeDetailInfo = GlobalValues.ChiCangDetailDataList.Where(x => !(x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY))
                        .GroupBy(x => new { x.code })
                        .Select(g => new
                        {
                            code = g.Key.code,
                            buyNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => GlobalFunctions.PaseInt(m.okNumber)),
                            saleNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => GlobalFunctions.PaseInt(m.okNumber))
                        });



                    // Each code gives at most one order, for the net side only. Example: buyNum 5
                    // and saleNum 2 send a sell of 3, and equal sums send nothing.
                    foreach (var ct in tempTradeDetailInfo)
                    {
                        // The quote comes from the futures lookup, not the stock lookup used by
                        // the stock branches.
                        stockInfo = GlobalFunctions.getStockInfoFutures(ct.code);
                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;
                        orderCommand = CommonClassLib.CommandCode.ORDER;
                        // The default is a market order with price type "2"; the branches below
                        // switch to a limit order only when the exchange and commodity do not
                        // support it.
                        orderPriceType = "2";
                        userType = FormTradeFutures.userType;
                        if (ct.buyNum > ct.saleNum)
                        {
                            //判断是否支持当前委托类型
                            if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                            {
                                // Limit fallback for closing a long: it starts from the bid.
                                orderPriceType = "1";
                                orderPrice = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                // When the bid parses to 0 the last price is used instead, and
                                // when that is also 0 the contract is skipped with no order.
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    orderPrice = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    continue;

                                decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                                int jiangeNum = 5;//不支持市价，默认卖出5跳
                                // The sell limit is the chosen price minus five ticks. Example:
                                // bid 100 and step 0.5 give 97.5.
                                orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(orderPrice)
                                    - jiange * jiangeNum).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo,0));
                            }

                            // On the market-order path orderPrice is not set in this branch;
                            // whatever value it last held is passed on to Order.
                            localNumber = GlobalFunctions.getNextLocalNumberFutures();
                            orderSale = "2";
                            // The volume is the net long quantity, buyNum minus saleNum, and it is
                            // always positive inside this branch.
                            orderVol = (ct.buyNum - ct.saleNum).ToString();
                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                        // Only one of this test and the one above can be true, so a single code
                        // never gets both a buy and a sell.
                        if (ct.saleNum > ct.buyNum)
                        {//判断是否支持当前委托类型
                            // Same support check as the long side; the limit fallback here starts
                            // from the ask instead of the bid.
                            if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                            {
                                orderPriceType = "1";
                                orderPrice = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    orderPrice = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    continue;

                                decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                                int jiangeNum = 5;//不支持市价，默认买入5跳
                                // A buy to close a short adds five steps to the ask (or last
                                // price), as the domestic futures branch does. Example: ask 100
                                // and step 0.5 gives 102.5.
                                orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(orderPrice)
                                    + jiange * jiangeNum).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo,0));
                            }


                            localNumber = GlobalFunctions.getNextLocalNumberFutures();
                            // buySale "1" buys back the net short quantity.
                            orderSale = "1";
                            orderVol = (ct.saleNum - ct.buyNum).ToString();
                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }

                    }


                    #endregion
                }
                //国内期货
                else if (tabControl_HoldSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    #region 国内市场
                    // Domestic futures branch: with no positions it shows a message and returns
                    // before any order is sent.
                    if (GlobalValues.ChiCangDataCNList.Count() == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100455"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        return;
                    }
                    // When the confirm check box is ticked, the user must press OK. Cancel, which
                    // is the default button, stops the whole branch before any order is sent.
                    if (checkBox_needConfirm.Checked && System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344")
                      , GlobalFunctions.getTxtByKey("Msg_Title_200000"), System.Windows.Forms.MessageBoxButtons.OKCancel,
                     System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    // Unlike the futures branch above, long and short totals are closed separately
                    // rather than netted, so one code can give both a sell and a buy order.
                    foreach (var ct in GlobalValues.ChiCangDataCNList)
                    {
                        stockInfo = GlobalFunctions.getStockInfoFuturesInner(ct.code);
                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;
                        orderCommand = CommonClassLib.CommandCode.ORDER;
                        // Every order here is a limit order with price type "1" and a price five
                        // ticks through the market.
                        orderPriceType = "1";
                        userType = FormTradeFuturesCN.userType;
                        if (ct.totalHoldBuyNumber > 0)
                        {
                            localNumber = GlobalFunctions.getNextLocalNumberFuturesCN();
                            orderSale = "2";
                            orderVol = ct.totalHoldBuyNumber.ToString();
                            orderPriceType = "1";

                            decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int jiangeNum = 5;//5跳
                            // Closing a long sells at the bid minus five ticks. Example: bid 3500
                            // and step 1 give 3495.
                            orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice))
                                - jiange * jiangeNum).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo,0));

                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                        // Short totals are bought back in a second order, using the next number
                        // from the same domestic futures sequence.
                        if (ct.totalHoldSaleNumber > 0)
                        {
                            localNumber = GlobalFunctions.getNextLocalNumberFuturesCN();
                            orderSale = "1";
                            orderVol = ct.totalHoldSaleNumber.ToString();
                            orderPriceType = "1";

                            decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int jiangeNum = 5;//5跳
                            // Closing a short buys at the ask plus five ticks. Example: ask 3502
                            // and step 1 give 3507.
                            orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice))
                                + jiange * jiangeNum).ToString() , GlobalFunctions.getMoneyDotLength(stockInfo,0));

                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                    }
                    #endregion
                }
                //国际市场
                else if (tabControl_HoldSearch.SelectedTab.Text == tabPageSpotGold.Text)
                {

                    #region 国际市场

                    // International market branch: it walks ChiCangDetailDataListSpot and uses the
                    // spot quote lookup, the spot local-number sequence and the user type of
                    // FormTradeSpotGoldOld.
                    foreach (HoldInfoDispStockHK hold in GlobalValues.ChiCangDetailDataListSpot)
                    {
                        stockInfo = GlobalFunctions.getStockInfoSpotGold(hold.FCommodityNo);
                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;


                        int tempTradeNumber = GlobalFunctions.PaseInt(stockHoldHis[stockInfo.code]);
                        tempTradeNumber += GlobalValues.CancelOrderDic
                            .Where(x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                            || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                            .Sum(x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));
                        // The quantity is built as in the stock branches, from stockHoldHis plus
                        // the unfilled part of matching cancel-list entries, and zero or less
                        // sends nothing.
                        if (tempTradeNumber > 0)
                        {
                            stockInfo = GlobalFunctions.getStockInfoSpotGold(hold.FCommodityNo);
                            userType = FormTradeSpotGoldOld.userType;
                            localNumber = GlobalFunctions.getNextLocalNumberSpot();
                            orderCommand = CommonClassLib.CommandCode.OrderStockHK;
                            orderSale = "2";
                            orderVol = tempTradeNumber.ToString();
                            // Price type "6" is sent with a limit price of the bid minus five
                            // ticks, the same as the domestic stock branch.
                            orderPriceType = "6";

                            decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int jiangeNum = 5;//5跳
                            orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)) - jiange * jiangeNum).ToString()
                                , GlobalFunctions.getMoneyDotLength(stockInfo,0));


                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                    }
                    #endregion
                }
                //沪伦通
                else if (tabControl_HoldSearch.SelectedTab.Text == this.tabPageStock.Text && this.tabControl_HoldStockSearch.SelectedTab.Text == this.tabPageStockKRX.Text)
                {
                    #region 沪伦通

                    // This branch matches the Hong Kong one, including the quote, code and
                    // tradable-price checks. It walks the StockKRX holdings and takes local
                    // numbers from the KRX sequence.
                    foreach (HoldInfoDispStockHK hold in TradeDataManager.StockKRX.ChiCangDataList)
                    {
                        stockInfo = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        if (stockInfo == null || hold.FCommodityNo != stockInfo.code || GlobalFunctions.PaseDecimal(GetCanTradePrice(hold.FDirect, stockInfo)) == 0)
                            continue;


                        ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (info == null)
                            continue;
                        accountNo = info.accountNo;



                        //比如要清仓  1000 股 ，用户前面已经做卖出委托1000股，不让发单
                        int tempTradeNumber = GlobalFunctions.PaseInt(stockHoldHis[stockInfo.code]);
                        tempTradeNumber += GlobalValues.CancelOrderDic
                    .Where(x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                    || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                    .Sum(x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));
                        if (tempTradeNumber > 0)
                        {
                            userType = FormTradeStockHK.userType;
                            // The user type still comes from the Hong Kong trade form; only the
                            // local-number sequence differs from the Hong Kong branch.
                            localNumber = GlobalFunctions.getNextLocalNumberStockKRX();
                            orderCommand = CommonClassLib.CommandCode.OrderStockHK;
                            orderSale = "2";
                            orderVol = tempTradeNumber.ToString();
                            orderPriceType = "7";
                            decimal jiange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int jiangeNum = 5;//5跳
                            orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)) - jiange * jiangeNum).ToString()
                                , GlobalFunctions.getMoneyDotLength(stockInfo, 0));
                            Order(accountNo, orderCommand, localNumber, orderSale, orderPrice, orderVol, orderPriceType, userType);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole liquidation pass after being logged. Orders already
                // sent for earlier instruments are not undone, and later instruments get no order.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 发送委托,会触发InfoHandler
        /// </summary>
        /// <param name="accountNo"></param>
        /// <param name="orderCommand"></param>
        /// <param name="localNo"></param>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <param name="orderVol"></param>
        /// <param name="priceType"></param>
        public void Order(string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType,string userType,string kaiping="")
        {
            // Builds the send message from the field stockInfo, so the market type, exchange and
            // instrument code all come from the instrument that was last assigned to it.
            try
            {
                CommonClassLib.NetInfo ni = new CommonClassLib.NetInfo();
                // Domestic stock uses the given account and a looked-up client id only when
                // isTradeStockCN is set. Otherwise it uses CurrentUserStockCN as the account and
                // the raw userType as the client.
                if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    if (GlobalValues.isTradeStockCN)
                    {
                        ni.accountNo = accountNo;
                        ni.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                    }
                    else
                    {
                        ni.accountNo = GlobalValues.CurrentUserStockCN;
                        ni.clientNo = userType;
                    }
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    ni.accountNo = accountNo;
                    // Domestic futures keeps the given account, and InnerTradeFlag decides which
                    // current-user value becomes the client number.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        ni.clientNo = GlobalValues.CurrentUserFutures;
                    }
                    else
                    {
                        ni.clientNo = GlobalValues.CurrentUserFuturesInner;
                    }
                }
                else
                {
                    // All other markets use the given account and the client id looked up from
                    // userType.
                    ni.accountNo = accountNo;
                    ni.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                ni.exchangeCode = stockInfo.jiaoyisuo;
                ni.code = orderCommand;
                // The user type is also stored in the todayCanUse field of NetInfo.
                ni.todayCanUse = userType;
                ni.localSystemCode = localNo;

                CommonClassLib.OrderInfo orderInfoSend = new CommonClassLib.OrderInfo();
                // The exchange code is written into the order body for every market except US
                // stock, while NetInfo receives it in every case.
                if (stockInfo.MarketType != GlobalConstants.MarketType_StockAM)
                {
                    orderInfoSend.exchangeCode = stockInfo.jiaoyisuo;
                }
                // For spot instruments the client number set above is overwritten with the spot
                // trade form's user type.
                if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {
                    ni.clientNo = FormTradeSpotGoldOld.userType;
                }
                orderInfoSend.code = stockInfo.code;
                orderInfoSend.buySale = buySale;
                orderInfoSend.orderNumber = orderVol;
                orderInfoSend.orderPrice = orderPrice;
                orderInfoSend.priceType = priceType;
                // The same fixed FIsRiskOrder value "C" and validDate "1" are sent with every
                // order built here.
                orderInfoSend.FIsRiskOrder = "C";
                orderInfoSend.accountNo = ni.accountNo;
                orderInfoSend.validDate = "1";
                // addReduce takes kaiping, which is an empty string when the caller leaves it out,
                // as every call in LiquidationAll does.
                orderInfoSend.addReduce = kaiping;
                // For domestic futures the user id follows InnerTradeFlag: it is either looked up
                // from userType or copied from the client number chosen earlier. Every other
                // market looks it up from userType.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    if (GlobalValues.InnerTradeFlag)
                    {
                        orderInfoSend.userId = GlobalFunctions.GetUserIdByUserType(userType);
                    }
                    else
                    {
                        orderInfoSend.userId = ni.clientNo;
                    }
                }
                else
                {
                    orderInfoSend.userId = GlobalFunctions.GetUserIdByUserType(userType);
                }
                // The order body is serialized into infoT, so every OrderInfo field must be set
                // before this line.
                ni.infoT = orderInfoSend.MyToString();
                InfoData data = new InfoData();
                data.Info = ni;
                // Pingcang_Send_OrderInfo is the message type the InfoHandler subscriber receives
                // for these closing orders.
                data.InfoType = InfoType.Pingcang_Send_OrderInfo;
                Order(data);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        public void Order(InfoData data)
        {
            try
            {
                // Raises InfoHandler at once on the caller's thread. If no handler is attached,
                // the null delegate throws, and that exception is logged here rather than passed
                // back to the caller.
                InfoHandler.Invoke(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="info"></param>
        /// <param name="stock"></param>
        public void cancelOneWeituoInfo(WeiTuoInfo info, StockInfo stock)
        {
            try
            {
                // A null order or instrument returns at once without raising an event.
                if (info == null || stock == null)
                {
                    return;
                }
                InfoData data = new InfoData();
                // The market type chooses the cancel message type. A market type not listed here
                // leaves InfoType as the new InfoData set it.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockHK;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockCN;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoFutures;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoFuturesCN;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockAM;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStrategy;
                }


                // The order object itself is the payload, so the subscriber gets the same
                // WeiTuoInfo reference that was passed in.
                data.Info = info;
                InfoHandler.Invoke(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller cannot tell whether the
                // cancel event was raised.
                GlobalFunctions.logException(ex);
            }

        }
        #endregion


    }
}
