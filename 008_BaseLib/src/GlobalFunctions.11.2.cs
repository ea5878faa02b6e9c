using CommonClassLib;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Linq;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 取得标的数据





        #endregion

        #region 各个市场的数据
        /// <summary>
        /// Refreshes a single AM plate or sub-sector grid instead of walking every plate.
        /// </summary>
        public static void generaterPlateDataGridInfoStockAMByKey(string key, string main)
        {

            try
            {
                // An empty or null main means key names a top-level plate. Otherwise key is a
                // sub-sector under main, and the grid key becomes main + secondDeli + key,
                // matching the names built by generaterPlateDataGridInfoStockAM.
                if (string.IsNullOrEmpty(main))
                {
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
                    // Only the main plate entry is checked here; key is not looked up among its
                    // sub-sectors before the grid is created. Any exception from the indexer is
                    // caught below and logged, and no grid is created.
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

                    // Same rule as the AM version: only main is checked, and the grid key is main
                    // + secondDeli + key.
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
        /// <summary>
        /// This is the trade-type-driven form of the per-market ByKey builders, using the same
        /// grid-key rule.
        /// </summary>
        public static void GeneraterPlateDataGridInfoStockByKey(TradeType tradeType, string key, string main)
        {
            try
            {
                // The plate dictionary comes from the per-trade-type manager instead of a fixed
                // global. A trade type without one returns quietly with nothing built.
                var plateDataDicStock = TradeDataManager.Instance[tradeType].plateDataDicStock;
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
                        // Whatever the trade type, quotes come from AllMarketInfoListStockHK and
                        // the grid goes into hangqingInfoListStockHK.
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
                // Futures grids live in the separate hangqingInfoList, so a futures plate key
                // never resolves to a stock grid. Key naming follows the same rule: plain key, or
                // main + secondDeli + key.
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
                logException(exp);
            }
        }


        #endregion

        /// <summary>
        /// Creates or refreshes the grid for one exchange or self-defined list, found in
        /// hangqingInfoList by exchangeCode.
        /// </summary>
        public static void initMarketDataDisplayFutures(string exchangeCode)
        {
            try
            {
                //交易所--名称
                DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoList.Where(p => p.exchangeNo == exchangeCode).FirstOrDefault();
                if (dataGridInfoExChange == null)
                {
                    dataGridInfoExChange = new DataGridInfo();
                    // Codes starting with the self-defined list prefix load their grid from a
                    // config file. Every other code is treated as an exchange number. The same
                    // test runs for new and for existing grids.
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        // The code already starts with SelfDefineMarketListNameStart and the
                        // prefix is added again, so the file name carries it twice. For example,
                        // prefix "S" with code "S1" reads SelfConfigPath\SS1.cfg. The path is
                        // built the same way at both call sites, and they must stay in step.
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
                    // An existing grid is reloaded in place rather than replaced. Any view bound
                    // to this DataGridInfo object keeps its reference and sees the refreshed
                    // content.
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
            try
            {
                //交易所--名称
                DataGridInfo dataGridInfoExChange = GlobalValues.hangqingInfoListStockHK.Where(p => p.exchangeNo == exchangeCode).FirstOrDefault();
                // The new grid's exchangeNo is not assigned here. The lookup above finds it on a
                // later call only if setDataByExchangeNoStockAM sets exchangeNo to exchangeCode.
                if (dataGridInfoExChange == null)
                {
                    dataGridInfoExChange = new DataGridInfo();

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
                logException(exp);
            }

        }
    }
}
