/*
 * Recomputes per-currency account summary rows from the position lists of overseas stock markets,
 * domestic stock and spot, and writes the totals back as formatted money strings. It also drives
 * server reconnection from a high-priority queue and a normal queue, and runs the main-window
 * background loop. doMainWinTask repeats while GlobalValues.IsFreshFuYingFlag is set. Each pass
 * recalculates holdings before account data, then handles strategy checks, a delayed
 * cancel-and-resend order, front-server switching and UI refreshes. Every method reads and writes
 * shared GlobalValues and TradeDataManager collections, and catches and logs its own exceptions.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using VelnoVik;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        #region  计算账户数据
        /// <summary>
        /// 更新账户数据——港股
        /// </summary>
        private void doUpdateAccountDataStock()
        {
            // Any exception stops the remaining rows for this pass and is only logged. Rows
            // already written keep their new values.
            try
            {
                // Row 0 of ZiJinDataListStockHK is not recalculated here. Each row from index 1 on
                // is one currency whose totals are rebuilt from zero on every call.
                for (int i = 1; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    // accountRow is the displayed row. It is read for its currency and server
                    // total and receives the results only at the end.
                    ZiJinInfo accountRow = GlobalValues.ZiJinDataListStockHK[i];
                    // A fresh accumulator is needed on every pass. UpdateAccountDataStock adds
                    // onto the strings already in the object, so reusing accountRow would add each
                    // total onto last second's total and grow without end.
                    ZiJinInfo accountSum = new ZiJinInfo();
                    // Copying the currency is what lets UpdateAccountDataStock match holdings to
                    // this row, because it filters by zijin.currencyNo.
                    accountSum.currencyNo = accountRow.currencyNo;
                    // The running sums start at zero for each row, so one currency's holdings
                    // never leak into another's.
                    decimal todayFuYing = 0;
                    decimal preFuYing = 0;
                    decimal promiseMoney = 0;
                    decimal promiseMoneyOld = 0;
                    decimal FMortgageMoney = 0;
                    decimal oldNeedAddMarginAll = 0;

                    // The count is read once, so holdings added to the list during this loop are
                    // not visited until the next pass.
                    int holdCountHK = BaseLib.TradeDataManager.StockHKEX.ChiCangDataList.Count;
                    for (int j = 0; j < holdCountHK; j++)
                    {
                        HoldInfoDispStockHK hold = BaseLib.TradeDataManager.StockHKEX.ChiCangDataList[j];
                        // Holdings whose code has no StockInfo are skipped. So are holdings priced
                        // in a different currency from this row.
                        StockInfo holdStock = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        if (holdStock != null && accountRow.currencyNo == holdStock.currencyNo)
                        {
                            preFuYing = preFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            // todayFuYing takes the same per-holding preFuYing value, but only for
                            // holdings with a positive FHoldVol. For example, holdings with
                            // preFuYing 50 and 20 and FHoldVol 100 and 0 give preFuYing 70 and
                            // todayFuYing 50.
                            if (GlobalFunctions.PaseInt(hold.FHoldVol) > 0)
                            {
                                todayFuYing = todayFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            }
                            // In the HK and NASD loops, only sell-direction holdings add their
                            // market value to promiseMoney.
                            if (hold.Direction == BuySellDirection.Sell)
                            {
                                promiseMoney = promiseMoney + hold.marketValue;
                                promiseMoneyOld = promiseMoneyOld + hold.marketValueOld;
                            }
                            // Mortgage money and the sell margin are summed for every matching
                            // holding, whatever its direction.
                            FMortgageMoney = FMortgageMoney + GlobalFunctions.PaseDecimal(hold.FMortgageMoney);
                            oldNeedAddMarginAll = oldNeedAddMarginAll + hold.SellNeedAddMargin;
                        }
                    }

                    // Same pass as the HK loop, over the NASD holding list, still resolving codes
                    // with getStockInfoStockHK.
                    int holdCountNASD = BaseLib.TradeDataManager.StockNASD.ChiCangDataList.Count;
                    for (int j = 0; j < holdCountNASD; j++)
                    {
                        HoldInfoDispStockHK hold = BaseLib.TradeDataManager.StockNASD.ChiCangDataList[j];
                        StockInfo holdStock = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        if (holdStock != null && accountRow.currencyNo == holdStock.currencyNo)
                        {
                            preFuYing = preFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            if (GlobalFunctions.PaseInt(hold.FHoldVol) > 0)
                            {
                                todayFuYing = todayFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            }
                            if (hold.Direction == BuySellDirection.Sell)
                            {
                                promiseMoney = promiseMoney + hold.marketValue;
                                promiseMoneyOld = promiseMoneyOld + hold.marketValueOld;
                            }
                            FMortgageMoney = FMortgageMoney + GlobalFunctions.PaseDecimal(hold.FMortgageMoney);
                            oldNeedAddMarginAll = oldNeedAddMarginAll + hold.SellNeedAddMargin;
                        }
                    }

                    // The KRX loop differs from the HK and NASD loops. Market value is added for
                    // every matching holding whatever its direction, and nothing is added to the
                    // sell-margin sum.
                    int holdCountKRX = BaseLib.TradeDataManager.StockKRX.ChiCangDataList.Count;
                    for (int j = 0; j < holdCountKRX; j++)
                    {
                        HoldInfoDispStockHK hold = BaseLib.TradeDataManager.StockKRX.ChiCangDataList[j];
                        StockInfo holdStock = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        if (holdStock != null && accountRow.currencyNo == holdStock.currencyNo)
                        {
                            preFuYing = preFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            if (GlobalFunctions.PaseInt(hold.FHoldVol) > 0)
                            {
                                todayFuYing = todayFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            }

                            promiseMoney = promiseMoney + hold.marketValue;
                            promiseMoneyOld = promiseMoneyOld + hold.marketValueOld;

                            FMortgageMoney = FMortgageMoney + GlobalFunctions.PaseDecimal(hold.FMortgageMoney);
                        }
                    }

                    // The SGXQ loop follows the KRX pattern: all matching holdings add market
                    // value, and no sell margin is summed.
                    int holdCountSGXQ = BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Count;
                    for (int j = 0; j < holdCountSGXQ; j++)
                    {
                        HoldInfoDispStockHK hold = BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList[j];
                        StockInfo holdStock = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                        if (holdStock != null && accountRow.currencyNo == holdStock.currencyNo)
                        {
                            preFuYing = preFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            if (GlobalFunctions.PaseInt(hold.FHoldVol) > 0)
                            {
                                todayFuYing = todayFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                            }

                            promiseMoney = promiseMoney + hold.marketValue;
                            promiseMoneyOld = promiseMoneyOld + hold.marketValueOld;

                            FMortgageMoney = FMortgageMoney + GlobalFunctions.PaseDecimal(hold.FMortgageMoney);
                        }
                    }

                    // The four-market sums are written into the fresh accumulator first. This
                    // gives UpdateAccountDataStock a base to add each further trade type onto.
                    accountSum.SellNeedAddMargin = GlobalFunctions.getFormatMoney(oldNeedAddMarginAll.ToString(), GlobalValues.moneyDotLen); ;
                    accountSum.todayFuYing = GlobalFunctions.getFormatMoney(todayFuYing.ToString(), GlobalValues.moneyDotLen);
                    accountSum.preFuYing = GlobalFunctions.getFormatMoney(preFuYing.ToString(), GlobalValues.moneyDotLen);
                    accountSum.promiseMoney = GlobalFunctions.getFormatMoney(promiseMoney.ToString(), GlobalValues.moneyDotLen);
                    accountSum.FMortgageMoney = GlobalFunctions.getFormatMoney(FMortgageMoney.ToString(), GlobalValues.moneyDotLen);

                    //将数据加到账户数据里；
                    foreach (TradeType item in BaseLib.TradeDataManager.StockTradeTypeList)
                    {
                        // Each trade type in StockTradeTypeList other than the four listed adds
                        // its holdings through UpdateAccountDataStock. The four are skipped so
                        // their holdings are not counted twice.
                        switch (item)
                        {
                            // the four markets the loops above have summed
                            case TradeType.StockHK:
                            case TradeType.StockAM:
                            case TradeType.StockKR:
                            case TradeType.StockSGQ:
                                break;
                            default:
                                UpdateAccountDataStock(accountSum, item);
                                break;
                        }
                    }
                    // accountRow is updated only after every trade type has been added. That way the
                    // displayed row never shows a partial sum.
                    accountRow.SellNeedAddMargin = accountSum.SellNeedAddMargin;
                    accountRow.todayFuYing = accountSum.todayFuYing;
                    accountRow.preFuYing = accountSum.preFuYing;
                    accountRow.promiseMoney = accountSum.promiseMoney;
                    accountRow.FMortgageMoney = accountSum.FMortgageMoney;
                    // todayTotal is the server-supplied total plus the local HK and NASD
                    // sell-margin sum, not accountSum.SellNeedAddMargin. For example, a server
                    // value of 10000 and a sell margin of 250 give 10250 before formatting.
                    accountRow.todayTotal = GlobalFunctions.getFormatMoney((accountRow.TodayTotalServerValue.Decimal() + oldNeedAddMarginAll).ToString(), GlobalValues.moneyDotLen);
                    // todayTotalDisplay gets the same string, so the shown total follows the
                    // recalculated one.
                    accountRow.todayTotalDisplay = accountRow.todayTotal;
                }

                // Called once, after every row from index 1 on has been rebuilt.
                GlobalFunctions.frushBaseStockHK();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds one trade type's holdings, in zijin's currency, onto the totals already held in
        /// zijin. Each existing string is converted with Decimal() and the formatted sum is written
        /// back. The caller must pass an accumulator already seeded with the other markets' totals.
        /// A null zijin, a trade type with no TradeDataInfo, or an empty holding list leaves zijin
        /// unchanged.
        /// </summary>
        private void UpdateAccountDataStock(ZiJinInfo zijin, TradeType tradeType)
        {
            try
            {
                if (zijin == null)
                    return;

                TradeDataInfo tradeDataInfo = TradeDataManager.Instance[tradeType];
                if (tradeDataInfo == null || tradeDataInfo.ChiCangDataList.Count == 0)
                {
                    return;
                }
                decimal todayFuYing = 0;    //当日浮盈
                decimal preFuYing = 0;      //逐笔浮盈
                decimal promiseMoney = 0;
                decimal promiseMoneyOld = 0;
                decimal FMortgageMoney = 0;
                decimal oldNeedAddMarginAll = 0;

                // Unlike the HK and NASD loops, every matching holding here adds its market value
                // regardless of direction.
                int holdCountHK = tradeDataInfo.ChiCangDataList.Count;
                for (int j = 0; j < holdCountHK; j++)
                {
                    HoldInfoDispStockHK hold = tradeDataInfo.ChiCangDataList[j];
                    StockInfo holdStock = GlobalFunctions.getStockInfoStockHK(hold.FCommodityNo);
                    if (holdStock != null && zijin.currencyNo == holdStock.currencyNo)
                    {

                        preFuYing = preFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                        if (GlobalFunctions.PaseInt(hold.FHoldVol) > 0)
                        {
                            todayFuYing = todayFuYing + GlobalFunctions.PaseDecimal(hold.preFuYing);
                        }
                        promiseMoney = promiseMoney + hold.marketValue;
                        promiseMoneyOld = promiseMoneyOld + hold.marketValueOld;
                        FMortgageMoney = FMortgageMoney + GlobalFunctions.PaseDecimal(hold.FMortgageMoney);
                    }
                }

                zijin.SellNeedAddMargin = GlobalFunctions.getFormatMoney((zijin.SellNeedAddMargin.Decimal() + oldNeedAddMarginAll).ToString(), GlobalValues.moneyDotLen);
                // Each field is read back from its formatted string, increased and formatted
                // again. For example, if zijin.preFuYing holds 120.50 and this market's sum is 30,
                // the field becomes 150.50, formatted to moneyDotLen places.
                zijin.todayFuYing = GlobalFunctions.getFormatMoney((zijin.todayFuYing.Decimal() + todayFuYing).ToString(), GlobalValues.moneyDotLen);
                zijin.preFuYing = GlobalFunctions.getFormatMoney((zijin.preFuYing.Decimal() + preFuYing).ToString(), GlobalValues.moneyDotLen);
                zijin.promiseMoney = GlobalFunctions.getFormatMoney((zijin.promiseMoney.Decimal() + promiseMoney).ToString(), GlobalValues.moneyDotLen);
                zijin.FMortgageMoney = GlobalFunctions.getFormatMoney((zijin.FMortgageMoney.Decimal() + FMortgageMoney).ToString(), GlobalValues.moneyDotLen);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新账户数据——国内股票
        /// </summary>
        private void doUpdateAccountDataStockCN()
        {
            try
            {
                // For domestic stock every row, index 0 included, is recalculated. Row fields are
                // overwritten in place because each sum starts from zero for each row.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                {
                    decimal preFuYing = 0;      // 昨日浮盈
                    decimal promiseMoney = 0;   //冻结金额

                    // Every detail holding is scanned once per account row. Only holdings whose
                    // StockInfo currency equals the row's currency are counted.
                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListStockCN.Count; j++)
                    {
                        StockInfo info = GlobalFunctions.getStockInfoStockHK(
                            GlobalValues.ChiCangDetailDataListStockCN[j].FCommodityNo);
                        if (info != null && GlobalValues.ZiJinDataListStockCN[i].currencyNo == info.currencyNo)
                        {
                            // When isNull reports the holding's preFuYing as empty, "0" is parsed
                            // instead.
                            preFuYing = preFuYing + GlobalFunctions.PaseDecimal(
                                GlobalFunctions.isNull(GlobalValues.ChiCangDetailDataListStockCN[j].preFuYing) ?
                                "0" : GlobalValues.ChiCangDetailDataListStockCN[j].preFuYing);
                            // Here every matching holding adds its market value to promiseMoney,
                            // with no direction filter.
                            promiseMoney = promiseMoney + GlobalValues.ChiCangDetailDataListStockCN[j].marketValue;
                        }
                    }
                    GlobalValues.ZiJinDataListStockCN[i].preFuYing = GlobalFunctions.getFormatMoney(preFuYing.ToString(), GlobalValues.moneyDotLen);
                    GlobalValues.ZiJinDataListStockCN[i].promiseMoney = GlobalFunctions.getFormatMoney(promiseMoney.ToString(), GlobalValues.moneyDotLen);

                    decimal dec1 = 0;
                    decimal dec2 = 0;
                    // userBalance is rebuilt only when both todayCanUse and freezenMoney parse as
                    // decimals; otherwise it keeps its previous value. For example, market value
                    // 5000, todayCanUse 2000 and freezenMoney 300 give 7300.
                    if (decimal.TryParse(GlobalValues.ZiJinDataListStockCN[i].todayCanUse, out dec1) &&
                        decimal.TryParse(GlobalValues.ZiJinDataListStockCN[i].freezenMoney, out dec2))
                    {
                        GlobalValues.ZiJinDataListStockCN[i].userBalance = GlobalFunctions.getFormatMoney((promiseMoney + dec1 + dec2).ToString(), GlobalValues.moneyDotLen);
                    }

                    // The rate is floating profit divided by (market value minus that profit),
                    // times 100. For example, market value 1100 and preFuYing 100 give 100 / 1000
                    // * 100 = 10, formatted with a decimal length of 2 and suffixed with "%". When
                    // the divisor is zero, as with no holdings at all, the rate is set to an empty
                    // string instead of dividing.
                    if (promiseMoney - preFuYing != 0)
                    {
                        decimal profitRate = preFuYing / (promiseMoney - preFuYing) * 100;
                        GlobalValues.ZiJinDataListStockCN[i].profitRate = GlobalFunctions.getFormatMoney(profitRate.ToString(), 2) + "%";
                    }
                    else
                    {
                        GlobalValues.ZiJinDataListStockCN[i].profitRate = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新账户数据——国内现货
        /// </summary>
        private void doUpdateAccountDataSpot()
        {
            try
            {
                // Same calculation as the domestic stock method, over the spot account list and
                // the spot detail holding list.
                for (int i = 0; i < GlobalValues.ZiJinDataListSpot.Count; i++)
                {
                    decimal preFuYing = 0;      // 昨日浮盈
                    decimal promiseMoney = 0;   //冻结金额

                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListSpot.Count; j++)
                    {
                        // Spot holdings are resolved with getStockInfoSpotGold rather than the
                        // stock lookup. They are still matched to the row by currency.
                        StockInfo info = GlobalFunctions.getStockInfoSpotGold(
                            GlobalValues.ChiCangDetailDataListSpot[j].FCommodityNo);
                        if (info != null && GlobalValues.ZiJinDataListSpot[i].currencyNo == info.currencyNo)
                        {
                            preFuYing = preFuYing + GlobalFunctions.PaseDecimal(
                                GlobalFunctions.isNull(GlobalValues.ChiCangDetailDataListSpot[j].preFuYing) ?
                                "0" : GlobalValues.ChiCangDetailDataListSpot[j].preFuYing);
                            promiseMoney = promiseMoney + GlobalValues.ChiCangDetailDataListSpot[j].marketValue;
                        }
                    }
                    GlobalValues.ZiJinDataListSpot[i].preFuYing = GlobalFunctions.getFormatMoney(preFuYing.ToString(), GlobalValues.moneyDotLen);
                    GlobalValues.ZiJinDataListSpot[i].promiseMoney = GlobalFunctions.getFormatMoney(promiseMoney.ToString(), GlobalValues.moneyDotLen);

                    decimal dec1 = 0;
                    decimal dec2 = 0;
                    if (decimal.TryParse(GlobalValues.ZiJinDataListSpot[i].todayCanUse, out dec1) &&
                        decimal.TryParse(GlobalValues.ZiJinDataListSpot[i].freezenMoney, out dec2))
                    {
                        // Same rule as for domestic stock: the balance is market value plus
                        // available and frozen money, and is written only when both strings parse.
                        GlobalValues.ZiJinDataListSpot[i].userBalance = GlobalFunctions.getFormatMoney((promiseMoney + dec1 + dec2).ToString(), GlobalValues.moneyDotLen);
                    }


                    // A zero divisor gives an empty rate rather than a DivideByZeroException.
                    if (promiseMoney - preFuYing != 0)
                    {
                        decimal profitRate = preFuYing / (promiseMoney - preFuYing) * 100;
                        GlobalValues.ZiJinDataListSpot[i].profitRate = GlobalFunctions.getFormatMoney(profitRate.ToString(), 2) + "%";
                    }
                    else
                    {
                        GlobalValues.ZiJinDataListSpot[i].profitRate = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void doAutoForcePingCang()
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region  重新连接服务器,优先处理
        /// <summary>
        /// 重新连接服务器-优先级最高
        /// </summary>
        private void doReconnectServerRightNow()
        {
            try
            {
                // Handles at most one entry per call. The head of
                // needReconnectServerObjRightNowList is processed, and the unconditional break at
                // the end of the lock block leaves the while loop. Later entries wait for later
                // calls.
                if (GlobalValues.needReconnectServerObjRightNowList.Count > 0)
                {
                    while (GlobalValues.needReconnectServerObjRightNowList.Count > 0)
                    {
                        object serverConnectionObj = null;
                        // Locks are taken in a fixed order: the priority list, then the server
                        // object, then the normal reconnect list. Any other code that holds these
                        // locks together needs the same order to avoid deadlock.
                        lock (GlobalValues.needReconnectServerObjRightNowList)
                        {
                            serverConnectionObj = GlobalValues.needReconnectServerObjRightNowList[0];
                            // A null head ends this call without being removed.
                            if (serverConnectionObj == null)
                            {
                                break;
                            }
                            lock (serverConnectionObj)
                            {
                                if (serverConnectionObj is MarketServerObj)
                                {
                                    MarketServerObj serverObj = serverConnectionObj as MarketServerObj;
                                    // needReconnectFlag is cleared before connecting. A later
                                    // entry for the same object therefore finds the flag false and
                                    // makes no connect call.
                                    if (serverObj.needReconnectFlag)
                                    {
                                        serverObj.needReconnectFlag = false;
                                        // Market servers are routed by isStockMarketServer, then
                                        // isOptionMarketServer, to the stock or futures-option
                                        // connect routine. Anything else goes to the futures
                                        // routine. The stock and futures calls pass true as a
                                        // third argument.
                                        if (serverObj.isStockMarketServer)
                                        {
                                            ConnectMarketServerStock(serverObj.serverIp, serverObj.serverPort.ToString(),
                                                true);
                                        }
                                        else if (serverObj.isOptionMarketServer)
                                        {
                                            ConnectMarketServerFuturesOption(serverObj.serverIp,
                                                serverObj.serverPort.ToString());
                                        }
                                        else
                                        {
                                            ConnectMarketServerFutures(serverObj.serverIp, serverObj.serverPort.ToString(),
                                                true);
                                        }
                                    }
                                }
                                else if (serverConnectionObj is FrontServerObj)
                                {
                                    FrontServerObj serverObj = serverConnectionObj as FrontServerObj;
                                    if (serverObj.needReconnectFlag)
                                    {
                                        serverObj.needReconnectFlag = false;
                                        // Front servers reconnect through the form-level
                                        // ConnectFrontServer with the object's stored IP and port.
                                        ConnectFrontServer(serverObj.serverIp, serverObj.serverPort.ToString());
                                    }
                                }
                                else if (serverConnectionObj is HistoryServerObj)
                                {
                                    HistoryServerObj serverObj = serverConnectionObj as HistoryServerObj;
                                    if (serverObj.needReconnectFlag)
                                    {
                                        serverObj.needReconnectFlag = false;
                                    }
                                }
                                else if (serverConnectionObj is MsgServerObj)
                                {
                                    MsgServerObj serverObj = serverConnectionObj as MsgServerObj;
                                    if (serverObj.needReconnectFlag)
                                    {
                                        serverObj.needReconnectFlag = false;
                                    }
                                }
                                else if (serverConnectionObj is AllServerObj)
                                {
                                    AllServerObj serverObj = serverConnectionObj as AllServerObj;
                                    if (serverObj.needReconnectFlag)
                                    {
                                        serverObj.needReconnectFlag = false;
                                    }
                                }
                                else if (serverConnectionObj is StrategyServerObj)
                                {
                                    StrategyServerObj serverObj = serverConnectionObj as StrategyServerObj;
                                    if (serverObj.needReconnectFlag)
                                    {
                                        serverObj.needReconnectFlag = false;
                                        // Strategy servers reconnect through their own
                                        // ReconnectRightNow instead of a form-level connect call.
                                        serverObj.ReconnectRightNow();
                                    }
                                }
                                // Once handled here, the object is also removed from the normal
                                // reconnect queue, so doReconnectServer does not connect it a
                                // second time.
                                if (GlobalValues.needReconnectServerObjList.Contains(serverConnectionObj))
                                {
                                    lock (GlobalValues.needReconnectServerObjList)
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                // The head leaves the priority list whether or not its flag was
                                // set, so the next call moves on to the following entry.
                                GlobalValues.needReconnectServerObjRightNowList.Remove(serverConnectionObj);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region  重新连接服务器
        /// <summary>
        /// 重新连接服务器
        /// </summary>
        private void doReconnectServer()
        {
            try
            {
                // Walks needReconnectServerObjList from the front and makes at most one connection
                // attempt per call. isOK marks that Connect was called and ends the walk.
                if (GlobalValues.needReconnectServerObjList.Count > 0)
                {
                    int index = 0;
                    bool isOK = false;
                    while (GlobalValues.needReconnectServerObjList.Count > index)
                    {
                        object serverConnectionObj = null;
                        lock (GlobalValues.needReconnectServerObjList)
                        {
                            // index is advanced before any removal, so the current entry sits at
                            // index - 1.
                            serverConnectionObj = GlobalValues.needReconnectServerObjList[index++];
                            if (serverConnectionObj == null)
                            {
                                // A null entry is removed and the call ends.
                                GlobalValues.needReconnectServerObjList.RemoveAt(index - 1);
                                break;
                            }
                            lock (serverConnectionObj)
                            {
                                if (serverConnectionObj is MarketServerObj)
                                {
                                    MarketServerObj serverObj = serverConnectionObj as MarketServerObj;
                                    // An entry stays queued only while both reconnectFlag and
                                    // needReconnectFlag are set. If either is cleared, the object
                                    // is dropped from the queue without connecting.
                                    if (serverObj.reconnectFlag && serverObj.needReconnectFlag)
                                    {
                                        // Connect is called only when isEndReconnectStepTime
                                        // returns true and exitFlag is clear. Until then the entry
                                        // stays queued and is checked again on the next call.
                                        if (serverObj.isEndReconnectStepTime() && !serverObj.exitFlag)
                                        {
                                            isOK = true;
                                            // A forced garbage collection runs on this thread
                                            // before each connection attempt.
                                            GC.Collect();
                                            serverObj.Connect();
                                        }
                                    }
                                    else
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                else if (serverConnectionObj is FrontServerObj)
                                {
                                    // Front, history, message, all and strategy server objects
                                    // follow the same queue rules as market servers, each calling
                                    // its own Connect.
                                    FrontServerObj serverObj = serverConnectionObj as FrontServerObj;
                                    if (serverObj.reconnectFlag && serverObj.needReconnectFlag)
                                    {
                                        if (serverObj.isEndReconnectStepTime() && !serverObj.exitFlag)
                                        {
                                            isOK = true;
                                            GC.Collect();
                                            serverObj.Connect();
                                        }
                                    }
                                    else
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                else if (serverConnectionObj is HistoryServerObj)
                                {
                                    HistoryServerObj serverObj = serverConnectionObj as HistoryServerObj;
                                    if (serverObj.reconnectFlag && serverObj.needReconnectFlag)
                                    {
                                        if (serverObj.isEndReconnectStepTime() && !serverObj.exitFlag)
                                        {
                                            isOK = true;
                                            GC.Collect();
                                            serverObj.Connect();
                                        }
                                    }
                                    else
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                else if (serverConnectionObj is MsgServerObj)
                                {
                                    MsgServerObj serverObj = serverConnectionObj as MsgServerObj;
                                    if (serverObj.reconnectFlag && serverObj.needReconnectFlag)
                                    {
                                        if (serverObj.isEndReconnectStepTime() && !serverObj.exitFlag)
                                        {
                                            isOK = true;
                                            GC.Collect();
                                            serverObj.Connect();
                                        }
                                    }
                                    else
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                else if (serverConnectionObj is AllServerObj)
                                {
                                    AllServerObj serverObj = serverConnectionObj as AllServerObj;
                                    if (serverObj.reconnectFlag && serverObj.needReconnectFlag)
                                    {
                                        if (serverObj.isEndReconnectStepTime() && !serverObj.exitFlag)
                                        {
                                            isOK = true;
                                            GC.Collect();
                                            serverObj.Connect();
                                        }
                                    }
                                    else
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                else if (serverConnectionObj is StrategyServerObj)
                                {
                                    StrategyServerObj serverObj = serverConnectionObj as StrategyServerObj;
                                    if (serverObj.reconnectFlag && serverObj.needReconnectFlag)
                                    {
                                        if (serverObj.isEndReconnectStepTime() && !serverObj.exitFlag)
                                        {
                                            isOK = true;
                                            GC.Collect();
                                            serverObj.Connect();
                                        }
                                    }
                                    else
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    }
                                }
                                // The entry leaves the queue as soon as Connect has been called,
                                // and the break stops the walk, so only one server is connected
                                // per call.
                                if (isOK)
                                {
                                    GlobalValues.needReconnectServerObjList.Remove(serverConnectionObj);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region  主窗体的任务
        /// <summary>
        /// 定时刷新一些数据
        /// </summary>
        public void doMainWinTask()
        {
            try
            {
                // Runs until IsFreshFuYingFlag is cleared. Each pass ends with a one-second sleep,
                // so the work below runs about once a second.
                while (GlobalValues.IsFreshFuYingFlag)
                {
                    try
                    {
                        // While the main form is being moved, all work is skipped and the flag is
                        // checked again every second.
                        if (GlobalValues.isMovingMainForm)
                        {
                            Thread.Sleep(1000);
                            continue;
                        }
                        BusinessFunction.ReCaculateAllHoldINEPingCangCnt();

                        #region  更新主页面的计算持仓和账户数据
                        // doCalHoldData runs before doUpdateAccountData in every pass. The account
                        // methods above sum market value and floating profit read from the holding
                        // lists.
                        doCalHoldData();
                        doUpdateAccountData();
                        doAutoForcePingCang();
                        doCalMakerFilledFutureStock();
                        #endregion  end

                        #region  策略交易逻辑
                        // The three strategy-order checks run only when strategies run locally and
                        // the ini setting common_strategyset_duration_protection_flag equals "1".
                        if (GlobalValues.isStrategyOnLocalFlag && GlobalFunctions.getIniValueFromDic(
                            "common", "common_strategyset_duration_protection_flag",
                            GlobalValues.SelfParamSetConfig) == "1")
                        {
                            this.main.strategyTriggerLogic.doAutoCancelStrategyOrderZhuDong();
                            this.main.strategyTriggerLogic.doAutoRestartStrategyOrderZhuDong();
                            this.main.strategyTriggerLogic.doAutoCancelStrategyOrder();
                        }

                        // Delayed cancel-and-resend. The first pass that sees waitEndCancelFlag
                        // records the time. Once more than 5 seconds have passed, the pending
                        // order is processed and the wait state is reset.
                        if (GlobalValues.waitEndCancelFlag)
                        {
                            if (waitEndCancelTime == DateTime.MinValue)
                            {
                                waitEndCancelTime = DateTime.Now;
                            }
                            if (DateTime.Now.Subtract(waitEndCancelTime).TotalSeconds > 5)
                            {
                                GlobalValues.waitEndCancelFlag = false;
                                lock (GlobalValues.autoCancelList)
                                {
                                    GlobalValues.autoCancelList.Clear();
                                }
                                // The resend needs an empty autoCancelList and at least one
                                // waiting order. Only the first waiting order is sent, and the
                                // whole waiting list is cleared afterwards.
                                if (GlobalValues.autoCancelList.Count == 0 &&
                                    GlobalValues.waitEndCancelOrderList.Count > 0)
                                {
                                    // The waiting message's infoT is parsed into an OrderInfo,
                                    // adjusted, and written back into the same NetInfo before
                                    // sending.
                                    NetInfo netInfo = GlobalValues.waitEndCancelOrderList[0];
                                    OrderInfo cancelOrder = new OrderInfo();
                                    cancelOrder.MyReadString(netInfo.infoT);

                                    StockInfo orderStock = GlobalFunctions.getStockInfoFutures(cancelOrder.code);

                                    int curHoldLongNumber = 0;
                                    int curHoldShortNumber = 0;
                                    GlobalFunctions.calContractHoldNumberFutures(orderStock.jiaoyisuo, cancelOrder.code, out curHoldLongNumber, out curHoldShortNumber);
                                    // Long and short holdings are netted into one side. For
                                    // example, 5 long and 2 short become 3 long and 0 short; equal
                                    // counts give 0 on both sides.
                                    if (curHoldLongNumber > curHoldShortNumber)
                                    {
                                        curHoldLongNumber = curHoldLongNumber - curHoldShortNumber;
                                        curHoldShortNumber = 0;
                                    }
                                    else
                                    {
                                        curHoldShortNumber = curHoldShortNumber - curHoldLongNumber;
                                        curHoldLongNumber = 0;
                                    }
                                    int paidingShortNumber = 0;
                                    int paidingLongNumber = 0;
                                    // The out arguments come back short count first, then long
                                    // count, the reverse of the holding call above.
                                    GlobalFunctions.calContractPaiDuiNumberFutures(orderStock.jiaoyisuo,
                                        orderStock.code, out paidingShortNumber, out paidingLongNumber);
                                    int outCalNumber = 0;
                                    // A buySale of "1" against a net short, or any other value
                                    // against a net long, makes the order a close
                                    // (TRADE_KAIPING_PINGCANG). Its closable quantity is the net
                                    // holding minus the queued count on that side. With no
                                    // opposite holding, the order becomes an open
                                    // (TRADE_KAIPING_KAICANG).
                                    if (cancelOrder.buySale == "1")
                                    {
                                        if (curHoldShortNumber > 0)
                                        {
                                            cancelOrder.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                            outCalNumber = curHoldShortNumber - paidingShortNumber;
                                        }
                                        else
                                        {
                                            cancelOrder.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                                        }
                                    }
                                    else
                                    {
                                        if (curHoldLongNumber > 0)
                                        {
                                            cancelOrder.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                            outCalNumber = curHoldLongNumber - paidingLongNumber;
                                        }
                                        else
                                        {
                                            cancelOrder.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                                        }
                                    }
                                    // The quantity is only lowered, never raised. For example, a
                                    // net short of 4 with 1 queued gives 3, so an order for 5
                                    // becomes 3 and an order for 2 stays 2. When outCalNumber is
                                    // zero or less, the quantity is left unchanged.
                                    if (outCalNumber > 0)
                                    {
                                        if (GlobalFunctions.PaseInt(cancelOrder.orderNumber) > outCalNumber)
                                        {
                                            cancelOrder.orderNumber = outCalNumber.ToString();
                                        }
                                    }

                                    netInfo.infoT = cancelOrder.MyToString();
                                    bool sellOptionOk = true;
                                    // With buySale "2" and canSellOptionFlag false, products whose
                                    // productType matches either option value must pass
                                    // checkSellOption before the order is sent.
                                    if (cancelOrder.buySale == "2" &&
                                            GlobalValues.canSellOptionFlag == false)
                                    {
                                        if (orderStock.productType.Equals("O") ||
                                            orderStock.productType.Equals("期权"))
                                        {
                                            // Control.Invoke waits for the delegate to finish, so
                                            // sellOptionOk is already updated when it is tested
                                            // below. The return only leaves the lambda.
                                            this.main.Invoke(new Action(() =>
                                            {
                                                if (GlobalFunctions.checkSellOption(orderStock, cancelOrder.orderNumber) ==
                                                        false)
                                                {
                                                    lock (GlobalValues.waitEndCancelOrderList)
                                                    {
                                                        GlobalValues.waitEndCancelOrderList.Clear();
                                                    }
                                                    GlobalValues.waitEndCancelFlag = false;
                                                    GlobalFunctions.logOperation("自动撤单复位！");
                                                    sellOptionOk = false;
                                                    return;
                                                }
                                            }));
                                        }
                                    }

                                    InfoData orderInfoData = new InfoData();
                                    orderInfoData.Info = netInfo;
                                    orderInfoData.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                                    if (sellOptionOk)
                                    {
                                        this.main.Invoke(new Action(() =>
                                        {
                                            // The order is dispatched on the UI thread through
                                            // Info_InfoHandler as a TradeFutures_Send_OrderInfo
                                            // event, with a new FormTradeFuturesOld instance as
                                            // the sender.
                                            this.main.Info_InfoHandler(new FormTradeFuturesOld(), new InfoEvent(orderInfoData));
                                        }));
                                    }

                                    // The waiting list and flag are reset after every attempt,
                                    // sent or not, so at most one order is resent per wait.
                                    lock (GlobalValues.waitEndCancelOrderList)
                                    {
                                        GlobalValues.waitEndCancelOrderList.Clear();
                                    }
                                    GlobalValues.waitEndCancelFlag = false;
                                }
                                GlobalFunctions.logOperation("自动撤单10秒自动复位！");
                                // Resetting the time to MinValue lets the next wait record a fresh
                                // start time.
                                waitEndCancelTime = DateTime.MinValue;
                            }
                        }

                        if (GlobalValues.StrategyInfo != null && FormStrategy.StrategyForm != null)
                        {
                            // Each strategy leg's tradable state is pushed to the strategy form,
                            // using the outer or inner futures time check chosen by MarketType.
                            // Legs of other market types, or without StockInfo, are skipped.
                            foreach (BaseLib.StrategyDetailDef leg in GlobalValues.StrategyInfo.selfList)
                            {
                                StockInfo legStock = GlobalFunctions.getStockInfoByStrategyDetailInfo(leg);
                                if (legStock != null)
                                {
                                    if (legStock.MarketType == GlobalConstants.MarketType_FuturesOut)
                                    {
                                        //外盘先返回是否在交易时间;
                                        FormStrategy.StrategyForm.TradeTimeCheck(leg,
                                            this.main.strategyTriggerLogic.checkFuturesTradeTime(legStock));
                                    }
                                    else if (legStock.MarketType == GlobalConstants.MarketType_FuturesInner)
                                    {
                                        //内盘先返回是否在交易时间;
                                        FormStrategy.StrategyForm.TradeTimeCheck(leg,
                                            this.main.strategyTriggerLogic.checkInnerTradeTimeForStrategy(legStock));
                                    }
                                }
                            }
                        }

                        if (this.main.strategyTriggerLogic.isOnDoingStrategyOrderDataCheck)
                        {
                            // A strategy order data check that has run for more than 30 seconds is
                            // reset, and the user is told with a message box.
                            if (DateTime.Now.Subtract(this.main.strategyTriggerLogic.checkBeginDateTime).TotalSeconds >
                                30)
                            {
                                this.main.strategyTriggerLogic.resetStrategyOrderDataCheckData();
                                GlobalFunctions.logOperation("策略数据校对30秒自动复位！");

                                // The message box is shown from a separate task through Invoke, so
                                // this loop keeps running instead of waiting for the box to close.
                                Task task1 = new Task(new Action(() =>
                                {
                                    this.main.Invoke(new Action(() =>
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100562"),
                                            GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                                    }));
                                }));
                                task1.Start();
                            }
                        }
                        #endregion  end

                        #region 定时检查内盘前置是不是要转换
                        //检查行情时间和当前前置环境;
                        if (this.main.frontServerConnectionObj_CITT != null && this.main.frontServerConnectionObj_CITT.connection_status == GlobalConstants.TRADE_NETSTATUS_OK)
                        {
                            //如果两个都满足就切换内盘;
                            if (GlobalValues.isFuturesInnerNoticeFlag && GlobalFunctions.isTradeServerClosedFuturesInner(false))
                            {
                                // The inner futures front is put through do_connect_fail while it
                                // still reports a connected status. This happens only when
                                // isFuturesInnerNoticeFlag is set and
                                // isTradeServerClosedFuturesInner(false) returns true.
                                this.main.frontServerConnectionObj_CITT.do_connect_fail();
                            }
                        }
                        #endregion

                        #region 持仓
                        // The holding grid's data source and the fund display are refreshed on
                        // every pass, after the recalculations above.
                        BaseLib.UITools.ZDHoldInfoControl.RstDataSource();
                        #endregion

                        ZDFunDisplayOneControl.Instance.RefreshControlData();

                        // LockSystemHandle is the last step of each pass.
                        LockSystemHandle();
                    }
                    catch (Exception ex)
                    {
                        // An exception inside one pass is logged, and the loop continues after the
                        // usual sleep. Only an error outside a pass reaches the outer catch and
                        // ends the loop.
                        GlobalFunctions.logException(ex);
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
