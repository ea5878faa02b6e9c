/*
 * Builds and refreshes the DataGridInfo rows behind the market quote grids, and converts and
 * formats the prices shown in them. The rows live in shared GlobalValues lists: hangqingInfoList
 * holds futures and strategy rows, hangqingInfoListStockHK holds the stock rows of several
 * markets, hangqingInfoListSpotGold holds spot gold rows and hangqingSelfInfoList holds user
 * lists. Each init or plate method looks a row up by exchangeNo, appends a new one if none matches
 * and otherwise refills the existing object in place. User lists persist as .cfg files under
 * SelfConfigPath; addSelftDefine rewrites one and raises OnMarketListItemChanged. Most methods log
 * exceptions through logException and return normally instead of passing them on.
 */
using CommonClassLib;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BaseLib
{
    public unsafe partial class GlobalFunctions
    {
        /// <summary>
        /// Creates or refreshes the grid row for a plate in the AM plate dictionary. With main
        /// empty, key is the plate and the row's exchangeNo; otherwise main must be present and the
        /// row is named by main, DataGridInfo.secondDeli and key joined in that order. The row goes
        /// into hangqingInfoListStockHK, which the HK, KRX and SGXQ variants also fill, so an
        /// exchangeNo shared across those markets resolves to one row.
        /// </summary>
        public static void generaterPlateDataGridInfoStockAMByKey(string key, string main)
        {
            try
            {
                // A null or empty main selects the top-level plate branch; only then is key looked
                // up on its own.
                if (string.IsNullOrEmpty(main))
                {
                    // Only a non-null entry produces a row; a null entry leaves the list
                    // untouched. Any exception from the lookup or the fill is logged by the catch
                    // and not rethrown.
                    if (GlobalValues.plateDataDicStockAM[key] != null)
                    {
                        // Reusing the match keeps one row per exchangeNo, so repeated calls
                        // refresh the object a bound grid already holds instead of appending
                        // copies.
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == key);
                        if (dataGridInfo == null)
                        {
                            dataGridInfo = new DataGridInfo();
                            dataGridInfo.exchangeNo = key;
                            // The row is appended before it is filled, so if the fill throws, a
                            // row with this exchangeNo stays in the list and the next call finds
                            // and refills it.
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                        }
                        // The same identifier stored in exchangeNo is passed to the fill, together
                        // with the AM market list.
                        dataGridInfo.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, key);
                    }
                }
                else if (GlobalValues.plateDataDicStockAM[main] != null)
                {
                    // Sub-plate path: the dictionary check is on main alone, and the composite
                    // name is rebuilt the same way for the lookup, the new row and the fill, so
                    // all three agree.
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == main + DataGridInfo.secondDeli + key);
                    if (dataGridInfo == null)
                    {
                        dataGridInfo = new DataGridInfo();
                        dataGridInfo.exchangeNo = main + DataGridInfo.secondDeli + key;
                        GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                    }
                    dataGridInfo.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, main + DataGridInfo.secondDeli + key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }

        /// <summary>
        /// Same create-or-refresh flow as the AM variant, checked against the HK plate dictionary
        /// and filled through setDataByPlateNameStockHK from AllMarketInfoListStockHK.
        /// </summary>
        public static void generaterPlateDataGridInfoStockHKByKey(string key, string main)
        {
            try
            {
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicStockHK[key] != null)
                    {
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == key);
                        if (dataGridInfo == null)
                        {
                            dataGridInfo = new DataGridInfo();
                            dataGridInfo.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                        }
                        dataGridInfo.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else if (GlobalValues.plateDataDicStockHK[main] != null)
                {
                    // For a sub-plate with main M and key K, the row is found, stored and filled
                    // under M + secondDeli + K, while only M is checked in plateDataDicStockHK.
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == main + DataGridInfo.secondDeli + key);
                    if (dataGridInfo == null)
                    {
                        dataGridInfo = new DataGridInfo();
                        dataGridInfo.exchangeNo = main + DataGridInfo.secondDeli + key;
                        GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                    }
                    dataGridInfo.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// KRX variant: it checks plateDataDicStockKRX and fills through
        /// setDataByPlateNameStockKRX, passing AllMarketInfoListStockHK as the source list and
        /// storing the row in hangqingInfoListStockHK.
        /// </summary>
        public static void generaterPlateDataGridInfoStockKRXByKey(string key, string main)
        {
            try
            {
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicStockKRX[key] != null)
                    {
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == key);
                        if (dataGridInfo == null)
                        {
                            dataGridInfo = new DataGridInfo();
                            dataGridInfo.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                        }
                        dataGridInfo.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else if (GlobalValues.plateDataDicStockKRX[main] != null)
                {
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == main + DataGridInfo.secondDeli + key);
                    if (dataGridInfo == null)
                    {
                        dataGridInfo = new DataGridInfo();
                        dataGridInfo.exchangeNo = main + DataGridInfo.secondDeli + key;
                        GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                    }
                    dataGridInfo.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// SGXQ variant of the same flow, checking plateDataDicStockSGXQ and filling through
        /// setDataByPlateNameStockSGXQ from AllMarketInfoListStockHK.
        /// </summary>
        public static void generaterPlateDataGridInfoStockSGXQByKey(string key, string main)
        {
            try
            {
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicStockSGXQ[key] != null)
                    {
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == key);
                        if (dataGridInfo == null)
                        {
                            dataGridInfo = new DataGridInfo();
                            dataGridInfo.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                        }
                        dataGridInfo.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else if (GlobalValues.plateDataDicStockSGXQ[main] != null)
                {
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == main + DataGridInfo.secondDeli + key);
                    if (dataGridInfo == null)
                    {
                        dataGridInfo = new DataGridInfo();
                        dataGridInfo.exchangeNo = main + DataGridInfo.secondDeli + key;
                        GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                    }
                    dataGridInfo.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }

        /// <summary>
        /// Generic form keyed by TradeType: the plate dictionary comes from TradeDataManager's
        /// entry for tradeType and is handed to setDataByPlateNameStock along with
        /// AllMarketInfoListStockHK. One method can therefore serve any trade type whose manager
        /// entry has a dictionary.
        /// </summary>
        public static void GeneraterPlateDataGridInfoStockByKey(TradeType tradeType, string key, string main)
        {
            try
            {
                var plateDataDicStock = TradeDataManager.Instance[tradeType].plateDataDicStock;
                // A trade type without a plate dictionary is skipped silently, with nothing logged
                // and no row created.
                if (plateDataDicStock == null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(main))
                {
                    if (plateDataDicStock[key] != null)
                    {
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == key);
                        if (dataGridInfo == null)
                        {
                            dataGridInfo = new DataGridInfo();
                            dataGridInfo.exchangeNo = key;
                            GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                        }
                        dataGridInfo.setDataByPlateNameStock(plateDataDicStock, GlobalValues.AllMarketInfoListStockHK, key);
                    }
                }
                else if (plateDataDicStock[main] != null)
                {
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == main + DataGridInfo.secondDeli + key);
                    if (dataGridInfo == null)
                    {
                        dataGridInfo = new DataGridInfo();
                        dataGridInfo.exchangeNo = main + DataGridInfo.secondDeli + key;
                        GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                    }
                    // The same dictionary that passed the check on main is passed into the fill,
                    // so the fill reads from the market chosen by tradeType.
                    dataGridInfo.setDataByPlateNameStock(plateDataDicStock, GlobalValues.AllMarketInfoListStockHK, main + DataGridInfo.secondDeli + key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }

        /// <summary>
        /// Futures counterpart with the same key and main rules, but rows live in hangqingInfoList
        /// and are filled from AllMarketInfoListFutures, so futures plate rows never mix with the
        /// stock rows above.
        /// </summary>
        public static void generaterPlateDataGridInfoFuturesByKey(string key, string main)
        {
            try
            {
                if (string.IsNullOrEmpty(main))
                {
                    if (GlobalValues.plateDataDicFutures[key] != null)
                    {
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoList.FirstOrDefault(m => m.exchangeNo == key);
                        if (dataGridInfo == null)
                        {
                            dataGridInfo = new DataGridInfo();
                            dataGridInfo.exchangeNo = key;
                            GlobalValues.hangqingInfoList.Add(dataGridInfo);
                        }
                        dataGridInfo.setDataByPlateNameFutures(GlobalValues.AllMarketInfoListFutures, key);
                    }
                }
                else if (GlobalValues.plateDataDicFutures[main] != null)
                {
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoList.FirstOrDefault(m => m.exchangeNo == main + DataGridInfo.secondDeli + key);
                    if (dataGridInfo == null)
                    {
                        dataGridInfo = new DataGridInfo();
                        dataGridInfo.exchangeNo = main + DataGridInfo.secondDeli + key;
                        GlobalValues.hangqingInfoList.Add(dataGridInfo);
                    }
                    dataGridInfo.setDataByPlateNameFutures(GlobalValues.AllMarketInfoListFutures, main + DataGridInfo.secondDeli + key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }

        /// <summary>
        /// Finds or creates the futures row for exchangeCode in hangqingInfoList and reloads it on
        /// every call. Codes that begin with SelfDefineMarketListNameStart are read from a .cfg
        /// file named from SelfConfigPath, a backslash, that prefix, exchangeCode and .cfg. All
        /// other codes load by exchange number.
        /// </summary>
        public static void initMarketDataDisplayFutures(string exchangeCode)
        {
            try
            {
                // Rows are matched on exchangeNo, which this method does not assign itself; a
                // later call finds a new row only if the setData method leaves exchangeNo equal to
                // exchangeCode.
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    // exchangeCode must not be null: a null code throws here, and the catch only
                    // logs it.
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFile(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNo(exchangeCode);
                    }
                    // A new row is added only after it loads, so a failed load leaves no row
                    // behind. The plate methods above append first and fill afterwards.
                    GlobalValues.hangqingInfoList.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFile(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNo(exchangeCode);
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }

        /// <summary>
        /// AM stock rows go into hangqingInfoListStockHK and always load by exchange number, with
        /// no self-defined file branch.
        /// </summary>
        public static void initMarketDataDisplayStockAM(string exchangeCode)
        {
            try
            {
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    dataGridInfo.setDataByExchangeNoStockAM(exchangeCode);
                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                }
                else
                {
                    dataGridInfo.setDataByExchangeNoStockAM(exchangeCode);
                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// CN stock rows share hangqingInfoListStockHK and the HK loaders: setDataByFileStockHK for
        /// self-defined codes and setDataByExchangeNoStockHK for the rest.
        /// </summary>
        public static void initMarketDataDisplayStockCN(string exchangeCode)
        {
            try
            {
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }


        //现货黄金
        public static void initMarketDataDisplaySpotGold(string exchangeCode)
        {
            // Spot gold rows have their own list, hangqingInfoListSpotGold. Self-defined codes
            // still load through setDataByFileStockHK, and other codes through
            // setDataByExchangeNoSpotGold.
            try
            {
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoSpotGold(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListSpotGold.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoSpotGold(exchangeCode);
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// Same flow as initMarketDataDisplayStockHK with the code fixed to
        /// GlobalValues.StockHKIndexCode, so no argument is needed.
        /// </summary>
        public static void initMarketDataDisplayStockHKIndex()
        {
            try
            {
                string exchangeCode = GlobalValues.StockHKIndexCode;
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// Same flow with the code fixed to GlobalConstants.StockSell_Code.
        /// </summary>
        public static void initMarketDataDisplayStockSell()
        {
            try
            {
                string exchangeCode = GlobalConstants.StockSell_Code;
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// Finds or creates the HK stock row for exchangeCode in hangqingInfoListStockHK and
        /// reloads it; a new row is appended only after its load returns.
        /// </summary>
        public static void initMarketDataDisplayStockHK(string exchangeCode)
        {
            try
            {
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockHK(exchangeCode);
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// The lookup uses the fixed GlobalValues.StockHKWLNXZCode rather than exchangeCode, so an
        /// existing row under that code is the one reloaded whatever exchangeCode is passed. Unlike
        /// the other init methods, any exception here is rethrown to the caller rather than logged.
        /// </summary>
        public static void initMarketDataDisplayStockWL(string exchangeCode)
        {
            try
            {
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockWL(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(dataGridInfo);
                }
                else
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        dataGridInfo.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        dataGridInfo.setDataByExchangeNoStockWL(exchangeCode);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Adds stockInfo to the self-defined list tabName, both in memory and in its .cfg file,
        /// then raises OnMarketListItemChanged for MarketSelf. A null stockInfo does nothing. A
        /// stock already in the list, matched on code and MarketType together, stops the method
        /// before the file is touched; a message box is shown only when isNotice is true.
        /// </summary>
        public static void addSelftDefine(string tabName, StockInfo stockInfo, bool isNotice = true)
        {
            try
            {
                List<string> list = new List<string>();
                // This is the path the self-define loaders read: SelfConfigPath, a backslash, the
                // prefix, tabName and .cfg.
                string fileName = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + tabName + ".cfg";
                if (stockInfo != null)
                {
                    DataGridInfo dataGridInfoStockHK = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                    if (dataGridInfoStockHK == null)
                    {
                        // A tab that is not loaded yet is read from its file first, so the
                        // duplicate check also covers entries already saved there.
                        initMarketDataDisplaySelfDefine(tabName);
                        dataGridInfoStockHK = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                    }
                    // If no row could be loaded, the duplicate check and the in-memory add are
                    // skipped, but the line is still written to the file below.
                    if (dataGridInfoStockHK != null && dataGridInfoStockHK.StockDataCollection != null)
                    {
                        // The same code under two market types counts as two different stocks.
                        if (dataGridInfoStockHK.StockDataCollection.FirstOrDefault(p => p.code == stockInfo.code && p.MarketType == stockInfo.MarketType) != null)
                        {
                            if (isNotice)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added", null));
                            }
                            return;
                        }
                        // The in-memory collection is updated before the file is rewritten.
                        dataGridInfoStockHK.StockDataCollection.Add(stockInfo);
                    }

                    if (File.Exists(fileName))
                    {
                        // Index 0 of the file content is skipped and not copied into list. Lines
                        // from index 1 onward keep their order, and a line that repeats is kept
                        // only once.
                        string[] stockArray = getFileContent(fileName);
                        for (int i = 1; i < stockArray.Length; i++)
                        {
                            string item = stockArray[i];
                            if (!list.Contains(item))
                            {
                                list.Add(item);
                            }
                        }
                    }

                    // Each line joins exchange, code, name and a numeric market tag with @; for
                    // example, an HK stock gives jiaoyisuo_name@code@name@1. The fixed tags are 1
                    // for StockHK, 2 StockCN, 3 StockAM, 4 FuturesOut, 5 FuturesInner, 8 KRX and
                    // 17 SGQ.
                    string stockStr = "";
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "1";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "2";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "3";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "4";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "5";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "8";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        stockStr = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "17";
                    }
                    else
                    {
                        // Any other market writes jiaoyisuo instead of jiaoyisuo_name, and the
                        // integer value of TradeType as the tag.
                        stockStr = stockInfo.jiaoyisuo + "@" + stockInfo.code + "@" + stockInfo.name + "@" + (int)stockInfo.TradeType;
                    }
                    // An identical line already in the file is not appended again, so exact
                    // duplicates stay out even when the in-memory check was skipped.
                    if (!list.Contains(stockStr))
                    {
                        list.Add(stockStr);
                    }

                    // list now holds the earlier entries plus the new one, without the skipped
                    // first line, and is passed to SaveAddSelfDefineDetail with tabName.
                    SaveAddSelfDefineDetail(list, tabName);
                    // The null-conditional call skips the notification when nothing is subscribed;
                    // subscribers receive the tab name that changed.
                    GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnum.ZDEnumCls.MarketType.MarketSelf, tabName);
                }

            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// Loads or reloads the self-defined list selfTabName from its .cfg file into
        /// hangqingSelfInfoList, reusing the existing row object when there is one.
        /// </summary>
        public static void initMarketDataDisplaySelfDefine(string selfTabName)
        {
            try
            {
                DataGridInfo dataGridInfoStockHK = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == selfTabName);
                bool addToNewFlag = false;
                if (dataGridInfoStockHK == null)
                {
                    dataGridInfoStockHK = new DataGridInfo();
                    // The flag defers adding the new row until its load has finished.
                    addToNewFlag = true;
                }

                // needSynMarketInfo is false while the file loads and is set true again once
                // loading returns, whether or not it succeeded.
                GlobalValues.needSynMarketInfo = false;
                try
                {
                    dataGridInfoStockHK.setDataByFileSelfDefine(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfTabName + ".cfg");
                }
                finally
                {
                    GlobalValues.needSynMarketInfo = true;
                }

                // If the load throws, the finally resets the flag and the outer catch logs the
                // exception, so this add is never reached and a new row that failed to load is
                // dropped.
                if (addToNewFlag)
                {
                    GlobalValues.hangqingSelfInfoList.Add(dataGridInfoStockHK);
                }

            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }

        private static void RemoveStockByMarketType(BindingCollection<StockInfo> infoList, string marketType)
        {
        }

        /// <summary>
        /// Loads the strategy row from SelfConfigPath, the data folder and the selected strategy
        /// file name, and keeps it in hangqingInfoList under GlobalConstants.STARTEGY_CODE.
        /// </summary>
        public static void initMarketDataDisplayStrategy()
        {
            try
            {
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_CODE);
                if (dataGridInfo == null)
                {
                    dataGridInfo = new DataGridInfo();
                    dataGridInfo.setDataByFileStrategy(GlobalValues.SelfConfigPath + "\\data\\" + GlobalValues.ListStrategySelected);
                    GlobalValues.hangqingInfoList.Add(dataGridInfo);
                }
                else
                {
                    // An existing row is removed before the reload and added back after it, which
                    // moves it to the end of hangqingInfoList; if the reload throws, the row stays
                    // removed.
                    GlobalValues.hangqingInfoList.Remove(dataGridInfo);
                    dataGridInfo.setDataByFileStrategy(GlobalValues.SelfConfigPath + "\\data\\" + GlobalValues.ListStrategySelected);
                    GlobalValues.hangqingInfoList.Add(dataGridInfo);
                }
                
            }
            catch (Exception ex)
            {
                logException(ex);
                
            }
        }
        /// <summary>
        /// Converts a displayed price to a real one for MarketType_FuturesOut only. The integer
        /// part is kept and the fractional part is divided by d = unit / 10^getDotLen(0). A null
        /// stockInfo and every other market get the price back unchanged; getDisplayPrice does the
        /// reverse.
        /// </summary>
        public static decimal getRealPrice(StockInfo stockInfo, decimal price)
        {
            try
            {                
                if (stockInfo == null)
                {
                    return price;
                }
                else if(stockInfo.MarketType== GlobalConstants.MarketType_FuturesOut)
                {
                    // Example: unit 200 with getDotLen(0) returning 2 gives d = 2, so a price of
                    // 10.5 becomes 0.5 / 2 + 10 = 10.25.
                    double d = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen(0));

                    // A d of 1 would change nothing and a d of 0 would divide by zero, so both
                    // return the price as given.
                    if (d != 1 && d != 0)
                    {
                        // The decimal-to-int cast truncates toward zero, so -10.5 splits into -10
                        // and -0.5 and, with d = 2, gives -10.25. A price outside the int range
                        // makes this cast throw, and the catch logs it and returns the price
                        // unconverted. d reaches PaseDecimal as text.
                        return (price - (int)price) / PaseDecimal(d+"") + (int)price;
                    }
                    else
                    {
                        return price;
                    }
                }
                else
                {
                    return price;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return price;
            }
        }
        /// <summary>
        /// 港股期权行情不能进行转换，港股的行权价本身就是小的
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static decimal getRealPriceStockHK(StockInfo stockInfo, decimal price)
        {
            try
            {
                // Every input, a null stockInfo included, comes back unchanged.
                return price;
            }
            catch (Exception ex)
            {
                logException(ex);
                return price;
            }
        }
        /// <summary>
        /// Like the decimal and float overloads, this one rescales only MarketType_FuturesOut
        /// prices whose d is not 0 or 1. Casting an out-of-range double to int does not
        /// throw in an unchecked context, so the catch does not cover that case.
        /// </summary>
        public static double getRealPrice(StockInfo stockInfo, double price)
        {
            try
            {
                if (stockInfo == null || stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    return price;
                }
                // d is derived the same way as in the decimal overload; with d = 2, a price of 7.5
                // becomes 0.5 / 2 + 7 = 7.25.
                double d = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen(0));

                if (d != 1 && d != 0)
                {
                    return (price - (int)price) / d + (int)price;
                }
                else
                {
                    return price;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return price;
            }
        }
        /// <summary>
        /// Float overload: the fractional part is taken in float arithmetic, then dividing by the
        /// double d widens the result to double, and the integer part is added back.
        /// </summary>
        public static double getRealPrice(StockInfo stockInfo, float price)
        {
            try
            {
                if (stockInfo == null)
                {
                    return price;
                }
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    double d = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen(0));
                    if (d != 1 && d != 0)
                    {
                        return (price - (int)price) / d + (int)price;
                    }
                    else
                    {
                        return price;
                    }
                }
                else
                {
                    return price;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return price;
            }
        }
        /// <summary>
        /// Reverse of getRealPrice for MarketType_FuturesOut: the fractional part is multiplied by
        /// d = unit / 10^getDotLen(0) and the integer part is kept. With d = 2, a real 10.25
        /// becomes 0.25 × 2 + 10 = 10.5, which undoes the earlier example.
        /// </summary>
        public static decimal getDisplayPrice(StockInfo heyueInfo, decimal realPrice)
        {
            try
            {
                if (heyueInfo == null)
                {
                    return realPrice;
                }
                if (heyueInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    double d = heyueInfo.unit / Math.Pow(10, heyueInfo.getDotLen(0));
                    if (d != 1)
                    {
                        // A real price outside the int range makes the decimal-to-int cast throw,
                        // and the catch then returns realPrice unconverted.
                        return (realPrice - (int)realPrice) * PaseDecimal(d+"") + (int)realPrice;
                    }
                    else
                    {
                        return realPrice;
                    }
                }
                else
                {
                    return realPrice;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return realPrice;
            }
        }
        /// <summary>
        /// Double form of the same conversion. d passes through PaseDouble as text before the
        /// multiplication, and the double-to-int cast here does not throw on overflow in an
        /// unchecked context.
        /// </summary>
        public static double getDisplayPrice(StockInfo heyueInfo, double realPrice)
        {
            try
            {
                if (heyueInfo == null)
                {
                    return realPrice;
                }
                if(heyueInfo.MarketType== GlobalConstants.MarketType_FuturesOut)
                {
                    double d = heyueInfo.unit /Math.Pow(10, heyueInfo.getDotLen(0));
                    if (d != 1)
                    {
                        return (realPrice - (int)realPrice) * PaseDouble(d + "") + (int)realPrice;
                    }
                    else
                    {
                        return realPrice;
                    }
                }
                else
                {
                    return realPrice;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return realPrice;
            }
        }
        /// <summary>
        /// realPrice is returned unchanged for every input.
        /// </summary>
        public static decimal getDisplayPriceStockHK(StockInfo stockInfo, decimal realPrice)
        {
            try
            {
                return realPrice;
            }
            catch (Exception ex)
            {
                logException(ex);
                return realPrice;
            }
        }

        /// <summary>
        /// quantity is returned exactly as given, and stock is not read.
        /// </summary>
        public static string FormatStockCNMarketQuantity(StockInfo stock, string quantity)
        {
            try
            {
                return quantity;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return quantity;
        }

        /// <summary>
        /// Positive values round half away from zero. Negative values are shifted up by half a
        /// unit of the last kept digit and then floored. With decimals = 2, -1.235 becomes
        /// -1.230 and rounds to -1.23, where plain rounding gives -1.24. A decimals value outside
        /// 0..28 makes the rounding throw, and the catch then returns the value unrounded.
        /// </summary>
        public static decimal ChinaRound(decimal value, int decimals)
        {
            try
            {
                if (value < 0)
                {
                    // unit is 1 scaled by 10^-decimals, for example 0.01 when decimals is 2. With
                    // decimals = 1, -2.45 / 0.1 = -24.5, and adding 0.5 and flooring gives -24, so
                    // the result is -2.4.
                    decimal unit = new decimal(1, 0, 0, false, (byte)decimals);
                    return Math.Floor(value / unit + 0.5m) * unit;
                }
                // Zero and positive values take this path; for example, 2.345 with decimals = 2
                // gives 2.35.
                return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return value;
        }

        /// <summary>
        /// Removes one leading marker character from a market data string before display. Input
        /// that isNull treats as empty comes back as an empty string.
        /// </summary>
        public static string getMarketHideData(string data)
        {
            try
            {
                if (isNull(data))
                {
                    return "";
                }
                // The empty-flag check matters because every string starts with an empty string,
                // so without it every value would lose its first character. Only one character is
                // removed.
                if (!string.IsNullOrEmpty(GlobalConstants.MARKET_HIDE_PRICE_FLAG) && data.StartsWith(GlobalConstants.MARKET_HIDE_PRICE_FLAG))
                {
                    return data.Substring(1);
                }
                // This test runs after the hide-flag test, so a value that starts with the flag
                // loses only that character even if a space character follows it.
                if (data.StartsWith(GlobalConstants.Market_Space_Char))
                {
                    return data.Substring(1);
                }
                return data;
            }
            catch (Exception ex)
            {
                logException(ex);

            }
            // Reached only after the catch has logged an exception; the input is then returned
            // unchanged.
            return data;
        }
    }
}
