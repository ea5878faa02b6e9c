/*
 * Applies order-status and hold-status messages from the front server to the locally kept order
 * records and hold totals, and fills hold display rows for the spot market. Each market-specific
 * handler parses NetInfo.infoT into an OrderStatusInfo and finds the matching WeiTuoInfo by an
 * exchange-plus-order-number key. It then passes the order to updateWeituoInfoByOrderStatusInfo
 * together with a StockInfo and a price precision. That shared method merges fill count, average
 * price, fee and status into the order, routes it to the GuaDan updater for its market, raises the
 * order-changed event and may play a cancel sound. Messages whose order is not found locally are
 * put back on receiveDataQueue, while doReceivedResponseInfoLastHoldStatus updates hold totals per
 * exchange kind, refreshes market-maker hold snapshots and redraws hold views on the UI thread.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using ValneNia;
using FenneLio;
using VelnoVik;
using System;
using System.Linq;
using ValneNia.Trigger;
using BaseLib.Properties;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
		/// <summary>
		/// Copies one hold record into its display bean and turns numbers into strings. Money
		/// fields use GlobalValues.moneyDotLen decimals, while the hold price uses the instrument's
		/// own precision plus two.
		/// </summary>
		public void updateHoldDisplayInfoByHoldResponseInfoSpot(BaseLib.Bean.HoldInfoDispStockHK holdDisp, CommonClassLib.HoldResponseInfoStock responseInfo)
		{
			try
			{
				holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
				holdDisp.FClientNo = responseInfo.FClientNo;
				BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoSpotGold(responseInfo.FCommodityNo);
				// Stays 0 when the spot instrument is unknown, so the hold price then falls back
				// to 2 decimals and FCommodityName is left untouched.
				int decimalDotLen = 0;
				if (stockInfo != null)
				{
					holdDisp.FCommodityName = stockInfo.name;
					// Precision is taken from the instrument's oldTradePrice, parsed to decimal;
					// if getDotLen gives 3, FHoldPrice below is formatted with 5 decimals.
					decimalDotLen = stockInfo.getDotLen(BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
				}
				holdDisp.FCommodityNo = responseInfo.FCommodityNo;
				// FDirect and Direction are both derived from the same raw direction code, through
				// two different mapping functions.
				holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
				holdDisp.Direction = BaseLib.GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
				holdDisp.FExchangeNo = responseInfo.FExchangeNo;
				holdDisp.FFlatProfit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), BaseLib.GlobalValues.moneyDotLen);
				holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
				holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
				holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
				holdDisp.FHoldPrice = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), decimalDotLen + 2);
				holdDisp.FHoldVol = responseInfo.FHoldVol.ToString();
				holdDisp.FOpenDate = BaseLib.GlobalFunctions.nvl(responseInfo.FOpenDate);
				// Only a value with exactly one space is reduced to its first part with slashes
				// turned into dashes, so "a/b/c d" becomes "a-b-c". Values with no space or with
				// several spaces are kept as they are.
				string[] strSplit = holdDisp.FOpenDate.Split(' ');
				if (strSplit.Length == 2)
				{
					holdDisp.FOpenDate = strSplit[0].Replace("/", "-");
				}
				holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
				holdDisp.FTotalBuyMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), BaseLib.GlobalValues.moneyDotLen);
				holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
				holdDisp.FTotalSellMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), BaseLib.GlobalValues.moneyDotLen);
				holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
			}
			catch (Exception ex)
			{
				// Failures are only logged, so the caller gets no signal, and the bean keeps
				// whatever fields were assigned before the exception.
				BaseLib.GlobalFunctions.logException(ex);
			}
		}
        /// <summary>
        /// HK stock handler: the lookup key uses the message's own exchangeNo, and the instrument
        /// is resolved through getStockInfoStockHK.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockHK(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                // MyReadString fills the status object from the raw infoT text; a parse failure
                // lands in the catch below, and the message is then only logged, not requeued.
                responseInfo.MyReadString(obj.infoT);

                // getWeituoInfoByOrderNo is searched with exchange number,
                // ExchangeAndContract_SplitChar and order number joined; a null result sends the
                // message to the else branch.
                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK(weituo.code);
                    // Average fill prices are shown with two more decimals than the instrument's
                    // money precision, so 2 becomes 4.
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock) + 2;
                    // Order fields are updated first, so the market-maker copy below reads the new
                    // fill volume, average price and fee.
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                    // Only orders that carry a strategyId and whose localNo begins with
                    // MARKETMAKER_ORDER_LOCALNO_START are mirrored into the market-maker fill
                    // lists.
                    if (!BaseLib.GlobalFunctions.isNull(weituo.strategyId) &&
                        weituo.localNo.StartsWith(BaseLib.GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {
                        // strategyId must split on '~' into exactly two parts, and the second part
                        // must give a non-null result from GetMaker; otherwise nothing is
                        // mirrored.
                        string[] sArr = weituo.strategyId.Split('~');
                        if (sArr.Length == 2 && ValneNia.CommonFunction.GetMaker(sArr[1]) != null)
                        {
                            // The filled list is searched first, and the waiting list is tried
                            // only when no filled entry has this stockLocalNo. An order present in
                            // both lists therefore updates just the filled one.
                            var data = BaseLib.GlobalValues.listFilledFutureStock.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);
                            if (data != null)
                            {
                                data.stockOrderNo = weituo.orderNo;
                                data.stockSystemNo = weituo.systemNo;
                                data.stockFilledFee = weituo.shouxufei;
                                data.stockFilledPriceAvg = weituo.okAdvPrice;
                                data.stockFilledVol = weituo.okNumber;
                            }
                            else
                            {
                                // The same five fields are written into the waiting-list entry; if
                                // neither list holds the localNo, the update is skipped without a
                                // log line.
                                data = BaseLib.GlobalValues.listWaitFilledFuture.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);
                                if (data != null)
                                {
                                    data.stockOrderNo = weituo.orderNo;
                                    data.stockSystemNo = weituo.systemNo;
                                    data.stockFilledFee = weituo.shouxufei;
                                    data.stockFilledPriceAvg = weituo.okAdvPrice;
                                    data.stockFilledVol = weituo.okNumber;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unknown orders are requeued onto receiveDataQueue rather than discarded, and
                    // are logged with exchange, order number and status.
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    BaseLib.GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// AM stock handler, matching the HK one except for the lookup key. The key takes its
        /// exchange from the envelope's exchangeCode instead of the parsed exchangeNo, while the
        /// log line still prints the parsed exchangeNo.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockAM(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(obj.exchangeCode + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK(weituo.code);
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock) + 2;
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                    // The same market-maker mirroring as in the HK handler follows, reading the
                    // freshly updated order fields.
                    if (!BaseLib.GlobalFunctions.isNull(weituo.strategyId) &&
                        weituo.localNo.StartsWith(BaseLib.GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {
                        string[] sArr = weituo.strategyId.Split('~');
                        if (sArr.Length == 2 && ValneNia.CommonFunction.GetMaker(sArr[1]) != null)
                        {
                            var data = BaseLib.GlobalValues.listFilledFutureStock.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);
                            if (data != null)
                            {
                                data.stockOrderNo = weituo.orderNo;
                                data.stockSystemNo = weituo.systemNo;
                                data.stockFilledFee = weituo.shouxufei;
                                data.stockFilledPriceAvg = weituo.okAdvPrice;
                                data.stockFilledVol = weituo.okNumber;
                            }
                            else
                            {
                                data = BaseLib.GlobalValues.listWaitFilledFuture.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);
                                if (data != null)
                                {
                                    data.stockOrderNo = weituo.orderNo;
                                    data.stockSystemNo = weituo.systemNo;
                                    data.stockFilledFee = weituo.shouxufei;
                                    data.stockFilledPriceAvg = weituo.okAdvPrice;
                                    data.stockFilledVol = weituo.okNumber;
                                }
                            }
                        }
                    }
                }
                else
                {
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    BaseLib.GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// CN stock handler with the same lookup and update as the HK handler, still resolving the
        /// instrument through getStockInfoStockHK, but with no market-maker mirroring.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockCN(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK(weituo.code);
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock) + 2;
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                }
                else
                {
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    BaseLib.GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// KRX stock handler, identical in flow to the CN handler, including the
        /// getStockInfoStockHK lookup.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockKRX(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK(weituo.code);
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock) + 2;
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                }
                else
                {
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    BaseLib.GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// SGXQ stock handler, identical in flow to the CN handler.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockSGXQ(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK(weituo.code);
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock) + 2;
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                }
                else
                {
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    BaseLib.GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Spot handler; it differs from the stock handlers in the lookup key and in resolving the
        /// instrument through getStockInfoSpotGold.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusSpot(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                // Only the text before the first '_' of exchangeNo is used, so "X_Y" looks up "X"
                // plus the split char and order number. The log line below still prints the full
                // exchangeNo.
                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo.Split('_')[0] + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoSpotGold(weituo.code);
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock) + 2;
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                }
                else
                {
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    BaseLib.GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据订单状态数据更新本地委托
        /// </summary>
        /// <param name="responseInfo"></param>
        private void updateWeituoInfoByOrderStatusInfo(OrderStatusInfo responseInfo, BaseLib.StockInfo stock, WeiTuoInfo weituo, int dotLen)
        {
            try
            {
                // Rejects updates that report fewer fills than already recorded: okNumber "6" with
                // filledNumber 4 returns with the order untouched. okNumber is kept as a string
                // and parsed with PaseInt for each comparison.
                if (BaseLib.GlobalFunctions.PaseInt(weituo.okNumber) > responseInfo.filledNumber)
                {
                    return;
                }
                // A status of -1 skips the ordering check below.
                if (responseInfo.status != -1)
                {
                    // Otherwise the update is dropped when the order has statusOrder -1 or a
                    // higher status than the incoming one. Equal values pass, so stored 5 with
                    // incoming 5 is applied but incoming 3 is not.
                    if (weituo.statusOrder == -1 || weituo.statusOrder > responseInfo.status)
                    {
                        return;
                    }
                }
                #region
                // statusOrder is written before any other field, so an exception later in this
                // method still leaves the new status order in place.
                weituo.statusOrder = responseInfo.status;
                // Equal fill counts change no fill fields; only the status may move.
                if (BaseLib.GlobalFunctions.PaseInt(weituo.okNumber) == responseInfo.filledNumber)
                {
                    if (responseInfo.filledNumber == 0)
                    {
                        // With nothing filled, a cancel flag marks the order YICHEDAN unless
                        // stock.productType is "S", which keeps its current status. stock is
                        // dereferenced here and at the market dispatch below, so callers must pass
                        // a resolved StockInfo.
                        if (stock.productType != "S" && responseInfo.isCanceled == "1")
                        {
                            weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN;
                        }
                    }
                    else
                    {
                        // tradeNumber and okNumber are compared as strings, so both must use the
                        // same text form to count as fully filled.
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else
                        {
                            // A partial fill with a cancel flag becomes YICHEYUDAN; without the
                            // flag the status is left unchanged.
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                    }
                }
                else
                {
                    // New fills set the display price formatted with dotLen decimals, while
                    // ActOkAdvPrice keeps the unformatted value.
                    weituo.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.filledAdvPrice.ToString(), dotLen);
                    weituo.ActOkAdvPrice = responseInfo.filledAdvPrice.ToString();
                    weituo.okNumber = responseInfo.filledNumber.ToString();
                    // A fill above the order quantity is logged and okNumber is clamped to
                    // tradeNumber. With tradeNumber "10" and filledNumber 12, "10" is stored,
                    // which then takes the WANQUAN paths below.
                    if (responseInfo.filledNumber > BaseLib.GlobalFunctions.PaseInt(weituo.tradeNumber))
                    {
                        BaseLib.GlobalFunctions.logReceived("收到的订单状态数据中成交量比委托量还大！OrderStatusInfo=" + responseInfo.MyToString());
                        weituo.okNumber = weituo.tradeNumber;
                    }
                    // The fee uses the global money precision, not dotLen.
                    weituo.shouxufei = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.filledTotalFee.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    // Transitions depend on the status held before this message: YICHEYUDAN moves
                    // to WANQUAN only once fully filled, and otherwise stays.
                    if (weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                    }
                    else if (weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN)
                    {
                        // A YICHEDAN order that now reports fills becomes WANQUAN when complete,
                        // or YICHEYUDAN while partial.
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else
                        {
                            if (responseInfo.filledNumber > 0)
                            {
                                weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                    }
                    else
                    {
                        // For any other current status, a cancel flag gives WANQUAN or YICHEYUDAN
                        // depending on completeness.
                        if (responseInfo.isCanceled == "1")
                        {
                            if (weituo.tradeNumber == weituo.okNumber)
                            {
                                weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                        else
                        {
                            // Without a cancel flag, tradeNumber "10" with okNumber "6" becomes
                            // BUFEN, and okNumber "10" becomes WANQUAN.
                            if (weituo.tradeNumber == weituo.okNumber)
                            {
                                weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                        }
                    }
                }
                #endregion
                #region
                // The first matching branch picks the GuaDan updater, so the order of checks
                // matters. MarketType values for AM, HK and CN stocks are tested before the
                // TradeType checks, and All_StockHK_ProductTypeList is the last fallback. An
                // instrument matching none of them gets no GuaDan update but still raises the
                // event below.
                if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
                {
                    updateGuaDanDataByWeituoInfoStockAM(weituo, "insert");
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                {
                    updateGuaDanDataByWeituoInfoStockHK(weituo, "insert");
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockCN)
                {
                    updateGuaDanDataByWeituoInfoStockCN(weituo, "insert");
                }
                else if (stock.TradeType == BaseLib.TradeType.FuturesCNOut)
                {
                    updateGuaDanDataINEByWeituoInfo(weituo);
                }
                else if (stock.TradeType == BaseLib.TradeType.Futures)
                {
                    updateGuaDanDataByWeituoInfo(weituo, "insert");
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                {
                    updateGuaDanDataInnerByWeituoInfo(weituo, "insert");
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_Spot)
                {
                    updateGuaDanDataByWeituoInfoSpotGold(weituo);
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_KRX)
                {
                    updateGuaDanDataByWeituoInfoStockKRX(weituo, "insert");
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_SGQ)
                {
                    updateGuaDanDataByWeituoInfoStockSGXQ(weituo, "insert");
                }
                else if (BaseLib.GlobalConstants.All_StockHK_ProductTypeList.Contains(stock.TradeType))
                {
                    updateGuaDanDataByWeituoInfoStock(weituo, "insert");
                }
                #endregion

                // Subscribers receive the same WeiTuoInfo instance that was just changed, after
                // its GuaDan update.
                BaseLib.GlobalEvents.OrderEvent<BaseLib.Bean.WeiTuoInfo>.OnOrderChanged?.Invoke(this, new BaseLib.OrderChangedEventArgs<BaseLib.Bean.WeiTuoInfo>
                {
                    Order = weituo
                });
                #region
                // The cancel sound plays only when the message carries the cancel flag and the
                // resulting status is YICHEDAN or YICHEYUDAN, so a cancel that ends as WANQUAN
                // stays silent.
                if (responseInfo.isCanceled == "1")
                {
                    if (weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        // The setting is read from SelfParamSetConfig on each such message, and
                        // only the value "1" enables the sound.
                        string openFlagCanceled = BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", BaseLib.GlobalValues.SelfParamSetConfig);
                        if (openFlagCanceled == "1")
                        {
                            // Playback is marshalled to the UI thread through main.Invoke.
                            main.Invoke(new Action(() => {
                                BaseLib.GlobalFunctions.playVoice(BaseLib.GlobalValues.canceledSoundPlayer, BaseLib.GlobalValues.canceledSoundFile);
                            }));
                        }                              
                    }                    
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are only logged: fields already written stay changed, and later steps
                // such as the event are skipped.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies a hold-status message to hold totals. It returns true only when the whole path,
        /// including the UI refresh, finished without an exception.
        /// </summary>
        public bool doReceivedResponseInfoLastHoldStatus(NetInfo obj)
        {
            bool ret = false;
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                // contract and stock are looked up by contractNo and exchangeNo. contract is
                // dereferenced right below, so a missing contract ends in the catch and a false
                // return.
                CommonClassLib.UseContract contract = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                // Precision is the contract's money precision plus two, so 3 becomes 5.
                int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(contract) + 2;
                // Exchanges classed as inner futures use their own total updater and skip the
                // market-maker step below.
                if (BaseLib.GlobalFunctions.isInnerFuturesContract(contract.FExchangeNo))
                {
                    updateChicangTotalByOrderStatusInfoInner(responseInfo, contract, dotLen);
                }
                else
                {
                    // For other exchanges, LME is checked first, then FuturesCNOut exchanges; all
                    // others use the default updater.
                    if (responseInfo.exchangeNo != BaseLib.GlobalConstants.Exchange_LME)
                    {
                        if (BaseLib.ExchangeCode.IsFuturesCNOut(responseInfo.exchangeNo))
                        {
                            updateChicangTotalByOrderStatusInfoIne(responseInfo, contract, dotLen);
                        }
                        else
                        {
                            updateChicangTotalByOrderStatusInfo(responseInfo, contract, dotLen);
                        }
                    }
                    else
                    {
                        updateChicangTotalByOrderStatusInfo_LME(responseInfo, contract, dotLen);
                    }
                    
                    #region 做市商
                    // This runs after the hold totals have been updated, so the hold volumes read
                    // below come after this message's change.
                    WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                    if (weituo != null) 
                    {
                        // Only orders whose localNo lacks the market-maker prefix, that carry
                        // fills, trigger a refresh, and only while FormMakerMain.Instance exists.
                        if (!weituo.localNo.StartsWith(BaseLib.GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) 
                            && (responseInfo.filledNumber > 0) && ValneNia.FormMakerMain.Instance != null)
                        {
                            for (int i = 0; i < ValneNia.FormMakerMain.Instance.trigger.needTriggerList.Count; i++)
                            {
                                BaseLib.Bean.MakerSet parambean = ValneNia.FormMakerMain.Instance.trigger.needTriggerList[i];
                                // A trigger entry matches when its marketFuture code and jiaoyisuo
                                // equal the order's code and jiaoyisuo_code; every matching entry
                                // is refreshed.
                                if (parambean.marketFuture.code == weituo.code && parambean.marketFuture.jiaoyisuo == weituo.jiaoyisuo_code)
                                {
                                    // Both buy and sell hold volumes are re-read into the old-hold
                                    // fields of the entry.
                                    parambean.oldHoldVolBuyFuture = BaseLib.GlobalFunctions.getHoldVolFuture(parambean.marketFuture, BaseLib.GlobalConstants.TRADE_BUYSALE_BUY);
                                    parambean.oldHoldVolSaleFuture = BaseLib.GlobalFunctions.getHoldVolFuture(parambean.marketFuture, BaseLib.GlobalConstants.TRADE_BUYSALE_SALE);
                                }
                            }
                        }
                    }
                    #endregion
                }
                #region 持仓界面委托界面刷新
                // All view refreshes run inside one main.Invoke call placed after both branches,
                // so inner and non-inner messages redraw alike.
                main.Invoke(new Action(() =>
                {
                    if (FormStrategy.StrategyForm != null)
                    {
                        StrategyHandle.LoadHoldDataList();
                    }                   
                    // The hold-record event is raised with FuturesForeign whichever exchange
                    // branch ran above.
                    GlobalEvents.OnUpdateHoldRecord?.Invoke(this, BaseLib.TradeType.FuturesForeign);
                    // ZDHoldEvents receives the looked-up stock wrapped in ZDOperationEventArgs
                    // with UserType Client.
                    ZDHoldEvents.OnUpdateHoldRecord?.Invoke(this, new ZDOperationEventArgs<BaseLib.StockInfo>(stock) { UserType = ZDUserType.Client });
                    // Only FormPicMinute windows in NeedMarketFormList get their hold and order
                    // lines redrawn for this stock.
                    foreach (BaseLib.FormInterface fi in BaseLib.GlobalValues.NeedMarketFormList.Values)
                    {
                        if (fi is FormPicMinute)
                        {
                            (fi as FormPicMinute).DrawHoldLine(stock);
                            (fi as FormPicMinute).DrawWeiTuoLine(stock);
                        }
                    }
                }));
                #endregion
                // Reached only when no step above threw.
                ret = true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            return ret;
        }
    }
}
