/*
 * Looks up quote snapshots (StockInfo) and contract definitions (UseContract) in the shared
 * GlobalValues dictionaries. Each request is routed to the foreign-futures, domestic-futures,
 * spot, strategy or stock store by market type, exchange, trade type or a strategy leg's code
 * type. The file also builds and refreshes the DataGridInfo entries behind the per-plate and
 * per-exchange quote grids. Each lookup catches its own exceptions, logs them with logOperation
 * and returns null, so a caller sees a missing item and a failed lookup the same way. The grid
 * builders find an entry by exchangeNo in hangqingInfoList (futures) or hangqingInfoListStockHK
 * (every stock market), create it when absent, then fill it from a market quote list. Because
 * entries are reused rather than re-added, repeated calls refresh grids in place.
 */
using CommonClassLib;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Linq;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 取得标的数据
        /// <summary>
        /// Spot quote by exact code in allMarketInfoDicSpotGold. An unknown code returns null
        /// without any log entry; only a thrown exception is logged, with its message appended
        /// directly after the code.
        /// </summary>
        public static StockInfo getStockInfoSpotGold(string contractCode)
        {
            try
            {
                if (GlobalValues.allMarketInfoDicSpotGold.ContainsKey(contractCode))
                {
                    return GlobalValues.allMarketInfoDicSpotGold[contractCode];
                }
                // A miss is silent here, unlike the contract lookups below, which log every miss.
                return null;
            }
            catch (Exception exp)
            {
                logOperation("现货行情数据取得失败：合约代码=" + contractCode + exp.Message);
                return null;
            }
        }
        /// <summary>
        /// 通过行情数据取得品种信息
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static UseContract getContractInfoByStockInfo(StockInfo stock)
        {
            try
            {
                // MarketType picks which contract dictionary is searched with stock.code: domestic
                // futures, foreign futures or strategy. A missing code is logged with a
                // market-specific message before null is returned, so repeated misses for one
                // instrument each add a log line.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                    {
                        return GlobalValues.ContractDataDicFuturesInner[stock.code];
                    }
                    else
                    {
                        logOperation("国内期货合约数据取得失败：合约代码=" + stock.code);
                        return null;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (GlobalValues.ContractDataDicFutures.ContainsKey(stock.code))
                    {
                        return GlobalValues.ContractDataDicFutures[stock.code];
                    }
                    else
                    {
                        logOperation("国际期货合约数据取得失败：合约代码=" + stock.code);
                        return null;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    if (GlobalValues.ContractDataDicStrategy.ContainsKey(stock.code))
                    {
                        return GlobalValues.ContractDataDicStrategy[stock.code];
                    }
                    else
                    {
                        logOperation("自定义策略合约数据取得失败：合约代码=" + stock.code);
                        return null;
                    }
                }
                else
                {
                    // Any other market type, such as spot or stock, has no contract dictionary in
                    // this method, so it returns null without a log entry.
                    return null;
                }
            }
            catch (Exception exp)
            {
                // Contract lookups log exp.ToString(), which includes the stack trace, while the
                // quote lookups log only exp.Message.
                logOperation("期货合约数据取得失败：合约代码=" + stock.code + exp.ToString());
                return null;
            }
        }
        public static UseContract getContractInfoByCodeAndExchange(string contractNo, string exchangeNo)
        {
            try
            {
                // The route is chosen by exchange, not by market type. isInnerFuturesContract
                // decides whether the domestic dictionary is used, and every other exchange falls
                // through to the foreign-futures dictionary. Both delegates catch and log their
                // own exceptions, so this catch handles what isInnerFuturesContract itself throws.
                if (isInnerFuturesContract(exchangeNo))
                {
                    return getContractInfoFuturesInner(contractNo);
                }
                else
                {
                    return getContractInfoFutures(contractNo);
                }

            }
            catch (Exception exp)
            {
                logOperation("期货合约数据取得失败：合约代码=" + contractNo + exp.ToString());
                return null;
            }
        }
        public static UseContract getContractInfoByStrategyDetailDef(StrategyDetailDef detail)
        {
            try
            {
                // codeType is compared as a string. "2" maps to domestic futures and "1" to
                // foreign futures. Any other value returns null, including "3", which
                // getStockInfoByStrategyDetailInfo accepts as spot, because spot has no contract
                // dictionary here.
                if (detail.codeType == "2")
                {
                    return getContractInfoFuturesInner(detail.code);
                }
                else if (detail.codeType == "1")
                {
                    return getContractInfoFutures(detail.code);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception exp)
            {
                logOperation("期货合约数据取得失败：合约代码=" + detail.code + exp.ToString());
                return null;
            }
        }
        /// <summary>
        /// Foreign-futures contract by exact code, used by the routers above. A miss logs and
        /// returns null, so callers need only a null check.
        /// </summary>
        public static UseContract getContractInfoFutures(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicFutures.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicFutures[contractNo];
                }
                else
                {
                    logOperation("期货合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception exp)
            {
                logOperation("期货合约数据取得失败：合约代码=" + contractNo + exp.ToString());
                return null;
            }
        }
        /// <summary>
        /// Same lookup pattern over ContractDataDicStrategy, keyed by strategy contract code. A
        /// miss logs and returns null.
        /// </summary>
        public static UseContract getContractInfoStrategy(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStrategy.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStrategy[contractNo];
                }
                else
                {
                    logOperation("自定义策略合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception exp)
            {
                logOperation("自定义策略合约数据取得失败：合约代码=" + contractNo + exp.ToString());
                return null;
            }
        }
        /// <summary>
        /// Domestic-futures contract by exact code. The routers above send codes here when
        /// isInnerFuturesContract is true or codeType is "2".
        /// </summary>
        public static UseContract getContractInfoFuturesInner(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicFuturesInner[contractNo];
                }
                else
                {
                    logOperation("国内期货合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception exp)
            {
                logOperation("国内期货合约数据取得失败：合约代码=" + contractNo + exp.ToString());
                return null;
            }
        }
        /// <summary>
        /// Overload taking a MarketInfo that uses only its code and exchangeCode. There is no try
        /// block, so a null info throws a NullReferenceException to the caller.
        /// </summary>
        public static StockInfo getStockInfoFutures(MarketInfo info)
        {
            return getStockInfoFuturesByCodeAndExchange(info.code, info.exchangeCode);

        }
        public static StockInfo getStockInfoFuturesByCodeAndExchange(string code, string exchangeNo)
        {
            // No try block here: an exception from isInnerFuturesContract reaches the caller,
            // while both dictionary lookups catch their own. Any exchange not judged domestic
            // defaults to the foreign-futures quote store.
            if (isInnerFuturesContract(exchangeNo))
            {
                return getStockInfoFuturesInner(code);
            }
            else
            {
                return getStockInfoFutures(code);
            }

        }
        public static StockInfo getStockInfoByStrategyDetailInfo(StrategyDetailDef strategyDetailInfo)
        {
            try
            {
                // Maps a strategy leg's codeType to a quote store: "1" for foreign futures, "2"
                // for domestic futures and "3" for spot. Other values return null.
                if (strategyDetailInfo.codeType == "1")
                {
                    return getStockInfoFutures(strategyDetailInfo.code);
                }
                else if (strategyDetailInfo.codeType == "2")
                {
                    return getStockInfoFuturesInner(strategyDetailInfo.code);
                }
                else if (strategyDetailInfo.codeType == "3")
                {
                    return getStockInfoSpotGold(strategyDetailInfo.code);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exp)
            {
                // codeType, code and message are joined with semicolons. For type 1 and code X,
                // the text after the prefix reads 1;X; followed by the message.
                logOperation("行情数据取得失败：合约代码=" + strategyDetailInfo.codeType+";"+  strategyDetailInfo.code + ";" + exp.Message);
                return null;
            }
        }
        public static StockInfo getStockInfoByCodeAndMarketType(string contractCode, string marketType)
        {
            try
            {
                StockInfo rt = null;
                // Unlike GetStockInfo, this method treats every market type other than foreign
                // futures, domestic futures and spot as a stock code. An unknown or null
                // marketType therefore still runs the getStockInfoStockHK lookup instead of
                // returning null.
                if (marketType == GlobalConstants.MarketType_FuturesOut)
                {
                    rt = getStockInfoFutures(contractCode);
                }
                else if (marketType == GlobalConstants.MarketType_FuturesInner)
                {
                    rt = getStockInfoFuturesInner(contractCode);
                }
                else if (marketType == GlobalConstants.MarketType_Spot)
                {
                    rt = getStockInfoSpotGold(contractCode);
                }
                else
                {
                    rt = getStockInfoStockHK(contractCode);
                }
                return rt;
            }
            catch (Exception exp)
            {
                logOperation("行情数据取得失败：合约代码=" + contractCode + exp.Message);
                return null;
            }
        }

        /// <summary>
        /// 从行情数据列表中取得指定合约代码的行情数据
        /// </summary>
        /// <param name="code"></param>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        public static StockInfo GetStockInfo(string code, TradeType tradeType)
        {
            try
            {
                // TradeType.FuturesOut and TradeType.Stock are collections tested with Contains,
                // while the domestic, spot and strategy cases each compare one value. The branches
                // are tested in order and the first match wins.
                if (TradeType.FuturesOut.Contains(tradeType))
                {
                    return getStockInfoFutures(code);
                }
                else if (TradeType.Stock.Contains(tradeType))
                {
                    return getStockInfoStockHK(code);
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    return getStockInfoFuturesInner(code);
                }
                else if (tradeType == TradeType.Spot)
                {
                    return getStockInfoSpotGold(code);
                }
                else if (tradeType == TradeType.Strategy)
                {
                    // Strategy quotes are resolved by code alone through the single-argument
                    // GetStockInfoStrategy, which reads StockDataDicStrategy rather than the
                    // per-user StrategyMarketDataListAll.
                    return GetStockInfoStrategy(code);
                }
            }
            catch (Exception exp)
            {
                logOperation("行情数据取得失败：合约代码=" + code + exp.Message);
            }
            // Reached both for an unmatched trade type and after a logged exception; either way
            // the caller gets null.
            return null;
        }


        /// <summary>
        /// Foreign-futures quote by exact code in allMarketInfoDicFutures. A miss returns null
        /// silently; only exceptions are logged.
        /// </summary>
        public static StockInfo getStockInfoFutures(string contractCode)
        {
            try
            {
                if (GlobalValues.allMarketInfoDicFutures.ContainsKey(contractCode))
                {
                    return GlobalValues.allMarketInfoDicFutures[contractCode];
                }
                return null;
            }
            catch (Exception exp)
            {
                logOperation("期货行情数据取得失败：合约代码=" + contractCode + exp.Message);
                return null;
            }
        }
        /// <summary>
        /// Domestic-futures quote by exact code in allMarketInfoDicFuturesInner. A miss returns
        /// null silently.
        /// </summary>
        public static StockInfo getStockInfoFuturesInner(string contractCode)
        {
            try
            {
                if (GlobalValues.allMarketInfoDicFuturesInner.ContainsKey(contractCode))
                {
                    return GlobalValues.allMarketInfoDicFuturesInner[contractCode];
                }
                return null;
            }
            catch (Exception exp)
            {
                logOperation("国内期货行情数据取得失败：合约代码=" + contractCode + exp.Message);
                return null;
            }
        }

        public static StockInfo GetStockInfoStrategy(string userId, string code)
        {
            try
            {
                // Scans StrategyMarketDataListAll in order and returns the first item whose
                // strategyInfo matches both userId and fCode, or null if none does. The cost grows
                // with the list length, and duplicates after the first match are never seen.
                return GlobalValues.StrategyMarketDataListAll.Where(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == code).FirstOrDefault();
            }
            catch (Exception exp)
            {
                // userId and code are joined with "~" in the log, so user U and code C appear as
                // U~C.
                logOperation("策略行情数据取得失败：合约代码=" + userId + "~" + code + exp.Message);
                return null;
            }
        }
        public static StockInfo GetStockInfoStrategy(string contractCode)
        {
            try
            {
                // Strategy quote keyed by contract code alone, with no user filter. This is the
                // store that GetStockInfo uses for TradeType.Strategy.
                if (GlobalValues.StockDataDicStrategy.ContainsKey(contractCode))
                {
                    return GlobalValues.StockDataDicStrategy[contractCode];
                }
                return null;
            }
            catch (Exception exp)
            {
                logOperation("策略行情数据取得失败：合约代码=" + contractCode + exp.Message);
                return null;
            }
        }

        #endregion

        #region 各个市场的数据
        /// <summary>
        /// 创建ＨＫ市场行情数据画面显示
        /// </summary>
        /// 
        public static void generaterPlateDataGridInfoStockHK()
        {
            try
            {
                // The outer key of plateDataDicStockHK is a plate and the inner keys are its
                // sub-plates; each inner entry yields one grid. The literal inner key "NOSUB" keys
                // the grid by the plate alone. Any other inner key gives the composite plate +
                // DataGridInfo.secondDeli + sub, so plate P with sub-plate S is stored under P,
                // secondDeli and S concatenated.
                foreach (var item in GlobalValues.plateDataDicStockHK)
                {
                    foreach (var subItemm in item.Value)
                    {

                        if (subItemm.Key == "NOSUB")
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key).FirstOrDefault();
                            // Get-or-create: a new entry gets its exchangeNo and is appended
                            // before it is filled. If the fill throws, the empty entry stays in
                            // the list, and the next call reuses it instead of adding a second
                            // one.
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            // The whole quote list and the plate key are passed in; choosing which
                            // quotes belong to the plate happens inside setDataByPlateNameStockHK.
                            dataGridInfoExChange.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, item.Key);
                        }
                        else
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key + DataGridInfo.secondDeli + subItemm.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key + DataGridInfo.secondDeli + subItemm.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            dataGridInfoExChange.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, item.Key + DataGridInfo.secondDeli + subItemm.Key);
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception ends the whole walk, so plates after the failing one are not
                // refreshed in this call.
                logException(exp);
            }

        }
        /// <summary>
        /// 创建SGXQ市场行情数据画面显示
        /// </summary>
        /// 
        public static void generaterPlateDataGridInfoStockSGXQ()
        {
            try
            {
                // Same walk over plateDataDicStockSGXQ. Its entries go into
                // hangqingInfoListStockHK and are filled from AllMarketInfoListStockHK, so an SGXQ
                // plate key equal to another stock market's key resolves to that same entry.
                foreach (var item in GlobalValues.plateDataDicStockSGXQ)
                {
                    foreach (var subItemm in item.Value)
                    {

                        if (subItemm.Key == "NOSUB")
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            // The fill method is SGXQ-specific, but the quote list passed is the
                            // shared AllMarketInfoListStockHK.
                            dataGridInfoExChange.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, item.Key);
                        }
                        else
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key + DataGridInfo.secondDeli + subItemm.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key + DataGridInfo.secondDeli + subItemm.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            dataGridInfoExChange.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, item.Key + DataGridInfo.secondDeli + subItemm.Key);
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        /// <summary>
        /// 创建KRX市场行情数据画面显示
        /// </summary>
        /// 
        public static void generaterPlateDataGridInfoStockKRX()
        {
            try
            {
                // Same walk over plateDataDicStockKRX, storing entries in the shared
                // hangqingInfoListStockHK and filling them from AllMarketInfoListStockHK through
                // setDataByPlateNameStockKRX.
                foreach (var item in GlobalValues.plateDataDicStockKRX)
                {
                    foreach (var subItemm in item.Value)
                    {

                        if (subItemm.Key == "NOSUB")
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            dataGridInfoExChange.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, item.Key);
                        }
                        else
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key + DataGridInfo.secondDeli + subItemm.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key + DataGridInfo.secondDeli + subItemm.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            dataGridInfoExChange.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, item.Key + DataGridInfo.secondDeli + subItemm.Key);
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        /// <summary>
        /// 创建AM市场行情数据画面显示
        /// </summary>
        /// 
        public static void generaterPlateDataGridInfoStockAM()
        {
            try
            {
                // Same walk over plateDataDicStockAM. Entries still go into
                // hangqingInfoListStockHK, but the quotes passed to the fill come from
                // AllMarketInfoListStockAM.
                foreach (var item in GlobalValues.plateDataDicStockAM)
                {
                    foreach (var subItemm in item.Value)
                    {

                        if (subItemm.Key == "NOSUB")
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            dataGridInfoExChange.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, item.Key);
                        }
                        else
                        {
                            //板块取得
                            DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == item.Key + DataGridInfo.secondDeli + subItemm.Key).FirstOrDefault();
                            if (dataGridInfoExChange == null)
                            {
                                dataGridInfoExChange = new DataGridInfo();
                                dataGridInfoExChange.exchangeNo = item.Key + DataGridInfo.secondDeli + subItemm.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                            }

                            dataGridInfoExChange.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, item.Key + DataGridInfo.secondDeli + subItemm.Key);
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        public static void generaterPlateDataGridInfoStockAMByKey(string key, string main)
        {

            try
            {
                // Refreshes one plate instead of walking the dictionary. A null or empty main
                // means key is a top-level plate. Otherwise key is a sub-plate of main, and the
                // composite main + secondDeli + key is used, matching the names built by
                // generaterPlateDataGridInfoStockAM.
                if (string.IsNullOrEmpty(main))
                {
                    // Only the plate's presence is checked, by indexing plateDataDicStockAM with
                    // key; the sub-plate entries are not read. Any exception the indexer raises
                    // goes to the catch, and no grid entry is created.
                    if (GlobalValues.plateDataDicStockAM[key] != null)
                    {
                        //板块取得
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, key);
                    }
                }
                else
                {
                    // In the sub-plate case only main is indexed. key is not checked against
                    // main's sub-plates before its grid entry is created.
                    if (GlobalValues.plateDataDicStockAM[main] != null)
                    {
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == main + DataGridInfo.secondDeli + key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = main + DataGridInfo.secondDeli + key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, main + DataGridInfo.secondDeli + key);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        public static void generaterPlateDataGridInfoStockHKByKey(string key, string main)
        {

            try
            {
                // Same single-plate refresh as the AM version, using plateDataDicStockHK for the
                // presence check and AllMarketInfoListStockHK for the quotes.
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicStockHK[key] != null)
                    {
                        //板块取得
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else
                {

                    // Only main is indexed here; the composite key is built without checking that
                    // key is one of main's sub-plates.
                    if (GlobalValues.plateDataDicStockHK[main] != null)
                    {
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == main + DataGridInfo.secondDeli + key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = main + DataGridInfo.secondDeli + key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        public static void generaterPlateDataGridInfoStockKRXByKey(string key, string main)
        {

            try
            {
                // Single-plate refresh for KRX: the presence check reads plateDataDicStockKRX, and
                // the fill uses AllMarketInfoListStockHK.
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicStockKRX[key] != null)
                    {
                        //板块取得
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else
                {

                    if (GlobalValues.plateDataDicStockKRX[main] != null)
                    {
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == main + DataGridInfo.secondDeli + key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = main + DataGridInfo.secondDeli + key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        public static void generaterPlateDataGridInfoStockSGXQByKey(string key, string main)
        {

            try
            {
                // Single-plate refresh for SGXQ: the presence check reads plateDataDicStockSGXQ,
                // and the fill uses AllMarketInfoListStockHK. The entry is keyed the same way as
                // in generaterPlateDataGridInfoStockSGXQ.
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicStockSGXQ[key] != null)
                    {
                        //板块取得
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else
                {

                    if (GlobalValues.plateDataDicStockSGXQ[main] != null)
                    {
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(t => t.exchangeNo == main + DataGridInfo.secondDeli + key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = main + DataGridInfo.secondDeli + key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }
        #endregion;
        public static void GeneraterPlateDataGridInfoStockByKey(TradeType tradeType, string key, string main)
        {
            try
            {
                // Generic form of the per-market single-plate builders. The plate dictionary comes
                // from TradeDataManager.Instance for the given trade type and is passed to
                // setDataByPlateNameStock along with the quotes. Whatever the trade type, entries
                // go to hangqingInfoListStockHK and are filled from AllMarketInfoListStockHK.
                var plateDataDicStock = TradeDataManager.Instance[tradeType].plateDataDicStock;
                // A trade type without a plate dictionary is skipped silently, with no log entry.
                if (plateDataDicStock == null)
                    return;
                if (string.IsNullOrEmpty(main))
                {
                    if (plateDataDicStock[key] != null)
                    {
                        //板块取得
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(t => t.exchangeNo == key);
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }
                        dataGridInfoExChange.setDataByPlateNameStock(plateDataDicStock, GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else
                {
                    if (plateDataDicStock[main] != null)
                    {
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(t => t.exchangeNo == main + DataGridInfo.secondDeli + key);
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = main + DataGridInfo.secondDeli + key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                        }
                        dataGridInfoExChange.setDataByPlateNameStock(plateDataDicStock, GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                    }
                }

            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        #region 期货

        /// <summary>
        /// 创建期货市场行情数据画面显示
        /// </summary>
        /// 
        public static void generaterPlateDataGridInfoFuturesByKey(string key, string main)
        {
            try
            {
                // Futures version of the single-plate builders, with the same main/key rule.
                // Entries live in hangqingInfoList rather than the stock list and are filled from
                // AllMarketInfoListFutures through setDataByPlateNameFutures.
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicFutures[key] != null)
                    {
                        //板块取得
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoList.Where(t => t.exchangeNo == key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = key;
                            GlobalValues.hangqingInfoList.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameFutures(GlobalValues.AllMarketInfoListFutures, key);
                    }
                }
                else
                {
                    if (GlobalValues.plateDataDicFutures[main] != null)
                    {
                        DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoList.Where(t => t.exchangeNo == main + DataGridInfo.secondDeli + key).FirstOrDefault();
                        if (dataGridInfoExChange == null)
                        {
                            dataGridInfoExChange = new DataGridInfo();
                            dataGridInfoExChange.exchangeNo = main + DataGridInfo.secondDeli + key;
                            GlobalValues.hangqingInfoList.Add(dataGridInfoExChange);
                        }

                        dataGridInfoExChange.setDataByPlateNameFutures(GlobalValues.AllMarketInfoListFutures, main + DataGridInfo.secondDeli + key);
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures are logged with logException, not logOperation; nothing is returned and
                // the list keeps whatever was added before the exception.
                logException(exp);
            }
        }


        #endregion

        public static void initMarketDataDisplayFutures(string exchangeCode)
        {
            // Builds or refreshes the futures grid for one exchange code. Codes starting with
            // SelfDefineMarketListNameStart are user-defined lists loaded from a .cfg file under
            // SelfConfigPath; all others are filled by exchange number.
            try
            {
                //交易所--名称
                DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoList.Where(p => p.exchangeNo == exchangeCode).FirstOrDefault();
                if (dataGridInfoExChange == null)
                {
                    // Unlike the plate builders, a new entry is filled before it is appended, so
                    // if the fill throws nothing is added. This method never sets exchangeNo
                    // itself, so later lookups find the entry only if the fill sets it to
                    // exchangeCode.
                    dataGridInfoExChange = new DataGridInfo();
                    // A null exchangeCode makes StartsWith throw; the catch logs it and no entry
                    // is added.
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        // The prefix is added again to a code that already starts with it. With
                        // prefix P and code Pabc, the file read is SelfConfigPath\PPabc.cfg.
                        dataGridInfoExChange.setDataByFile(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfoExChange.setDataByExchangeNo(exchangeCode);
                    }
                    GlobalValues.hangqingInfoList.Add(dataGridInfoExChange);
                }
                else
                {
                    // An existing entry is refilled in place, using the same choice of source as a
                    // new one, so the list position of the grid is kept.
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfoExChange.setDataByFile(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfoExChange.setDataByExchangeNo(exchangeCode);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }

        public static void initMarketDataDisplayStockAM(string exchangeCode)
        {
            // Stock-side version with no user-defined branch: every code is filled through
            // setDataByExchangeNoStockAM. The entry is stored in hangqingInfoListStockHK, the list
            // shared with all stock plate grids.
            try
            {
                //交易所--名称
                DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(p => p.exchangeNo == exchangeCode).FirstOrDefault();
                if (dataGridInfoExChange == null)
                {
                    dataGridInfoExChange = new DataGridInfo();

                    // The new entry is filled before it is appended, and exchangeNo is not set
                    // here. Later lookups match it only if setDataByExchangeNoStockAM sets
                    // exchangeNo to exchangeCode.
                    dataGridInfoExChange.setDataByExchangeNoStockAM(exchangeCode);

                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfoExChange);
                }
                else
                {
                    dataGridInfoExChange.setDataByExchangeNoStockAM(exchangeCode);
                }


            }
            catch (Exception exp)
            {
                // On failure a new entry is not appended, while an existing entry keeps whatever
                // the fill had set before the exception.
                logException(exp);
            }

        }
    }
}
