/*
 * Serves the all-market quote window in three ways: it picks the column layout file and tab strip
 * contents for the current market, switches the shown grid to a plate or sub-plate, and filters
 * the rows of dgvWolun by a search condition. Tab items made by the SetTabCtrlPage overloads carry
 * a display key in Name and an exchange key in Tag. GetTabIdxByExchange searches those two in that
 * order, and SetFormColor compares the Tag and Exchange against the same keys. ChangePlate finds
 * grid data through GetDataGridInfoByPlateInfo, which builds missing grid data on demand, and then
 * records the plate as the form's Exchange. ChkInput and ChkRank check range boxes, using -1 for
 * an empty box, and ShowDataByCondition keeps the rows that pass ChkStockInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.DraraVio;
using CommonClassLib;
using FenneLio.FormMarket;
using DataGridView = System.Windows.Forms.DataGridView;
using DevExpress.XtraTab;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;

namespace FenneLio
{
    /// <summary>
    /// FormAllMarket 全市场
    /// </summary>
    public partial class FormAllMarket : FormMarketBaseForm, FormInterface
    {
        #region 函数
        /// <summary>
        /// Picks the column display file from the window's market type and, for futures and stock
        /// markets, from Exchange as well. In the StockHA branch the exact exchange matches are
        /// tested before the substring test for "HK", so each exact code keeps its own file; any
        /// exchange left over falls to the StockAM file. Market types with no branch, Option
        /// included, get an empty string.
        /// </summary>
        private string GetCurrentDataGridColConfigInfo()
        {
            string curColConfigFile = "";
            if (this.winMarketType == ZDEnumCls.MarketType.MarketSelf)
            {
                curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_SelfDefine;
            }
            else if (this.winMarketType == ZDEnumCls.MarketType.Futures)
            {
                // Futures exchanges for which IsFuturesCNOut is true get a layout of their own.
                if (ExchangeCode.IsFuturesCNOut(this.Exchange))
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_FuturesINE;
                }
                else
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_Futures;
                }
            }
            else if (this.winMarketType == ZDEnumCls.MarketType.FuturesCN)
            {
                curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_FuturesCN;
            }
            else if (this.winMarketType == ZDEnumCls.MarketType.StockHA)
            {
                if (this.Exchange == EXCHANGE_INDEX)
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_Index;
                }
                else if (this.Exchange == EXCHANGE_HKEX)
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                }
                else if (this.Exchange == "NASD")
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockAM;
                }
                else if (this.Exchange == EXCHANGE_KRX)
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockKR;
                }
                else if (this.Exchange == EXCHANGE_STKSELL)
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                }
                else if (this.Exchange == EXCHANGE_SGQ)
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockSGQ;
                }
                else if (this.Exchange == "XSSC" || this.Exchange == "XSEC")
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockCN;
                }
                else if (this.Exchange.IndexOf("HK") != -1)
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                }
                else
                {
                    curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockAM;
                }
            }
            else if (this.winMarketType == ZDEnumCls.MarketType.Spot)
            {
                curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_SpotGold;
            }
            else if (this.winMarketType != ZDEnumCls.MarketType.Option && this.MarketType == ZDEnumCls.MarketType.WarrantNXZ)
            {
                curColConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ;
            }

            return curColConfigFile;
        }

        /// <summary>
        /// Rebuilds the submenu under toolStripMenuItem_AddSelfDefine and hands
        /// toolStripMenuItem_AddSelfDefine_Click to the helper as the click handler; any failure is
        /// logged, not rethrown.
        /// </summary>
        private void GenerateSelfDefineSubMenu()
        {
            try
            {
                EventHandler handler = new EventHandler(toolStripMenuItem_AddSelfDefine_Click);
                GlobalFunctions.generateSelfDefineSubMenu(ref toolStripMenuItem_AddSelfDefine, ref handler);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        /// <summary>
        /// Fills a tab strip from plain codes: Name and Text show the code, and Tag holds the key
        /// mapped by GetExchangeFromCode. CreateItemList runs first so that Items holds one control
        /// per entry before the loop indexes it. RefreshBtn sits outside the try, so the strip is
        /// redrawn even when filling fails part way. Only this overload also recalculates widths.
        /// </summary>
        private void SetTabCtrlPage(List<string> tabLst, ZDMenuItemControl tabCtrl)
        {
            try
            {
                tabCtrl.CreateItemList(tabLst.Count);
                for (int i = 0; i < tabLst.Count; i++)
                {
                    string exCode = tabLst[i];
                    Control child = tabCtrl.Items[i];
                    child.Name = exCode;
                    child.Text = exCode;
                    child.Tag = this.GetExchangeFromCode(exCode);
                }

                tabCtrl.CalWidth();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            tabCtrl.RefreshBtn();
        }

        /// <summary>
        /// Fills a tab strip from exchange records, showing the name as text while Name and Tag
        /// both carry the code, so a search by key or by Tag finds the same item.
        /// </summary>
        private void SetTabCtrlPage(List<JiaoYiSuoInfo> tabLst, ZDMenuItemControl tabCtrl)
        {
            try
            {
                tabCtrl.CreateItemList(tabLst.Count);
                for (int i = 0; i < tabLst.Count; i++)
                {
                    Control child = tabCtrl.Items[i];
                    child.Name = tabLst[i].code;
                    child.Text = tabLst[i].name;
                    child.Tag = tabLst[i].code;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            tabCtrl.RefreshBtn();
        }

        /// <summary>
        /// Maps a tab code to the key kept in the tab's Tag. The INE code becomes "NY-INE", and the
        /// texts that getTxtByKey returns for browsing history and held stocks become the fixed
        /// keys "BrowsingHistory" and "HoldStock", which SetFormColor compares against. Any other
        /// code is its own key.
        /// </summary>
        private string GetExchangeFromCode(string code)
        {
            if (code == GlobalConstants.TRADE_HEYUE_TYPE_INE)
            {
                return "NY-INE";
            }
            if (code == GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory"))
            {
                return "BrowsingHistory";
            }
            if (code == GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold"))
            {
                return "HoldStock";
            }
            return code;
        } 

        /// <summary>
        /// Fills a tab strip from page records, with the page name as both Name and Text and the
        /// page's exchange in Tag.
        /// </summary>
        private void SetTabCtrlPage(List<pageInfo> tabLst, ZDMenuItemControl tabCtrl)
        {
            try
            {
                tabCtrl.CreateItemList(tabLst.Count);
                for (int i = 0; i < tabLst.Count; i++)
                {
                    pageInfo pageTemp = tabLst[i];
                    Control child = tabCtrl.Items[i];
                    child.Name = pageTemp.pageName;
                    child.Text = pageTemp.pageName;
                    child.Tag = pageTemp.pageExchange;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            tabCtrl.RefreshBtn();
        }

        /// <summary>
        /// 函数名：ChangeSelectedStockInfoByType
        /// 功能描述：按照类型选择商品 
        /// 入参：string类型（中文 英文 代码）
        /// 返 回 值：无
        /// 完成日期：2013-07-01
        /// </summary>
        public void ChangeSelectedStockInfoByType(string type)
        {
            try
            {
                // While data is loading, the request is dropped and not queued; otherwise the
                // shared helper selects in the grid returned by GetCurDgvByMarket.
                if (GlobalValues.IsLoadingDataFlag == true)
                {
                    return;
                }

                //调用公用方法
                GlobalFunctions.ChangeSelectedStockInfoByType(type, this.GetCurDgvByMarket());                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Switches the selected tab of the current market to a plate. The plate type picks the
        /// dictionary: an empty type means futures, each known stock type has its own, and any
        /// other type returns before anything changes. A plate with no main is first-level and
        /// keyed by key alone; a plate with a main is a sub-plate keyed by main,
        /// DataGridInfo.secondDeli and key, so main "A" and key "B" give "A" + secondDeli + "B".
        /// The caption changes first, but Exchange and the previous-plate fields change only when
        /// grid data is found or built.
        /// </summary>
        private void ChangePlate(PlateInfo plateInfo)
        {
            try
            {
                ZDMenuItemControl tabCtrl = null;                

                // Only the Futures and StockHA markets pick a tab strip here; for other markets
                // tabCtrl stays null.
                if (this.MarketType == ZDEnumCls.MarketType.Futures)
                {
                    tabCtrl = this.tabFutures;
                }
                else if (this.MarketType == ZDEnumCls.MarketType.StockHA)
                {
                    tabCtrl = this.tabHA;
                }
                Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDic;
                if (string.IsNullOrEmpty(plateInfo.type))
                {
                    plateDataDic = GlobalValues.plateDataDicFutures;
                }
                else if (plateInfo.type == "StockHK")
                {
                    plateDataDic = GlobalValues.plateDataDicStockHK;
                }
                else if (plateInfo.type == "StockAM")
                {
                    plateDataDic = GlobalValues.plateDataDicStockAM;
                }
                else if (plateInfo.type == "StockKRX")
                {
                    plateDataDic = GlobalValues.plateDataDicStockKRX;
                }
                else if (plateInfo.type == "StockSGXQ")
                {
                    plateDataDic = GlobalValues.plateDataDicStockSGXQ;
                }
                else if (plateInfo.type == TradeType.StockHK.ToString())
                {
                    plateDataDic = TradeDataManager.Instance[TradeType.StockHK].plateDataDicStock;
                }
                else
                {
                    return;
                }


                string exchange = "";
                if (string.IsNullOrEmpty(plateInfo.main))
                {
                    //说明是第一级
                    if (this.HasDicByPlateInfo(plateInfo))
                    {
                        tabCtrl.SelectedTabPage.Text = BusinessFunction.getPlateNameGroupByKey(plateInfo.key, plateDataDic);
                        tabCtrl.SelectedTabPage.Name = plateInfo.key;
                        tabCtrl.RefreshBtn();

                        exchange = plateInfo.key;
                        DataGridInfo curData = this.GetDataGridInfoByPlateInfo(plateInfo,exchange);
                        // When no grid data can be found or built, Exchange and the previous-plate
                        // fields keep the old plate even though the caption has already changed.
                        if (curData != null)
                        {
                            curData.oldEndRow = 0;
                            curData.oldBeginRow = 0;

                            if (this.MarketType == ZDEnumCls.MarketType.Futures)
                            {
                                // The previous plate is kept per market, so Futures and StockHA
                                // each remember their own last plate key.
                                this.prvFuturesBankuai = plateInfo.key;
                            }
                            else if (this.MarketType == ZDEnumCls.MarketType.StockHA)
                            {
                                this.prvStockBankuai = plateInfo.key;
                            }

                            this.Exchange = plateInfo.key;
                        }

                    }

                }
                else
                {
                    // The joined sub-plate key names the tab, finds the grid data and becomes
                    // Exchange, so all three stay the same string.
                    exchange = plateInfo.main + DataGridInfo.secondDeli + plateInfo.key;
                    tabCtrl.SelectedTabPage.Text = BusinessFunction.getPlateNameSubByKey(plateInfo.main, plateInfo.key, plateDataDic);
                    tabCtrl.SelectedTabPage.Name = exchange;
                    tabCtrl.RefreshBtn();

                    DataGridInfo curData = this.GetDataGridInfoByPlateInfo(plateInfo,exchange);
                    if (curData != null)
                    {
                        curData.oldEndRow = 0;
                        curData.oldBeginRow = 0;

                        if (this.MarketType == ZDEnumCls.MarketType.Futures)
                        {
                            this.prvFuturesBankuai = plateInfo.main + DataGridInfo.secondDeli + plateInfo.key;
                        }
                        else if (this.MarketType == ZDEnumCls.MarketType.StockHA)
                        {
                            this.prvStockBankuai = plateInfo.main + DataGridInfo.secondDeli + plateInfo.key;
                        }
                        this.Exchange = plateInfo.main + DataGridInfo.secondDeli + plateInfo.key;
                    }
                }
                // Widths are recalculated only after the caption text has changed.
                if (tabCtrl != null)
                {
                    tabCtrl.CalWidth();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finds the grid data whose exchangeNo equals the given key. Futures plates search
        /// hangqingInfoList, and every stock plate type searches hangqingInfoListStockHK. On a miss
        /// it asks the matching generator to build grid data for key and main, then searches once
        /// more. The result is null only if that build made no entry with this key, or if the type
        /// is unknown.
        /// </summary>
        private DataGridInfo GetDataGridInfoByPlateInfo(PlateInfo plateInfo, string exchange)
        {
            DataGridInfo dataGrid = null;
            if (string.IsNullOrEmpty(plateInfo.type))
            {
                //期货
                dataGrid = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGrid == null)
                {
                    GlobalFunctions.generaterPlateDataGridInfoFuturesByKey(plateInfo.key, plateInfo.main);
                    dataGrid = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchange);
                }
            }
            else if (plateInfo.type == "StockHK")
            {
                dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGrid == null)
                {
                    GlobalFunctions.generaterPlateDataGridInfoStockHKByKey(plateInfo.key, plateInfo.main);
                    dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                }
            }
            else if (plateInfo.type == "StockKRX")
            {
                dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGrid == null)
                {
                    GlobalFunctions.generaterPlateDataGridInfoStockKRXByKey(plateInfo.key, plateInfo.main);
                    dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                }
            }
            else if (plateInfo.type == "StockSGXQ")
            {
                dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGrid == null)
                {
                    GlobalFunctions.generaterPlateDataGridInfoStockSGXQByKey(plateInfo.key, plateInfo.main);
                    dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                }
            }
            else if (plateInfo.type == "StockAM")
            {
                dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGrid == null)
                {
                    GlobalFunctions.generaterPlateDataGridInfoStockAMByKey(plateInfo.key, plateInfo.main);
                    dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                }
            }
            else if (plateInfo.type == TradeType.StockHK.ToString())
            {
                dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGrid == null)
                {
                    GlobalFunctions.GeneraterPlateDataGridInfoStockByKey(TradeType.StockHK, plateInfo.key, plateInfo.main);
                    dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                }
            }
            return dataGrid;
        }

        /// <summary>
        /// Reports whether the type's plate dictionary holds an entry for key. The Dictionary
        /// indexer is used, so an absent key throws KeyNotFoundException instead of returning
        /// false. False comes only from an unknown type or from a stored null value.
        /// </summary>
        private bool HasDicByPlateInfo(PlateInfo plateInfo)
        {
                      
            Dictionary<string, List<CommonClassLib.PlateCommodityInfo>> pDic;

            if (string.IsNullOrEmpty(plateInfo.type))
            {
                pDic = GlobalValues.plateDataDicFutures[plateInfo.key];
                
            }
            else if (plateInfo.type == "StockHK")
            {
                pDic = GlobalValues.plateDataDicStockHK[plateInfo.key];
            }
            else if (plateInfo.type == "StockKRX")
            {
                pDic = GlobalValues.plateDataDicStockKRX[plateInfo.key];
            }
            else if (plateInfo.type == "StockAM")
            {
                pDic = GlobalValues.plateDataDicStockAM[plateInfo.key];
            }
            else if (plateInfo.type == "StockSGXQ")
            {
                pDic = GlobalValues.plateDataDicStockSGXQ[plateInfo.key];
            }
            else if (plateInfo.type == TradeType.StockHK.ToString())
            {
                pDic = TradeDataManager.Instance[TradeType.StockHK].plateDataDicStock[plateInfo.key];
            }
            else
            {
                return false;
            }
            if (pDic != null)
            {
                return true;
            }
            return false;//不存在

        }

        /// <summary>
        /// Reapplies the color scheme. Every grid restyles itself, and each StockInfo collection
        /// bound to a grid is restyled. dgvSM gets multi-select when the selected tab's Tag, or the
        /// current Exchange, is one of the keys "BrowsingHistory" or "HoldStock" made by
        /// GetExchangeFromCode. An error is logged, and every step after the failing one is
        /// skipped.
        /// </summary>
        private void SetFormColor()
        {

            try
            {
                this.dgvSM.RefreshStyle();
                if (this.tabSM.SelectedTabPage != null && this.tabSM.SelectedTabPage.Tag != null && this.tabSM.SelectedTabPage.Tag.ToString() == "HoldStock")
                {
                    this.dgvSM.MultiSelect = true;
                }
                if (this.Exchange == "BrowsingHistory" || this.Exchange == "HoldStock")
                {
                    this.dgvSM.MultiSelect = true;
                }
                this.dataGrid_HangQing.RefreshStyle();
                this.dgvFutures.RefreshStyle();
                this.dgvFCN.RefreshStyle();
                this.dgvWolun.RefreshStyle();

                if (this.dgvSM.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(this.dgvSM.DataSource as BindingCollection<StockInfo>);
                }
                if (this.dataGrid_HangQing.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(this.dataGrid_HangQing.DataSource as BindingCollection<StockInfo>);
                }
                if (this.dgvFutures.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(this.dgvFutures.DataSource as BindingCollection<StockInfo>);
                }
                if (this.dgvFCN.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(this.dgvFCN.DataSource as BindingCollection<StockInfo>);
                }

                this.btnShowCondition.BackColor = GlobalValues.MainMouseEnterBackColor;
                this.pnlSearchCondition.BorderColor = GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                this.ZDOptionInfo.RstCtrlColor();

                if (this.MarketPopMenu != null)
                {
                    this.MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                }
                // The five market labels are set to red whatever the color scheme.
                this.label_Self.ForeColor = Color.Red;
                this.label_StockHA.ForeColor = Color.Red;
                this.label_Futures.ForeColor = Color.Red;
                this.label_InnerFutures.ForeColor = Color.Red;
                this.label_SpotGold.ForeColor = Color.Red;
                this.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Finds a strip item first by Name through IndexOfKey and, failing that, by Tag, and
        /// returns -1 when neither matches. SetTabCtrlPage stores the INE code as Name but "NY-INE"
        /// as Tag, so a search for "NY-INE" misses the key and is found by the Tag scan.
        /// </summary>
        private int GetTabIdxByExchange(ZDMenuItemControl tab, string exchangeNo)
        {
            int idx = tab.IndexOfKey(exchangeNo);
            if (idx == -1)
            {
                foreach (Label child in tab.Items)
                {
                    if (child.Tag != null && child.Tag.ToString() == exchangeNo)
                    {
                        return tab.Items.IndexOf(child);
                    }
                }
            }
            return idx;
        }

        /// <summary>
        /// Same two-step search as the overload above, run over the pages of a ZDTabControl.
        /// </summary>
        private int GetTabIdxByExchange(BaseLib.TelnoRio.Controls.ZDTabControl tab, string exchangeNo)
        {
            int idx = tab.IndexOfKey(exchangeNo);
            if (idx == -1)
            {
                foreach (XtraTabPage page in tab.TabPages)
                {
                    if (page.Tag != null && page.Tag.ToString() == exchangeNo)
                    {
                        return tab.TabPages.IndexOf(page);
                    }
                }
            }
            return idx;
        }
        #endregion

        #region 响应行情数据

        /// <summary>
        /// 函数名：ShowDataByCondition
        /// 功能描述：通过查询条件进行数据显示 
        /// 入参：无
        /// 返 回 值：无
        /// 完成日期：2013-09-11
        /// </summary>
        private void ShowDataByCondition()
        {
            // Rows are bound to dgvWolun; stockFirstRow is the stock row pinned above the results
            // when a code is entered.
            StockInfo stockFirstRow = null;
            DataGridView dgv = this.dgvWolun;
            if (!string.IsNullOrEmpty(condition.stockCode))
            {
                //输入的为：“code"，需要格式化
                if (condition.stockCode.Contains('：'))
                {
                    condition.stockCode = condition.stockCode.Split('：')[0];
                }
                
                // The code is looked up among the rows of the HKEX grid. If no row has it, the
                // grid is emptied, prvDs and the total label are cleared, and no filtering
                // happens.
                stockFirstRow = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == EXCHANGE_HKEX).StockDataCollection.Where(x => x.commodityNo == condition.stockCode).FirstOrDefault();
                if (stockFirstRow == null)
                {
                    //第一条不存在，说明没有对应的内容
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // startReceiveMarketDataFlag is false for the length of each DataSource swap
                    // and set back to true right after it.
                    dgv.DataSource = new List<StockInfo>();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    this.prvDs = null;
                    this.lblTotalCondition.Text = string.Empty;
                    return;
                }
            }
            // Source rows come from the grid data whose exchangeNo is StockHKWLNXZCode, an
            // underscore, and the value chosen in comboBox_exchange_WLNXZ.
            DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode + "_" + comboBox_exchange_WLNXZ.SelectedValue);
            BindingCollection<StockInfo> ds = new BindingCollection<StockInfo>();
            if (condition.IsSearchInfoEmpty())
            {
                // With an empty condition the whole collection is bound as it is, and no row is
                // pinned.
                ds = dataGridInfo.StockDataCollection;
            }
            else
            {
                //条件不为空
                foreach (StockInfo info in dataGridInfo.StockDataCollection.Where(x => ChkStockInfo(condition, x)))
                {
                    ds.Add(info);
                }
                if (stockFirstRow != null)
                {
                    // The expiry is blanked on the stock row object itself, which is then inserted
                    // at index 0 above the filtered rows.
                    stockFirstRow.FExpireDate = string.Empty;
                    ds.Insert(0, stockFirstRow);
                }
            }
            GlobalValues.startReceiveMarketDataFlag = false;
            dgv.DataSource = ds;
            GlobalValues.startReceiveMarketDataFlag = true;
            // prvDs remembers what is now bound, or null when the code search found nothing.
            this.prvDs = ds;
            if (stockFirstRow != null)
            {
                // Runs only when a row was pinned. Row 0's selection colors equal the normal
                // colors, so row 0 never looks selected. A grid that holds only the pinned row
                // gets no selection move.
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    // 代码现在在第1行，而用户可能选择了第0行，此处通过设置单元格的 SelectionBackColor 将第0行的选择色去掉
                    dgv.Rows[0].Cells[i].Style.SelectionForeColor = GlobalValues.MarketDataForeColor;
                    dgv.Rows[0].Cells[i].Style.SelectionBackColor = GlobalValues.MarketBackColor;
                }

                // 代码置顶，因此将选中行设置为第1行
                if (dgv.RowCount > 1)
                {
                    dgv.Rows[1].Selected = true;
                }
            }
            // Sorting is turned off on every column, so a header click cannot reorder rows and
            // move the pinned row away from index 0.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.Refresh();
            // The selection handler is called directly, so its work runs for the new binding even
            // when the selection itself did not change.
            dataGrid_HangQing_SelectionChanged(dgv, new EventArgs());
            this.lblTotalCondition.Text = this.GetTotalCondition(condition);
        }

        /// <summary>
        /// Checks one optional numeric box. An empty box is accepted and yields -1. Text that is
        /// not a decimal, or is negative, shows the message, focuses the box and returns false.
        /// Because negative text is rejected, -1 can only mean empty. The label loses a trailing
        /// full-width or ASCII colon for the message, so "Price：" becomes "Price".
        /// </summary>
        private bool ChkInput(ZDTextEdit inputCtrl, out decimal outputStr, string inputName)
        {
            outputStr = -1;
            if (!string.IsNullOrEmpty(inputCtrl.Text))
            {
                if (!decimal.TryParse(inputCtrl.Text, out outputStr) || (outputStr < 0))
                {
                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100700"), inputName.TrimEnd('：').TrimEnd(':')));
                    inputCtrl.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the message and focuses inputCtrl when the range is reversed, such as min 5 with
        /// max 3; returns true otherwise.
        /// </summary>
        private bool ChkRank(decimal min, decimal max, string inputName, ZDTextEdit inputCtrl)
        {
            // The order check runs only when both bounds are set. An equal min and max passes
            // and matches the rows with exactly that value.
            if ((min != -1) && (max != -1))
            {
                if (min > max)
                {
                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100701"), inputName.TrimEnd('：').TrimEnd(':')));
                    inputCtrl.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the row passes every non-empty condition. Each range bound is
        /// inclusive on both ends, so a row whose value equals a bound is kept. A bound below
        /// zero means "not set", matching the -1 that ChkInput writes for an empty box.
        /// </summary>
        private bool ChkStockInfo(SearchInfo condition, StockInfo info)
        {
            //过滤到期日
            string expiredDate = GetValue(info.FExpireDate);
            string callPutFlag = GetValue(info.FCallPutFlag);
            //条件1
            if (!string.IsNullOrEmpty(condition.stockCode))
            {
                //code/name 
                if (!(info.FStrikeCommodityNo.Contains(condition.stockCode) || info.FStrikeCommodityNo.Contains(condition.stockCode)))
                {
                    return false;
                }

            }
            //条件2
            if (condition.endDateKind > 0)
            {
                // The cutoffs are today plus 3, 6 and 12 months as yyyy-MM-dd text, and such
                // strings order like dates only if expiredDate uses the same format. Kind 1 keeps
                // expiries before the 3-month cutoff, 2 keeps [3, 6), 3 keeps [6, 12) and 4 keeps
                // 12 months and later. An expiry 4 months out passes only kind 2, and a kind above
                // 4 filters nothing.
                string month3 = System.DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd");
                string month6 = System.DateTime.Now.AddMonths(6).ToString("yyyy-MM-dd");
                string month12 = System.DateTime.Now.AddMonths(12).ToString("yyyy-MM-dd");
                //3月内
                if (condition.endDateKind == 1)
                {
                    //如果expiredDate>=month3 ->false
                    if (expiredDate.CompareTo(month3) >= 0)
                    {
                        return false;
                    }
                }
                else if (condition.endDateKind == 2)
                {
                    //3-6
                    if ((expiredDate.CompareTo(month3) < 0) || (expiredDate.CompareTo(month6) >= 0))
                    {
                        return false;
                    }
                }
                else if (condition.endDateKind == 3)
                {
                    if ((expiredDate.CompareTo(month6) < 0) || (expiredDate.CompareTo(month12) >= 0))
                    {
                        return false;
                    }
                }
                else if (condition.endDateKind == 4)
                {
                    if (expiredDate.CompareTo(month12) < 0)
                    {
                        return false;
                    }
                }
            }
            //条件3

            if (!string.IsNullOrEmpty(condition.type))
            {
                string tempType = "";
                //牛证
                if ((info.FReceivePrice == 0) && (callPutFlag == "C"))
                {
                    tempType = "1";
                }
                //熊证
                else if ((info.FReceivePrice == 0) && (callPutFlag == "P"))
                {
                    tempType = "2";
                }
                //界内认购
                else if ((info.FReceivePrice != 0) && (callPutFlag == "C"))
                {
                    tempType = "3";
                }
                //界内认沽
                else if ((info.FReceivePrice != 0) && (callPutFlag == "P"))
                {
                    tempType = "4";
                }
                // condition.type can hold several codes: "13" keeps codes 1 and 3. The empty check
                // is needed because every string contains the empty string, so a row whose flag is
                // neither C nor P would otherwise pass.
                if ((!condition.type.Contains(tempType)) || (string.IsNullOrEmpty(tempType)))
                {
                    return false;
                }
            }
            //条件4
            if ((!string.IsNullOrEmpty(condition.publisher)) && (condition.publisher != info.Fpublisher))
            {
                return false;
            }
            //条件5
            if (condition.strikePriceStart >= 0)
            {
                // With a start of 10 and an end of 20, strike prices 10, 15 and 20 are kept and
                // 9.5 is dropped; the other ranges below follow the same rule.
                if (condition.strikePriceStart > info.FStrikePrice)
                {
                    return false;
                }
            }
            if (condition.strikePriceEnd >= 0)
            {
                if (condition.strikePriceEnd < info.FStrikePrice)
                {
                    return false;
                }
            }
            //条件6
            if (condition.strikeRateStart >= 0)
            {
                if (condition.strikeRateStart > info.FStrikeRate)
                {
                    return false;
                }
            }
            if (condition.strikeRateEnd >= 0)
            {
                if (condition.strikeRateEnd < info.FStrikeRate)
                {
                    return false;
                }
            }
            //条件7
            if (condition.receivePriceStart >= 0)
            {
                if (condition.receivePriceStart > info.FReceivePrice)
                {
                    return false;
                }
            }
            if (condition.receivePriceEnd >= 0)
            {
                if (condition.receivePriceEnd < info.FReceivePrice)
                {
                    return false;
                }
            }
            //条件8
            decimal totalNumber = 0;
            // totalNumber is text. When it does not parse, TryParse leaves 0, so such a row passes
            // any end bound and fails any start bound above 0.
            decimal.TryParse(info.totalNumber, out totalNumber);
            if (condition.totalNumberStart >= 0)
            {
                if (condition.totalNumberStart > totalNumber)
                {
                    return false;
                }
            }
            if (condition.totalNumberEnd >= 0)
            {
                if (condition.totalNumberEnd < totalNumber)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion



    }
}
