/*
 * Builds the tab strips and grid wiring of the all-market window for its current market type.
 * InitTabCtrlHeader fills the exchange tabs and picks one. It keeps the futures, futures-CN and
 * stock lists cached in fields. InitTabCtrlFooter fills the commodity strip for the selected
 * Exchange and hands the main-contract tab to InitFutureFooterMain, which lists plates instead.
 * InitDataGrid rebinds a grid from a column config and a data source, and RstDgvEvent attaches the
 * drag, mouse, selection and scroll handlers that fit winMarketType. Every method except
 * RstDgvEvent catches and logs its exceptions instead of throwing.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLio.FormMarket;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormAllMarket : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Rebuilds the exchange tab strip for the current MarketType and can select a remembered
        /// or default exchange. The self-market, futures-CN and spot strips are refilled on every
        /// call. The futures and stock strips are built only while their cached list is null, so
        /// later calls reuse the existing pages. When isChgSelTab is false, pages are built but the
        /// selected index is left alone. An exception is logged and the method returns normally,
        /// possibly with a partly built strip.
        /// </summary>
        private void InitTabCtrlHeader(bool isChgSelTab = true)
        {
            try
            {
                // Stays empty unless a branch sets it, and then the final selection step is
                // skipped. In the stock branch this happens on every call after the first, because
                // its assignment sits inside the null check.
                string selectedExchange = "";
                ZDMenuItemControl zDMenuItemControl = null;
                if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.MarketSelf)
                {
                    zDMenuItemControl = this.tabSM;
                    // The self list is read again on each call. The selection handler is then
                    // invoked directly with null event arguments, before the remembered tab is
                    // selected at the end of the method.
                    this.selfTabList = GetSelfTabList();
                    this.SetTabCtrlPage(this.selfTabList, this.tabSM);
                    this.tabHeader_SelectedIndexChanged(this.tabSM, null);
                    if (!string.IsNullOrEmpty(this.prvSelExchangeSelf))
                    {
                        selectedExchange = this.prvSelExchangeSelf;
                    }
                    this.btnSelfmarket.BringToFront();
                }
                else if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.Futures)
                {
                    zDMenuItemControl = this.tabFutures;
                    // Only the first call builds the futures list, so the plate tab below is also
                    // added just once.
                    if (this.tabFuturesList == null)
                    {
                        // Each line of config\exchangeList.ini under the current directory becomes
                        // one exchange entry. When getFileContent returns null, the file adds
                        // nothing and only global exchanges remain.
                        string[] fileLines = GlobalFunctions.getFileContent(GlobalFunctions.getCurrentDirectory() + "\\config\\exchangeList.ini");
                        List<JiaoYiSuoInfo> fileExchanges;
                        if (fileLines == null)
                        {
                            this.tabFuturesList = new List<JiaoYiSuoInfo>();
                            fileExchanges = new List<JiaoYiSuoInfo>();
                        }
                        else
                        {
                            this.tabFuturesList = new List<JiaoYiSuoInfo>();
                            fileExchanges = (from x in fileLines
                                    select ExchangeCode.Convert(x)).ToList();
                        }
                        // Keeps the file entries except CN-out exchanges, and drops the
                        // main-contract entry unless AllowShowMainContract is set. File order is
                        // kept, so the file decides the first tabs.
                        this.tabFuturesList = (from p in fileExchanges
                                               where (p.name != GlobalConstants.TRADE_HEYUE_TYPE_MAIN || GlobalValues.AllowShowMainContract) && !ExchangeCode.IsFuturesCNOut(p.code)
                                               select p).ToList();
                        // Appends each global exchange that is neither an inner futures contract
                        // nor CN-out and has no entry yet with the same code or name, using its
                        // code as display name. For example, if the file lists CME and the global
                        // list holds CME and EUREX, only EUREX is appended, named "EUREX".
                        this.tabFuturesList.AddRange(from p in GlobalValues.ExchangeList
                                                     where !GlobalFunctions.isInnerFuturesContract(p.code) && !ExchangeCode.IsFuturesCNOut(p.code) && this.tabFuturesList.FirstOrDefault((JiaoYiSuoInfo x) => x.code == p.code || x.name == p.name) == null
                                                     select new JiaoYiSuoInfo
                                                     {
                                                         code = p.code,
                                                         name = p.code
                                                     });
                        // CN-out exchanges from the file are added last, and only those whose
                        // futures trade config reports IsOpen. A code with no config entry gets
                        // a new one from the indexer, which is not open.
                        this.tabFuturesList.AddRange(from p in fileExchanges
                                                     where ExchangeCode.IsFuturesCNOut(p.code) && TradeConfigDataManager.FuturesInstance[p.code].IsOpen
                                                     select p);
                        // Drops the first entry whose code is the options type. When there is
                        // none, Remove gets null and the list is unchanged.
                        this.tabFuturesList.Remove(this.tabFuturesList.FirstOrDefault((JiaoYiSuoInfo x) => x.code == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN));
                        this.SetTabCtrlPage(this.tabFuturesList, zDMenuItemControl);
                        // A plate tab follows the exchange tabs only when futures plate data
                        // exists. It shows the last chosen futures group if there is one, else the
                        // generic classification caption, and carries the shared plate tag value.
                        if (GlobalValues.plateDataDicFutures.Count > 0)
                        {
                            Label label = new Label
                            {
                                Font = ZDFontConfig.FontDefault.Font9
                            };
                            if (this.selectedFuturesGroup == null)
                            {
                                label.Name = "BanKuaiFutures";
                                label.Text = GlobalFunctions.getTxtByKey("tabControl_HangQing_tabPage_classification");
                            }
                            else
                            {
                                label.Name = this.selectedFuturesGroup.pageExchange;
                                label.Text = this.selectedFuturesGroup.pageName;
                            }
                            label.Tag = GlobalValues.plateTabPageTagValue;
                            label.ForeColor = GlobalValues.MainFontColor;
                            zDMenuItemControl.AddTabPage(label);
                        }
                    }
                    // CalWidth runs on every futures call, even when the pages already exist. The
                    // saved FuturesTab setting picks the tab, and CME is used when that setting is
                    // empty.
                    zDMenuItemControl.CalWidth();
                    selectedExchange = GlobalFunctions.getIniValueFromDic("FormTab", "FuturesTab", GlobalValues.SelfParamSetConfig);
                    if (selectedExchange == "")
                    {
                        selectedExchange = "CME";
                    }
                }
                else if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.FuturesCN)
                {
                    zDMenuItemControl = this.tabFCN;
                    if (this.tabFuturesCNList == null)
                    {
                        // Inner futures exchange codes are cached once, but the pages are set
                        // again on every call. The saved FuturesCNTab setting chooses the tab,
                        // with SHFE by default.
                        this.tabFuturesCNList = (from p in GlobalValues.ExchangeList
                                                 where GlobalFunctions.isInnerFuturesContract(p.code)
                                                 select p.code).ToList<string>();
                    }
                    this.SetTabCtrlPage(this.tabFuturesCNList, zDMenuItemControl);
                    selectedExchange = GlobalFunctions.getIniValueFromDic("FormTab", "FuturesCNTab", GlobalValues.SelfParamSetConfig);
                    if (selectedExchange == "")
                    {
                        selectedExchange = "SHFE";
                    }
                }
                else if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.StockHA)
                {
                    zDMenuItemControl = this.tabHA;
                    if (this.tabStockList == null)
                    {
                        // HKEX and NASD tabs are always present. The others depend on feature
                        // flags or on whether the stock trade config marks the exchange open. List
                        // order is tab order: with only ASX open, the strip reads HKEX, NASD, ASX,
                        // then the group tab.
                        List<pageInfo> stockPages = new List<pageInfo>();
                        stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockHK"), "HKEX"));
                        stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockAM"), "NASD"));
                        if (GlobalValues.CanUseStockKRXFlag)
                        {
                            stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockKR"), "KRX"));
                        }
                        if (GlobalValues.CanUseStockSGQFlag)
                        {
                            stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockSGQ"), "SGXQ"));
                        }
                        if (TradeConfigDataManager.StockInstance["ASX"].IsOpen)
                        {
                            stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockASX"), "ASX"));
                        }
                        if (TradeConfigDataManager.StockInstance["XSSC"].IsOpen)
                        {
                            stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockChinaSH"), "XSSC"));
                        }
                        if (TradeConfigDataManager.StockInstance["XSEC"].IsOpen)
                        {
                            stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockChinaSZ"), "XSEC"));
                        }
                        if (GlobalValues.CanUseShortSell)
                        {
                            stockPages.Add(new pageInfo(GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_StockSell"), "StockSell"));
                        }
                        this.SetTabCtrlPage(stockPages, zDMenuItemControl);
                        // As with futures, a group tab follows the exchanges, captioned by the
                        // last chosen stock group or the default group text. Unlike futures, it is
                        // added without checking for plate data.
                        Label label2 = new Label
                        {
                            Font = ZDFontConfig.FontDefault.Font9
                        };
                        if (this.selectedStockGroup == null)
                        {
                            label2.Name = "BanKuaiStock";
                            label2.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_StockGroup");
                        }
                        else
                        {
                            label2.Name = this.selectedStockGroup.pageExchange;
                            label2.Text = this.selectedStockGroup.pageName;
                        }
                        label2.Tag = GlobalValues.plateTabPageTagValue;
                        label2.ForeColor = GlobalValues.MainFontColor;
                        zDMenuItemControl.AddTabPage(label2);
                        // The cache is filled only after the pages are set. An exception before
                        // this line leaves it null, so the next call builds the stock strip again.
                        this.tabStockList = stockPages;
                        // The previously chosen stock exchange wins, and HKEX is used otherwise.
                        if (string.IsNullOrEmpty(this.prvSelExchangeStock))
                        {
                            selectedExchange = "HKEX";
                        }
                        else
                        {
                            selectedExchange = this.prvSelExchangeStock;
                        }
                        if (GlobalValues.CanUseNewStockMenu)
                        {
                            // The new-stock panel sits 38 pixels right of the header width
                            // reported at this point and is sized to its button plus 5. With the
                            // feature off, it is sent behind the strip and hidden.
                            this.pnlNewStock.Left = zDMenuItemControl.TabHeadWidth + 38;
                            this.pnlNewStock.Width = this.btnNewStock.Width + 5;
                            this.pnlNewStock.BringToFront();
                        }
                        else
                        {
                            this.pnlNewStock.SendToBack();
                            this.pnlNewStock.Visible = false;
                        }
                        zDMenuItemControl.CalWidth();
                    }
                }
                else if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.Spot)
                {
                    zDMenuItemControl = this.tabSpot;
                    JiaoYiSuoInfo jiaoYiSuoInfo = new JiaoYiSuoInfo();
                    jiaoYiSuoInfo.code = "SGE";
                    // Guarantees at least the SGE entry, so spotExchanges[0] below normally has an
                    // element. If no entry passes isSpotGoldContract, spotExchanges[0] throws and the
                    // error is only logged.
                    if (GlobalValues.ExchangeSpotList.Count == 0)
                    {
                        GlobalValues.ExchangeSpotList.Add(jiaoYiSuoInfo);
                    }
                    // Only codes passing isSpotGoldContract become tabs, and the first of them is
                    // selected. Spot tabs are rebuilt on every call.
                    List<string> spotExchanges = (from p in GlobalValues.ExchangeSpotList
                                          where GlobalFunctions.isSpotGoldContract(p.code)
                                          select p.code).ToList<string>();
                    this.SetTabCtrlPage(spotExchanges, zDMenuItemControl);
                    selectedExchange = spotExchanges[0];
                }
                // The non-short-circuit & evaluates both sides, which has no side effect here.
                // When GetTabIdxByExchange returns -1, the current selection is kept.
                if (!string.IsNullOrEmpty(selectedExchange) & isChgSelTab)
                {
                    int tabIdxByExchange = this.GetTabIdxByExchange(zDMenuItemControl, selectedExchange);
                    if (tabIdxByExchange != -1)
                    {
                        zDMenuItemControl.SelectedTabPageIndex = tabIdxByExchange;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the footer strip of commodity items for the current Exchange in futures and
        /// futures-CN windows. The strip is hidden, refilled, measured and shown again. It stays
        /// hidden when there is nothing to choose between. An exception thrown after the strip is
        /// hidden leaves it hidden.
        /// </summary>
        private void InitTabCtrlFooter()
        {
            try
            {
                if (this.Exchange.IsNull())
                {
                    return;
                }
                List<UseContract> commodities = null;
                bool hasStockFutures = false;
                ZDMenuItemControl zDMenuItemControl = null;
                if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.Futures)
                {
                    if (this.Exchange == GlobalConstants.KUAQI_NAME)
                    {
                        // The cross-exchange entry lists every futures commodity of type S from
                        // any exchange, with no stock-future split.
                        commodities = GlobalValues.CommondityListFutures.FindAll((UseContract p) => p.FCommodityType == "S");
                    }
                    else
                    {
                        // The main-contract tab shows plate items instead of commodities, and
                        // InitFutureFooterMain builds them.
                        if (this.Exchange == GlobalConstants.TRADE_HEYUE_TYPE_MAIN)
                        {
                            this.InitFutureFooterMain();
                            return;
                        }
                        // A regular exchange lists its own commodities except types S and O,
                        // sorted by FContractOrder converted with Int().
                        commodities = (from x in GlobalValues.CommondityListFutures.FindAll((UseContract p) => p.FExchangeNo == this.Exchange && p.FCommodityType != "S" && p.FCommodityType != "O")
                                orderby x.FContractOrder.Int()
                                select x).ToList<UseContract>();
                        // Whether an exchange has stock futures is worked out once per exchange
                        // and stored in the shared StockFutureDic. Later calls reuse that first
                        // answer even if the commodity list has changed.
                        if (!BaseLib.Menu.ZDStockFutureMenu.StockFutureDic.ContainsKey(this.Exchange))
                        {
                            List<UseContract> stockFutures = (from x in commodities
                                                       where x.FisSFuture == "1"
                                                       select x).ToList<UseContract>();
                            BaseLib.Menu.ZDStockFutureMenu.StockFutureDic[this.Exchange] = (stockFutures != null && stockFutures.Count != 0);
                        }
                        hasStockFutures = BaseLib.Menu.ZDStockFutureMenu.StockFutureDic[this.Exchange];
                        // Stock futures are removed from the list and stand as one extra item at
                        // the end. Example: 6 commodities with 2 flagged FisSFuture "1" give 4
                        // commodity items plus the stock-future item, 5 in all.
                        if (hasStockFutures)
                        {
                            commodities = (from x in commodities
                                    where x.FisSFuture != "1"
                                    select x).ToList<UseContract>();
                        }
                    }
                    zDMenuItemControl = this.tabFoodFutures;
                }
                else if (this.MarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.FuturesCN)
                {
                    // For futures CN the items come from the current grid's rows. Each code is
                    // mapped to its contract info and grouped by commodity number, keeping the
                    // first. Each commodity therefore appears once, in order of first appearance.
                    commodities = (from x in (from y in this.GetCurrentDataGridInfo().StockDataCollection
                                       select GlobalFunctions.getContractInfoFuturesInner(y.code)).ToList<UseContract>()
                            group x by x.FCommodityNo into x
                            select x.FirstOrDefault<UseContract>()).ToList<UseContract>();
                    zDMenuItemControl = this.tabFoodFCN;
                }
                // With one commodity or none there is nothing to choose between, and LME never
                // shows the strip.
                if (commodities == null || commodities.Count <= 1 || this.Exchange == "LME")
                {
                    zDMenuItemControl.Visible = false;
                    return;
                }
                zDMenuItemControl.Visible = false;
                int itemCount = commodities.Count;
                if (hasStockFutures)
                {
                    itemCount++;
                }
                zDMenuItemControl.CreateItemList(itemCount);
                if (hasStockFutures)
                {
                    // The last item becomes the stock-future entry, with a down arrow at its
                    // right. Its tag is the string "stockFuture", while commodity items carry
                    // their names.
                    Label label = zDMenuItemControl.Items.LastOrDefault<Control>() as Label;
                    label.Image = SystemImageConfig.GetObject("arrow_down");
                    label.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    label.Name = "stockFuture";
                    label.Text = "FormAllMarket_stockFuture".ResourceValue();
                    label.Tag = "stockFuture";
                }
                // Commodities fill slots 0 to Count-1. When hasStockFutures is set, the stock-future label
                // sits at index Count.
                for (int i = 0; i < commodities.Count; i++)
                {
                    string fCommodityNo = commodities[i].FCommodityNo;
                    string commodityFName = commodities[i].CommodityFName;
                    // Name carries the commodity number, and Text and Tag carry the full name. The
                    // image is cleared, so only the stock-future item shows an arrow.
                    Label label2 = zDMenuItemControl.Items[i] as Label;
                    label2.Name = fCommodityNo;
                    label2.Text = commodityFName;
                    label2.Tag = commodityFName;
                    label2.Image = null;
                }
                // Widths are recalculated before the strip is made visible again.
                zDMenuItemControl.CalWidth();
                zDMenuItemControl.Visible = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the main-contract futures footer from plates instead of commodities. It looks up
        /// the grid data for the current Exchange in hangqingInfoList and keeps the plates with at
        /// least one commodity shown there. The strip is hidden first and stays hidden when there
        /// are no rows or no matching plates.
        /// </summary>
        private void InitFutureFooterMain()
        {
            try
            {
                this.tabFoodFutures.Visible = false;
                BindingCollection<StockInfo> stockDataCollection = GlobalValues.hangqingInfoList.FirstOrDefault((DataGridInfo p) => p.exchangeNo == this.Exchange).StockDataCollection;
                if (stockDataCollection == null || stockDataCollection.Count == 0)
                {
                    return;
                }
                // A plate is kept if any grid row has its FComodityNo. Grouping by group id and
                // plate id keeps the first entry of each pair, so a plate gives one item however
                // many of its commodities are listed. For example, rows for two commodities that
                // are both in plate P give one P item.
                List<PlateCommodityInfo> plates = (from x in GlobalValues.plateListFutures.Where((PlateCommodityInfo x) => stockDataCollection.FirstOrDefault((StockInfo y) => y.commodityNo == x.FComodityNo) != null).ToList<PlateCommodityInfo>()
                                                 group x by new
                                                 {
                                                     x.FPlateGroupId,
                                                     x.FPlateId
                                                 } into x
                                                 select x.FirstOrDefault<PlateCommodityInfo>()).ToList<PlateCommodityInfo>();
                GlobalValues.CommondityListFutures.FindAll((UseContract p) => stockDataCollection.FirstOrDefault((StockInfo y) => y.commodityNo == p.FCommodityNo) != null && p.FCommodityType != "S" && p.FCommodityType != "O");
                // With hasStockFutures false, the early return depends only on the plate count.
                bool hasStockFutures = false;
                if (plates.Count == 0 && !hasStockFutures)
                {
                    return;
                }
                // Slot 0 is "All", slot 1 is the stock-future item when hasStockFutures is set, and the
                // plates fill the rest. With 3 plates and hasStockFutures false, itemCount is 4 and the plates go in
                // slots 1 to 3.
                int itemCount = plates.Count + 1 + (hasStockFutures ? 1 : 0);
                this.tabFoodFutures.CreateItemList(itemCount);
                // The first item is the All entry. Its tag is a PlateCommodityInfo holding only
                // the id Common_All, so every item in this strip has a tag of the same type.
                Label label = this.tabFoodFutures.Items.FirstOrDefault<Control>() as Label;
                label.Name = "Common_All";
                label.Text = "Common_All".ResourceValue();
                label.Tag = new PlateCommodityInfo
                {
                    FPlateId = "Common_All"
                };
                if (hasStockFutures)
                {
                    Label label2 = this.tabFoodFutures.Items[1] as Label;
                    label2.Name = "stockFuture";
                    label2.Text = "FormAllMarket_stockFuture".ResourceValue();
                    label2.Tag = new PlateCommodityInfo
                    {
                        FPlateId = "stockFuture"
                    };
                }
                for (int i = 0; i < plates.Count; i++)
                {
                    string fPlateId = plates[i].FPlateId;
                    string fPlateNameDisplay = plates[i].FPlateNameDisplay;
                    // itemCount - plates.Count is the number of fixed leading items, 1 or 2, so
                    // the plates always follow them. Each plate label's tag holds its whole
                    // PlateCommodityInfo.
                    Label label3 = this.tabFoodFutures.Items[itemCount - plates.Count + i] as Label;
                    label3.Name = fPlateId;
                    label3.Text = fPlateNameDisplay;
                    label3.Tag = plates[i];
                    label3.Image = null;
                }
                this.tabFoodFutures.CalWidth();
                this.tabFoodFutures.Visible = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void InitDataGrid(ZDGridBase dgv, string configFile, object ds)
        {
            try
            {
                try
                {
                    dgv.CellClick -= new DataGridViewCellEventHandler(this.dataGrid_CellClick);
                    dgv.CellDoubleClick -= new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
                    dgv.CellFormatting -= new DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
                    dgv.RowsAdded -= new DataGridViewRowsAddedEventHandler(this.dataGrid_RowsAdded);
                    dgv.ColumnWidthChanged -= new DataGridViewColumnEventHandler(this.dataGrid_ColumnWidthChanged);
                }
                catch
                {
                }
                // The old source and columns are cleared, so InitColumns starts from an empty
                // grid.
                dgv.DataSource = null;
                dgv.Columns.Clear();
                dgv.BorderStyle = BorderStyle.None;
                dgv.ReadOnly = true;
                dgv.AllowDrop = false;
                dgv.InitColumns(configFile, false);
                // This is set after the configured columns exist and before ds is bound, so
                // binding adds no columns of its own.
                dgv.AutoGenerateColumns = false;
                dgv.RefreshStyle();
                dgv.VirtualMode = true;
                dgv.CellClick += new DataGridViewCellEventHandler(this.dataGrid_CellClick);
                dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
                dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
                dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGrid_RowsAdded);
                dgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGrid_ColumnWidthChanged);
                // The global market-data flag is false while the source is swapped and true again
                // afterward. If binding throws, the catch leaves it false.
                GlobalValues.startReceiveMarketDataFlag = false;
                dgv.DataSource = null;
                dgv.DataSource = ds;
                GlobalValues.startReceiveMarketDataFlag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resets this form's interaction handlers on a grid according to winMarketType. All six
        /// are detached first, so repeated calls don't stack them. Only the detaching is inside the
        /// try, so a failure while attaching reaches the caller.
        /// </summary>
        private void RstDgvEvent(ZDGridBase dgv)
        {
            try
            {
                dgv.DragDrop -= new DragEventHandler(this.dataGrid_HangQing_DragDrop);
                dgv.DragEnter -= new DragEventHandler(this.dataGrid_HangQing_DragEnter);
                dgv.CellMouseDown -= new DataGridViewCellMouseEventHandler(this.dataGrid_HangQing_CellMouseDown);
                dgv.CellMouseMove -= new DataGridViewCellMouseEventHandler(this.dataGrid_HangQing_CellMouseMove);
                dgv.SelectionChanged -= new EventHandler(this.dataGrid_HangQing_SelectionChanged);
                dgv.Scroll -= new ScrollEventHandler(this.dataGrid_HangQing_Scroll);
            }
            catch
            {
            }
            if (this.winMarketType == BaseLib.DraraVio.ZDEnumCls.MarketType.MarketSelf)
            {
                // Self-market grids accept drag and drop unless the tab is BrowsingHistory or
                // HoldStock, and they always get the mouse-down and mouse-move handlers. The
                // return skips the shared attachments below, which were already made here.
                if (this.Exchange != "BrowsingHistory" && this.Exchange != "HoldStock")
                {
                    dgv.DragDrop += new DragEventHandler(this.dataGrid_HangQing_DragDrop);
                    dgv.DragEnter += new DragEventHandler(this.dataGrid_HangQing_DragEnter);
                }
                dgv.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGrid_HangQing_CellMouseDown);
                dgv.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dataGrid_HangQing_CellMouseMove);
                dgv.SelectionChanged += new EventHandler(this.dataGrid_HangQing_SelectionChanged);
                dgv.Scroll += new ScrollEventHandler(this.dataGrid_HangQing_Scroll);
                return;
            }
            // Other market types get only selection and scroll handling.
            dgv.SelectionChanged += new EventHandler(this.dataGrid_HangQing_SelectionChanged);
            dgv.Scroll += new ScrollEventHandler(this.dataGrid_HangQing_Scroll);
        }

        /// <summary>
        /// Builds the market request for the current grid together with the given row, through
        /// generateMarketRequestStringByDataGridInfo. Nothing happens when there is no current
        /// grid, and any exception is logged.
        /// </summary>
        private void GenerateMarketRequestStringByExchangeNo(StockInfo selectedDataInfo)
        {
            try
            {
                DataGridInfo currentDataGridInfo = this.GetCurrentDataGridInfo();
                if (currentDataGridInfo != null)
                {
                    GlobalFunctions.generateMarketRequestStringByDataGridInfo(currentDataGridInfo, selectedDataInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
