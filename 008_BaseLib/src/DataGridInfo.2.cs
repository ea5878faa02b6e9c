using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    //表格数据源对象
    public partial class DataGridInfo
    {








        public DataGridInfo(int tabIndex, int beginRow, int endRow)
        {
            this.tabIndex = tabIndex;
            this.oldBeginRow = beginRow;
            this.oldEndRow = endRow;
            this.StockDataCollection = new BindingCollection<StockInfo>();

        }

        public DataGridInfo(int tabIndex, int beginRow, int endRow, int selectedRow)
        {
            this.tabIndex = tabIndex;
            this.oldBeginRow = beginRow;
            this.oldEndRow = endRow;
            this.oldSelectedRow = selectedRow;
            this.StockDataCollection = new BindingCollection<StockInfo>();

        }

//品种列表
        public BindingCollection<StockInfo> StockDataCollection
        {
            get
            {
                return this.stockDataCollection;
            }
            set
            {
                // PropertyChanged fires only when a different collection is assigned. Clear and
                // Add on the same collection do not raise it here.
                if (this.stockDataCollection != value)
                {
                    this.stockDataCollection = value;
                    this.OnPropertyChanged("StockDataCollection");
                }
            }
        }


        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        //股票港股自定义
        public void setDataByFileStockHK(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                // The list name is the text after SelfDefineMarketListNameStart with ".cfg"
                // removed. For "...<marker>Mine.cfg", exchangeNo becomes "Mine". If the marker is
                // missing or at position 0, exchangeNo keeps its previous value.
                int nameEndPos = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (nameEndPos > 0)
                {
                    exchangeNo = fileName.Substring(nameEndPos + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }

                string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                // A missing file returns after the clear and leaves an empty grid.
                if (!File.Exists(configFileName))
                {
                    return;
                }
                string[] lines = GlobalFunctions.getFileContent(configFileName);
                if (lines == null)
                {
                    return;
                }
                for (int i = lines.Length - 1; i > 0; i--)
                {
                    string[] strs = lines[i].Split(',');
                    string strExchange = strs[0].Trim();
                    // The code is the third comma field. A line with fewer than three fields
                    // throws, which ends the load with the rows added so far.
                    string strCode = strs[2].Trim();
                    // A blank code still adds an empty StockInfo, which keeps an empty spacer row
                    // at that position.
                    if (String.IsNullOrEmpty(strCode))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                        continue;
                    }
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(strCode);
                    if (stockInfo == null)
                    {
                        continue;
                    }
                    stockInfo.setMarketDisplayRightStockHK();
                    this.StockDataCollection.Add(stockInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        public void setDataByPlateNameStockHK(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockHK[stra][strb])
                    {
                        // Only the first entry with the commodity number is taken. A commodity
                        // missing from allDataList adds no row.
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockHK[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {
                       
                        this.StockDataCollection.Add(items);
                        
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setDataByPlateNameStockKRX(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockKRX[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockKRX[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {

                        this.StockDataCollection.Add(items);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setDataByPlateNameStockSGXQ(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockSGXQ[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockSGXQ[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {

                        this.StockDataCollection.Add(items);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setDataByPlateNameStockAM(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockAM[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockAM[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {

                        this.StockDataCollection.Add(items);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This works like the plate loaders above, but the plate dictionary is passed in. An
        /// unknown key throws and leaves the grid empty.
        /// </summary>
        public void setDataByPlateNameStock(Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> datasource, List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in datasource[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in datasource[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


    }
}
