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
        /// CN codes use the StockHK loaders and share hangqingInfoListStockHK.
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
            try
            {
                // Spot gold keeps its own list. Self-defined codes still load through the StockHK
                // file loader.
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
        public static void initMarketDataDisplayStockHKIndex()
        {
            try
            {
                // The code is fixed, so the prefix branch is taken only if StockHKIndexCode itself
                // starts with the prefix.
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
        public static void initMarketDataDisplayStockSell()
        {
            try
            {
                // The code is fixed, so the prefix branch is taken only if StockSell_Code itself
                // starts with the prefix.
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
        /// The lookup is always by StockHKWLNXZCode, whatever exchangeCode is passed, so calls with
        /// different codes reload the same entry. Unlike the other loaders, it rethrows instead of
        /// logging, so callers must handle failures.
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
        /// Adds one instrument to a self-defined tab, both in memory and in the tab's cfg file. A
        /// null stockInfo does nothing. A duplicate, matched on code plus MarketType in the loaded
        /// tab, returns before the file is written and before the change event fires. isNotice only
        /// decides whether a message box is shown.
        /// </summary>
        public static void addSelftDefine(string tabName, StockInfo stockInfo, bool isNotice = true)
        {
            try
            {
                List<string> list = new List<string>();
                string fileName = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + tabName + ".cfg";
                if (stockInfo != null)
                {
                    DataGridInfo dataGridInfoStockHK = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                    if (dataGridInfoStockHK == null)
                    {
                        // Loading the tab first lets the duplicate check see entries already saved
                        // in the file.
                        initMarketDataDisplaySelfDefine(tabName);
                        dataGridInfoStockHK = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                    }
                    // If the tab still has no loaded collection, the entry is written to the file
                    // anyway.
                    if (dataGridInfoStockHK != null && dataGridInfoStockHK.StockDataCollection != null)
                    {
                        if (dataGridInfoStockHK.StockDataCollection.FirstOrDefault(p => p.code == stockInfo.code && p.MarketType == stockInfo.MarketType) != null)
                        {
                            if (isNotice)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added", null));
                            }
                            return;
                        }
                        dataGridInfoStockHK.StockDataCollection.Add(stockInfo);
                    }

                    if (File.Exists(fileName))
                    {
                        string[] stockArray = getFileContent(fileName);
                        // The index starts at 1, so the file's first line is never carried into
                        // the list. Repeated lines collapse into one.
                        for (int i = 1; i < stockArray.Length; i++)
                        {
                            string item = stockArray[i];
                            if (!list.Contains(item))
                            {
                                list.Add(item);
                            }
                        }
                    }

                    // Each line is exchange name, code, name and a type tag, joined by "@". Fixed
                    // tags: StockHK 1, StockCN 2, StockAM 3, FuturesOut 4, FuturesInner 5, KRX 8,
                    // SGQ 17.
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
                        // Any other market writes jiaoyisuo rather than jiaoyisuo_name and uses
                        // the numeric TradeType as its tag.
                        stockStr = stockInfo.jiaoyisuo + "@" + stockInfo.code + "@" + stockInfo.name + "@" + (int)stockInfo.TradeType;
                    }
                    // A line identical to one already in the file is not added again.
                    if (!list.Contains(stockStr))
                    {
                        list.Add(stockStr);
                    }

                    SaveAddSelfDefineDetail(list, tabName);
                    // The event fires only after SaveAddSelfDefineDetail returns. If saving
                    // throws, listeners are not told.
                    GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnum.ZDEnumCls.MarketType.MarketSelf, tabName);
                }

            }
            catch (Exception ex)
            {
                logException(ex);

            }
        }
        /// <summary>
        /// Loads or reloads a self-defined tab from its cfg file into hangqingSelfInfoList. A new
        /// entry is added only after its file has loaded, so a failed load never leaves a new tab
        /// in the list. An existing entry is refreshed in place.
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
                    addToNewFlag = true;
                }

                // needSynMarketInfo is false while the file loads and is set true again once
                // loading returns normally.
                GlobalValues.needSynMarketInfo = false;
                dataGridInfoStockHK.setDataByFileSelfDefine(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfTabName + ".cfg");
                GlobalValues.needSynMarketInfo = true;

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
                    // Removing and adding back puts the reloaded entry at the end of
                    // hangqingInfoList. If loading throws between Remove and Add, the entry stays
                    // out of the list and the error is only logged.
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



    }
}
