/*
 * Handles trade data (orders, fills, holdings) that arrives before the contract it names is known,
 * and turns futures fills into display rows. When no contract is found, the addXxxNoContract
 * methods park the record in a per-contract ContractTradeDataInfo inside the market's
 * TradeDataInfo.dicContractTradeData and ask the server for that contract once through
 * requestContractData. When a stock contract later becomes available, updateTradeDataStock removes
 * that entry and replays its parked orders, fills and holdings into the per-market handlers,
 * taking each list's lock. The parked lists and the dictionary are shared across threads, so
 * writers and the replay lock the same list objects. addFilledData and addFilledDataINE build a
 * ChengJiaoDetailInfo from a futures fill, merge it with the matching order, and insert it into
 * the global fill lists on the UI thread.
 */
namespace IxviVel {
    using BaseLib;
    using BaseLib.Bean;
    using CommonClassLib;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using TradeType = BaseLib.TradeType;
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Replays every record buffered for useContract while its contract was unknown. The entry
        /// is looked up by exchange, then by commodity number, and removed from the dictionary
        /// before replay. Orders, fills and holdings are then handled in that order. Each list is
        /// walked under its own lock and cleared afterwards. Each record goes to the HK, AM, KRX or
        /// SGQ handler when its exchange matches, or else to the generic stock handler when the
        /// exchange's TradeType falls in StockAndFutures. Records whose contract or stock info
        /// cannot be resolved are skipped silently and then cleared with the rest.
        /// </summary>
        public void updateTradeDataStock(ContractStockHK useContract)
        {
            try
            {
                // A missing exchange or commodity key only logs and returns, so calling this for a
                // contract with nothing buffered does no harm.
                TradeDataInfo info = TradeDataManager.Instance[useContract.FExchangeNo];
                if (info == null)
                {
                    GlobalFunctions.LogException("updateTradeDataStock 交易数据未找到 FExchangeNo=" + useContract.FExchangeNo);
                }
                else if (!info.dicContractTradeData.ContainsKey(useContract.FCommodityNo))
                {
                    GlobalFunctions.LogException("updateTradeDataStock key未找到 FCommodityNo=" + useContract.FCommodityNo);
                }
                else
                {
                    ContractTradeDataInfo cti = null;
                    // The entry is removed before its lists are locked.
                    // addOrderDataNoContractStock re-checks, under the list lock, that its entry
                    // is still in the dictionary, so orders arriving after the removal go into a
                    // fresh entry instead of this detached one.
                    info.dicContractTradeData.TryRemove(useContract.FCommodityNo, out cti);
                    if (cti == null)
                    {
                        GlobalFunctions.LogException("updateTradeDataStock ContractTradeDataInfo未找到 FCommodityNo=" + useContract.FCommodityNo);
                    }
                    else
                    {
                        List<OrderResponseInfo> listOrder;
                        bool lockTaken;
                        // Count is read before the lock, so an empty list is skipped without
                        // locking.
                        if (cti.listOrder.Count > 0)
                        {
                            listOrder = cti.listOrder;
                            lockTaken = false;
                            try
                            {
                                // Monitor.Enter with lockTaken is the expanded form of lock, so
                                // Exit in finally runs only if the lock was actually acquired. The
                                // add methods lock this same list object when appending.
                                Monitor.Enter(listOrder, ref lockTaken);
                                for (int i = 0; i < cti.listOrder.Count; i++)
                                {
                                    OrderResponseInfo tmpOrderTmpInfo = cti.listOrder[i];
                                    StockInfo tmpStockInfo = GlobalFunctions.getStockInfoStockHK(tmpOrderTmpInfo.code);
                                    if (tmpStockInfo != null)
                                    {
                                        TradeType tradeTypeStock = TradeConfigDataManager.StockInstance[tmpStockInfo.jiaoyisuo].TradeType;
                                        // Orders are matched to existing WeiTuoInfo rows by a key
                                        // built from the exchange, the split character and the
                                        // system number, e.g. exchange "HKEX" and systemNo "123"
                                        // joined by that character. A match is updated in place;
                                        // no match adds a new order row.
                                        WeiTuoInfo orderOldInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpStockInfo.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + tmpOrderTmpInfo.systemNo);
                                        // The market checks are tried in a fixed order, and the
                                        // first match wins. The StockAndFutures branch is reached
                                        // only when none of the four specific markets matches.
                                        if (GlobalFunctions.isStockHKContract(tmpStockInfo.jiaoyisuo))
                                        {
                                            if (orderOldInfo != null)
                                            {
                                                this.main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockHK(orderOldInfo, tmpOrderTmpInfo);
                                            }
                                            else
                                            {
                                                this.main.frontserverLogic.addOrderDataStockHK(tmpOrderTmpInfo);
                                            }
                                        }
                                        else if (GlobalFunctions.isStockAMContract(tmpStockInfo.jiaoyisuo))
                                        {
                                            if (orderOldInfo != null)
                                            {
                                                this.main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockAM(orderOldInfo, tmpOrderTmpInfo);
                                            }
                                            else
                                            {
                                                this.main.frontserverLogic.addOrderDataStockAM(tmpOrderTmpInfo);
                                            }
                                        }
                                        else if (GlobalFunctions.isStockKRXContract(tmpStockInfo.jiaoyisuo))
                                        {
                                            if (orderOldInfo != null)
                                            {
                                                this.main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockKRX(orderOldInfo, tmpOrderTmpInfo);
                                            }
                                            else
                                            {
                                                this.main.frontserverLogic.addOrderDataStockKRX(tmpOrderTmpInfo);
                                            }
                                        }
                                        else if (GlobalFunctions.isStockSGQContract(tmpStockInfo.jiaoyisuo))
                                        {
                                            if (orderOldInfo != null)
                                            {
                                                this.main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockSGXQ(orderOldInfo, tmpOrderTmpInfo);
                                            }
                                            else
                                            {
                                                this.main.frontserverLogic.addOrderDataStockSGXQ(tmpOrderTmpInfo);
                                            }
                                        }
                                        else if (TradeType.StockAndFutures.Contains(tradeTypeStock))
                                        {
                                            if (orderOldInfo != null)
                                            {
                                                this.main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStock(orderOldInfo, tmpOrderTmpInfo);
                                            }
                                            else
                                            {
                                                this.main.frontserverLogic.addOrderDataStock(tmpOrderTmpInfo);
                                            }
                                        }
                                    }
                                }
                                // The list is cleared while still locked, so no record is replayed
                                // twice. Records that failed to resolve above are dropped here as
                                // well.
                                cti.listOrder.Clear();
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(listOrder);
                                }
                            }
                        }
                        if (cti.listFill.Count > 0)
                        {
                            List<FilledResponseInfo> listFill = cti.listFill;
                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(listFill, ref lockTaken);
                                for (int i = 0; i < cti.listFill.Count; i++)
                                {
                                    FilledResponseInfo tmpFillTmpInfo = cti.listFill[i];
                                    // Fills carry only a code, so the contract is looked up in the
                                    // HK, AM, KRX and SGXQ tables in turn. Only if all of those
                                    // miss is the generic lookup by exchange and code tried.
                                    // Dispatch then uses the resolved contract's FExchangeNo, not
                                    // the fill's own exchangeCode.
                                    ContractStockHK heyueTmpInfo = GlobalFunctions.getContractInfoStockHK(tmpFillTmpInfo.code);
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.getContractInfoStockAM(tmpFillTmpInfo.code);
                                    }
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.getContractInfoStockKRX(tmpFillTmpInfo.code);
                                    }
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.getContractInfoStockSGXQ(tmpFillTmpInfo.code);
                                    }
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.GetContractInfo(tmpFillTmpInfo.exchangeCode, tmpFillTmpInfo.code);
                                    }
                                    if (heyueTmpInfo != null)
                                    {
                                        // StockInstance is indexed by exchange without a null
                                        // check. If that lookup throws, the outer catch logs it,
                                        // and the fill and holding lists are left unprocessed on
                                        // the detached entry.
                                        TradeType tradeTypeStock = TradeConfigDataManager.StockInstance[heyueTmpInfo.FExchangeNo].TradeType;
                                        if (GlobalFunctions.isStockHKContract(heyueTmpInfo.FExchangeNo))
                                        {
                                            this.main.frontserverLogic.addFilledDataStockHK(tmpFillTmpInfo);
                                        }
                                        else if (GlobalFunctions.isStockAMContract(heyueTmpInfo.FExchangeNo))
                                        {
                                            this.main.frontserverLogic.addFilledDataStockAM(tmpFillTmpInfo);
                                        }
                                        else if (GlobalFunctions.isStockKRXContract(heyueTmpInfo.FExchangeNo))
                                        {
                                            this.main.frontserverLogic.addFilledDataStockKRX(tmpFillTmpInfo);
                                        }
                                        else if (GlobalFunctions.isStockSGQContract(heyueTmpInfo.FExchangeNo))
                                        {
                                            this.main.frontserverLogic.addFilledDataStockSGXQ(tmpFillTmpInfo);
                                        }
                                        else if (TradeType.StockAndFutures.Contains(tradeTypeStock))
                                        {
                                            this.main.frontserverLogic.addFilledDataStock(tmpFillTmpInfo);
                                        }
                                    }
                                }
                                cti.listFill.Clear();
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(listFill);
                                }
                            }
                        }
                        // Holdings are resolved by FCommodityNo with the same HK, AM, KRX, SGXQ,
                        // then generic lookup order as fills.
                        if (cti.listHoldStock.Count > 0)
                        {
                            List<HoldResponseInfoStock> listHoldStock = cti.listHoldStock;
                            lockTaken = false;
                            try
                            {
                                Monitor.Enter(listHoldStock, ref lockTaken);
                                for (int i = 0; i < cti.listHoldStock.Count; i++)
                                {
                                    HoldResponseInfoStock tmpHoldTmpInfo = cti.listHoldStock[i];
                                    ContractStockHK heyueTmpInfo = GlobalFunctions.getContractInfoStockHK(tmpHoldTmpInfo.FCommodityNo);
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.getContractInfoStockAM(tmpHoldTmpInfo.FCommodityNo);
                                    }
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.getContractInfoStockKRX(tmpHoldTmpInfo.FCommodityNo);
                                    }
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.getContractInfoStockSGXQ(tmpHoldTmpInfo.FCommodityNo);
                                    }
                                    if (heyueTmpInfo == null)
                                    {
                                        heyueTmpInfo = GlobalFunctions.GetContractInfo(tmpHoldTmpInfo.FExchangeNo, tmpHoldTmpInfo.FCommodityNo);
                                    }
                                    if (heyueTmpInfo != null)
                                    {
                                        // The holding's target TradeDataInfo comes from the
                                        // resolved contract's exchange. This can differ from the
                                        // entry being replayed when the holding's own exchange was
                                        // blank.
                                        TradeDataInfo stockCurDataTmp = TradeDataManager.Instance[heyueTmpInfo.FExchangeNo];
                                        TradeType ex = stockCurDataTmp.TradeType;
                                        // If a display row for this commodity already exists, the
                                        // buffered holding is not added again, only logged. This
                                        // keeps the position from appearing twice when fresher
                                        // data has already arrived.
                                        HoldInfoDispStockHK existHold = stockCurDataTmp.ChiCangDataList.FirstOrDefault<HoldInfoDispStockHK>(p => p.FCommodityNo == heyueTmpInfo.FCommodityNo);
                                        if (existHold != null)
                                        {
                                            GlobalFunctions.logOperation("指定合约持仓数据已更新 code=" + heyueTmpInfo.FCommodityNo);
                                        }
                                        else
                                        {
                                            // The display precision is two decimals more than the
                                            // contract's money precision, e.g. a money precision
                                            // of 2 gives decLen 4. This value is passed to every
                                            // add-holding handler below.
                                            int decLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo, new decimal()) + 2;
                                            if (GlobalFunctions.isStockHKContract(heyueTmpInfo.FExchangeNo))
                                            {
                                                this.main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockHK(tmpHoldTmpInfo, heyueTmpInfo, decLen);
                                            }
                                            else if (GlobalFunctions.isStockAMContract(heyueTmpInfo.FExchangeNo))
                                            {
                                                this.main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockAM(tmpHoldTmpInfo, heyueTmpInfo, decLen);
                                            }
                                            else if (GlobalFunctions.isStockKRXContract(heyueTmpInfo.FExchangeNo))
                                            {
                                                this.main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockKRX(tmpHoldTmpInfo, heyueTmpInfo, decLen);
                                            }
                                            else if (GlobalFunctions.isStockSGQContract(heyueTmpInfo.FExchangeNo))
                                            {
                                                this.main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockSGXQ(tmpHoldTmpInfo, heyueTmpInfo, decLen);
                                            }
                                            else if (((int)TradeType.StockAndFutures & (int)ex) == (int)ex)
                                            {
                                                this.main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStock(tmpHoldTmpInfo, heyueTmpInfo, decLen);
                                            }
                                        }
                                    }
                                }
                                cti.listHoldStock.Clear();
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(listHoldStock);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Buffers a futures holding whose contract is not loaded yet, then asks for that contract.
        /// FCode is the dictionary key.
        /// </summary>
        public void addHoldDataNoContractFuture(HoldDetailResponseInfo tmpInfo)
        {
            try
            {
                GlobalFunctions.logOperation("收到的持仓数据的合约数据不存在，先加到字典中");
                TradeDataInfo cbi;
                // Futures data is split between two TradeDataInfo containers. Exchanges for which
                // ExchangeCode.IsFuturesCNOut is true use FuturesCNOut; every other exchange uses
                // Futures.
                if (ExchangeCode.IsFuturesCNOut(tmpInfo.FExchangeNo))
                {
                    cbi = TradeDataManager.FuturesCNOut;
                }
                else
                {
                    cbi = TradeDataManager.Futures;
                }
                string name = tmpInfo.FCode;
                ContractTradeDataInfo ci = null;
                // Appending to an existing entry locks its list, because
                // updateTradeDataStock-style replays lock and clear the same list.
                if (cbi.dicContractTradeData.ContainsKey(name))
                {
                    ci = cbi.dicContractTradeData[name];
                    lock (ci.listHoldFuture)
                    {
                        ci.listHoldFuture.Add(tmpInfo);
                    }
                }
                else
                {
                    // A new entry is filled before TryAdd publishes it, so its list needs no lock
                    // yet. Type 0 is the value sent as the contract-type argument in
                    // requestContractData for futures.
                    ci = new ContractTradeDataInfo();
                    ci.exchangeNo = tmpInfo.FExchangeNo;
                    ci.contractNo = tmpInfo.FCode;
                    ci.type = 0;
                    ci.listHoldFuture.Add(tmpInfo);
                    cbi.dicContractTradeData.TryAdd(name, ci);
                }
                // This is called on every buffered record, but the RequestFalg check inside it
                // limits the server request to one per entry.
                this.requestContractData(ci);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Same buffering as addHoldDataNoContractFuture, but for orders. The key is the order's
        /// code and the container is chosen by exchangeCode.
        /// </summary>
        public void addOrderDataNoContractFuture(OrderResponseInfo tmpInfo)
        {
            try
            {
                GlobalFunctions.logOperation("收到的订单数据的合约数据不存在，先加到字典中");
                TradeDataInfo cbi;
                if (ExchangeCode.IsFuturesCNOut(tmpInfo.exchangeCode))
                {
                    cbi = TradeDataManager.FuturesCNOut;
                }
                else
                {
                    cbi = TradeDataManager.Futures;
                }
                string name = tmpInfo.code;
                ContractTradeDataInfo ci = null;
                if (cbi.dicContractTradeData.ContainsKey(name))
                {
                    ci = cbi.dicContractTradeData[name];
                    lock (ci.listOrder)
                    {
                        ci.listOrder.Add(tmpInfo);
                    }
                }
                else
                {
                    ci = new ContractTradeDataInfo();
                    ci.exchangeNo = tmpInfo.exchangeCode;
                    ci.contractNo = tmpInfo.code;
                    ci.type = 0;
                    ci.listOrder.Add(tmpInfo);
                    cbi.dicContractTradeData.TryAdd(name, ci);
                }
                this.requestContractData(ci);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Same buffering again, for futures fills, keyed by the fill's code.
        /// </summary>
        public void addFilledDataNoContractFuture(FilledResponseInfo tmpInfo)
        {
            try
            {
                GlobalFunctions.logOperation("收到的成交数据的合约数据不存在，先加到字典中");
                TradeDataInfo cbi;
                if (ExchangeCode.IsFuturesCNOut(tmpInfo.exchangeCode))
                {
                    cbi = TradeDataManager.FuturesCNOut;
                }
                else
                {
                    cbi = TradeDataManager.Futures;
                }
                string name = tmpInfo.code;
                ContractTradeDataInfo ci = null;
                if (cbi.dicContractTradeData.ContainsKey(name))
                {
                    ci = cbi.dicContractTradeData[name];
                    lock (ci.listFill)
                    {
                        ci.listFill.Add(tmpInfo);
                    }
                }
                else
                {
                    ci = new ContractTradeDataInfo();
                    ci.exchangeNo = tmpInfo.exchangeCode;
                    ci.contractNo = tmpInfo.code;
                    ci.type = 0;
                    ci.listFill.Add(tmpInfo);
                    cbi.dicContractTradeData.TryAdd(name, ci);
                }
                this.requestContractData(ci);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Buffers a stock holding whose contract is unknown, in the TradeDataInfo for its
        /// exchange. Type 1 marks the request as a stock contract.
        /// </summary>
        public void addHoldDataNoContractStock(HoldResponseInfoStock tmpInfo)
        {
            try
            {
                GlobalFunctions.logOperation("收到的持仓数据的合约数据不存在，先加到字典中");
                string exNo = tmpInfo.FExchangeNo;
                // A holding with no exchange but a code ending in ".US" is filed under "NASD". For
                // example, "XYZ.US" with an empty exchange goes to the NASD container. Any other
                // holding without an exchange is looked up under its raw value.
                if (exNo.IsNull() && tmpInfo.FCommodityNo.EndsWith(".US"))
                {
                    exNo = "NASD";
                }
                // If no container exists for the exchange, the holding is only logged and not
                // buffered, so it is not replayed later.
                TradeDataInfo cbi = TradeDataManager.Instance[exNo];
                if (cbi == null)
                {
                    GlobalFunctions.LogException("updateTradeDataStock 交易数据未找到 FExchangeNo=" + tmpInfo.FExchangeNo);
                }
                else
                {
                    string name = tmpInfo.FCommodityNo;
                    ContractTradeDataInfo ci = null;
                    if (cbi.dicContractTradeData.ContainsKey(name))
                    {
                        ci = cbi.dicContractTradeData[name];
                        lock (ci.listHoldStock)
                        {
                            ci.listHoldStock.Add(tmpInfo);
                        }
                    }
                    else
                    {
                        ci = new ContractTradeDataInfo();
                        ci.exchangeNo = exNo;
                        ci.contractNo = tmpInfo.FCommodityNo;
                        ci.type = 1;
                        ci.listHoldStock.Add(tmpInfo);
                        cbi.dicContractTradeData.TryAdd(name, ci);
                    }
                    this.requestContractData(ci);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Buffers a stock order whose contract is unknown. Unlike the other add methods, it loops
        /// until the order is definitely in the entry that is still in the dictionary.
        /// </summary>
        public void addOrderDataNoContractStock(OrderResponseInfo tmpInfo)
        {
            try
            {
                GlobalFunctions.logOperation("收到的订单数据的合约数据不存在，先加到字典中");
                TradeDataInfo cbi = TradeDataManager.Instance[tmpInfo.exchangeCode];
                if (cbi == null)
                {
                    GlobalFunctions.LogException("updateTradeDataStock 交易数据未找到 FExchangeNo=" + tmpInfo.exchangeCode);
                }
                else
                {
                    string name = tmpInfo.code;
                    ContractTradeDataInfo ci = null;
                    bool added = false;
                    // Each pass either appends to the current entry or tries to publish a new one.
                    // The loop exits only when one of these succeeds.
                    while (!added)
                    {
                        if (cbi.dicContractTradeData.TryGetValue(name, out ci))
                        {
                            lock (ci.listOrder)
                            {
                                ContractTradeDataInfo cur;
                                // The re-check under the lock catches an entry removed between
                                // TryGetValue and lock by the replay in updateTradeDataStock. In
                                // that case added stays false and the next pass creates a fresh
                                // entry, so the order is not left in a detached list.
                                if (cbi.dicContractTradeData.TryGetValue(name, out cur) && cur == ci)
                                {
                                    ci.listOrder.Add(tmpInfo);
                                    added = true;
                                }
                            }
                        }
                        else
                        {
                            ci = new ContractTradeDataInfo();
                            ci.exchangeNo = tmpInfo.exchangeCode;
                            ci.contractNo = tmpInfo.code;
                            ci.type = 1;
                            ci.listOrder.Add(tmpInfo);
                            // If TryAdd loses a race with another thread adding the same key,
                            // added stays false. The next pass then finds that thread's entry and
                            // appends to it, and the entry built here is discarded.
                            added = cbi.dicContractTradeData.TryAdd(name, ci);
                        }
                    }
                    // ci is the entry that actually holds the order, so the request flag is
                    // checked on the published entry.
                    this.requestContractData(ci);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Buffers a stock fill whose contract is unknown, keyed by code under the fill's exchange,
        /// using the same pattern as the futures fill method.
        /// </summary>
        public void addFilledDataNoContractStock(FilledResponseInfo tmpInfo)
        {
            try
            {
                GlobalFunctions.logOperation("收到的成交数据的合约数据不存在，先加到字典中");
                TradeDataInfo cbi = TradeDataManager.Instance[tmpInfo.exchangeCode];
                if (cbi == null)
                {
                    GlobalFunctions.LogException("updateTradeDataStock 交易数据未找到 FExchangeNo=" + tmpInfo.exchangeCode);
                }
                else
                {
                    string name = tmpInfo.code;
                    ContractTradeDataInfo ci = null;
                    if (cbi.dicContractTradeData.ContainsKey(name))
                    {
                        ci = cbi.dicContractTradeData[name];
                        lock (ci.listFill)
                        {
                            ci.listFill.Add(tmpInfo);
                        }
                    }
                    else
                    {
                        ci = new ContractTradeDataInfo();
                        ci.exchangeNo = tmpInfo.exchangeCode;
                        ci.contractNo = tmpInfo.code;
                        ci.type = 1;
                        ci.listFill.Add(tmpInfo);
                        cbi.dicContractTradeData.TryAdd(name, ci);
                    }
                    this.requestContractData(ci);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Sends at most one contract request per ContractTradeDataInfo. The flag lives on the
        /// entry, so once an entry is removed and a new one is created, a new request can go out.
        /// </summary>
        public void requestContractData(ContractTradeDataInfo data)
        {
            try
            {
                // This repeat call is only logged; the buffered record has already been added by
                // the caller.
                if (data.RequestFalg)
                {
                    GlobalFunctions.logOperation("指定合约已请求 code=" + data.contractNo);
                    return;
                }
                // The flag is set before the request, so a request that fails still leaves the
                // flag set, and later records for this entry will not trigger another request.
                data.RequestFalg = true;
                // The request goes through frontServerObj when all servers use short connections,
                // and through allServerObj otherwise. Both receive the type as a string ("0"
                // futures, "1" stock), the exchange and the contract number.
                if (GlobalValues.isAllServerUseShortConnect)
                {
                    this.main.frontServerObj.requestContractData(data.type.ToString(), data.exchangeNo, data.contractNo);
                }
                else
                {
                    this.main.allServerObj.requestContractData(data.type.ToString(), data.exchangeNo, data.contractNo);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }


        /// <summary>
        /// Converts one futures fill into a ChengJiaoDetailInfo row, links it to its order, and
        /// inserts it at the top of the fill list on the UI thread. It then rebuilds fill totals
        /// for exchanges other than CN-out.
        /// </summary>
        public void addFilledData(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo tmp = new ChengJiaoDetailInfo();
                tmp.filledNo = tmpInfo.filledNo;
                tmp.buySale = getBuySaleByCode(tmpInfo.buySale);
                tmp.deliveryDate = tmpInfo.deliveryDate;
                tmp.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                tmp.code = tmpInfo.code;
                tmp.jiaoyisuo_code = tmpInfo.exchangeCode;
                // Without a contract the fill is buffered as a futures fill and no row is built
                // now.
                UseContract useTmp = GlobalFunctions.getContractInfoByCodeAndExchange(tmp.code, tmp.jiaoyisuo_code);
                if(useTmp == null)
                {
                    this.addFilledDataNoContractFuture(tmpInfo);
                    return;
                }
                // The stock info supplies the display name and the commission currency; the
                // contract supplies the price precision and type.
                StockInfo useStkTmp = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(tmp.code, tmp.jiaoyisuo_code);
                int dotLenTmp = 0;
                if (useTmp != null)
                {
                    tmp.name = useStkTmp.name;
                    dotLenTmp = GlobalFunctions.getMoneyDotLength_Carry(useTmp);
                    tmp.currencyNo = BaseLib.DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(useStkTmp);
                    tmp.currencyName = tmp.currencyNo;
                    tmp.tradeAddress = useTmp.FExchangeNo;
                    tmp.codeType = this.getHeYueTypeName(useTmp.FCommodityType);
                }
                tmp.HTSCode = tmpInfo.HTSCode;
                tmp.localNo = tmpInfo.localNo;
                tmp.systemNo = tmpInfo.systemNo;
                tmp.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLenTmp);
                tmp.okNumber = tmpInfo.filledNumber;
                tmp.pingcangNumber = "0";
                // An order number of "0" is treated like a missing one and stored as an empty
                // string.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    tmp.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    tmp.orderNo = "";
                }
                tmp.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                tmp.time = tmpInfo.filledTime;
                tmp.date = tmpInfo.filledDate;
                tmp.accountNo = tmpInfo.accountNo;
                tmp.cellFontColor = getBuySaleFontColor(tmp.buySale);
                tmp.tradeAccountNo = tmp.accountNo;
                bool onlyAddFilledDataFlag = false;
                // Fill types "C" and "T" mark a 调期单 row: its trade price is the fill price itself,
                // and it is a single-leg combination. The flag also routes the row into
                // TiaoqiDetailDataList; the row is still added to the detail list as well.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    tmp.tradeType = "调期单";
                    tmp.tradePrice = tmp.okAdvPrice;
                    tmp.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                    onlyAddFilledDataFlag = true;
                }
                // A royalty is computed only for options whose FOptionStyle is not "E".
                if(tmp.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && useTmp.FOptionStyle != "E")
                {
                    decimal unitValue = GlobalFunctions.getRealUnitValue(useTmp);
                    // Royalty is real price × unit value × filled quantity, negated for buys. For
                    // example, a real price of 2.5, unit value 100 and quantity 3 gives 750, or
                    // −750 for a buy.
                    decimal royaltyTmp = GlobalFunctions.getRealPrice(useTmp, GlobalFunctions.PaseDecimal(tmp.okAdvPrice)) * unitValue * GlobalFunctions.PaseInt(tmp.okNumber);
                    if(tmp.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        royaltyTmp = royaltyTmp * -1;
                    }
                    tmp.royalty = GlobalFunctions.getFormatMoney(royaltyTmp.ToString(), GlobalValues.moneyDotLen);
                }

                // The order is found with the same key used in updateTradeDataStock: exchange,
                // split character, system number.
                WeiTuoInfo info = GlobalFunctions.getWeituoInfoBySystemNo(tmp.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tmp.systemNo);
                if (info != null)
                {
                    tmp.localNo = info.localNo;
                    tmp.systemNo = info.systemNo;
                    tmp.tradePrice = info.tradePrice;
                    tmp.tradeType = info.orderType;
                    // The fill's commission is added to the order's running total only when
                    // isFrushFilledDataList is false. For example, an order commission of 1.20
                    // plus a fill commission of 0.80 becomes 2.00.
                    if (!AccountManager.Futures.isFrushFilledDataList)
                    {
                        info.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.shouxufei) + GlobalFunctions.PaseDecimal(tmp.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }
                    // The pending-order view is refreshed from the order after the fill's data has
                    // been merged into it.
                    this.updateGuaDanDataByWeituoInfo(info, "insert");
                }
                // Control.Invoke runs the inserts on the UI thread and waits for them, so the
                // total regeneration below sees the row already in place. Insert(0) keeps the
                // newest fill first.
                this.main.Invoke(new Action(() =>
                {
                    if (onlyAddFilledDataFlag)
                    {
                        lock (GlobalValues.TiaoqiDetailDataList)
                        {
                            GlobalValues.TiaoqiDetailDataList.Insert(0, tmp);
                        }
                    }
                    // CN-out fills go to a separate detail list from all other futures fills.
                    if (ExchangeCode.IsFuturesCNOut(tmp.jiaoyisuo_code))
                    {
                        lock (GlobalValues.ChengJiaoDataListDetailIne)
                        {
                            GlobalValues.ChengJiaoDataListDetailIne.Insert(0, tmp);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChengJiaoDetailDataList)
                        {
                            GlobalValues.ChengJiaoDetailDataList.Insert(0, tmp);
                        }
                    }
                }));
                // Totals here cover only exchanges other than CN-out; addFilledDataINE handles
                // totals for CN-out fills.
                if (!ExchangeCode.IsFuturesCNOut(tmp.jiaoyisuo_code))
                {
                    this.generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(tmp);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Variant of addFilledData for CN-out fills. It updates pending orders through the INE
        /// method, does not fill TiaoqiDetailDataList, and regenerates totals only for CN-out
        /// exchanges.
        /// </summary>
        public void addFilledDataINE(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo tmp = new ChengJiaoDetailInfo();
                tmp.filledNo = tmpInfo.filledNo;
                tmp.buySale = getBuySaleByCode(tmpInfo.buySale);
                tmp.deliveryDate = tmpInfo.deliveryDate;
                tmp.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                tmp.code = tmpInfo.code;
                tmp.jiaoyisuo_code = tmpInfo.exchangeCode;
                UseContract useTmp = GlobalFunctions.getContractInfoByCodeAndExchange(tmp.code, tmp.jiaoyisuo_code);
                if (useTmp == null)
                {
                    this.addFilledDataNoContractFuture(tmpInfo);
                    return;
                }
                StockInfo useStkTmp = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(tmp.code, tmp.jiaoyisuo_code);
                int dotLenTmp = 0;
                if (useTmp != null)
                {
                    tmp.name = useStkTmp.name;
                    dotLenTmp = GlobalFunctions.getMoneyDotLength_Carry(useTmp);
                    tmp.currencyNo = BaseLib.DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(useStkTmp);
                    tmp.currencyName = tmp.currencyNo;
                    tmp.tradeAddress = useTmp.FExchangeNo;
                    tmp.codeType = this.getHeYueTypeName(useTmp.FCommodityType);
                }
                tmp.HTSCode = tmpInfo.HTSCode;
                tmp.localNo = tmpInfo.localNo;
                tmp.systemNo = tmpInfo.systemNo;
                tmp.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLenTmp);
                tmp.okNumber = tmpInfo.filledNumber;
                tmp.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    tmp.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    tmp.orderNo = "";
                }
                tmp.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                tmp.time = tmpInfo.filledTime;
                tmp.date = tmpInfo.filledDate;
                tmp.accountNo = tmpInfo.accountNo;
                tmp.cellFontColor = getBuySaleFontColor(tmp.buySale);
                tmp.tradeAccountNo = tmp.accountNo;
                // A 调期单 row gets the same fields as in addFilledData, but no flag is set, so it is
                // not copied into a separate list here.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    tmp.tradeType = "调期单";
                    tmp.tradePrice = tmp.okAdvPrice;
                    tmp.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }
                if (tmp.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && useTmp.FOptionStyle != "E")
                {
                    decimal unitValue = GlobalFunctions.getRealUnitValue(useTmp);
                    decimal royaltyTmp = GlobalFunctions.getRealPrice(useTmp, GlobalFunctions.PaseDecimal(tmp.okAdvPrice)) * unitValue * GlobalFunctions.PaseInt(tmp.okNumber);
                    if (tmp.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        royaltyTmp = royaltyTmp * -1;
                    }
                    tmp.royalty = GlobalFunctions.getFormatMoney(royaltyTmp.ToString(), GlobalValues.moneyDotLen);
                }

                // The order lookup and the commission merge match addFilledData.
                WeiTuoInfo info = GlobalFunctions.getWeituoInfoBySystemNo(tmp.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tmp.systemNo);
                if (info != null)
                {
                    tmp.localNo = info.localNo;
                    tmp.systemNo = info.systemNo;
                    tmp.tradePrice = info.tradePrice;
                    tmp.tradeType = info.orderType;
                    if (!AccountManager.Futures.isFrushFilledDataList)
                    {
                        info.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.shouxufei) + GlobalFunctions.PaseDecimal(tmp.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }
                    // The INE pending-order update takes only the order and no operation string.
                    this.updateGuaDanDataINEByWeituoInfo(info);
                }
                // As in addFilledData, the row is inserted at the top of the matching list on the
                // UI thread before totals are rebuilt.
                this.main.Invoke(new Action(() =>
                {

                    if (ExchangeCode.IsFuturesCNOut(tmp.jiaoyisuo_code))
                    {
                        lock (GlobalValues.ChengJiaoDataListDetailIne)
                        {
                            GlobalValues.ChengJiaoDataListDetailIne.Insert(0, tmp);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChengJiaoDetailDataList)
                        {
                            GlobalValues.ChengJiaoDetailDataList.Insert(0, tmp);
                        }
                    }
                }));
                // Only CN-out fills rebuild totals here, using the INE total builder.
                if (ExchangeCode.IsFuturesCNOut(tmp.jiaoyisuo_code))
                {
                    this.generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoIne(tmp);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
    }
}
