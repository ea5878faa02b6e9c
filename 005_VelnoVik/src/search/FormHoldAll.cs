/*
 * Shows every open position from the logged-in futures, domestic futures and stock accounts in one
 * grid, and lets the user close the focused one or add all of them to a watch tab. RstHoldInfo
 * converts each account's position list into HoldInfoDto rows and UpdDataSource merges them into
 * the one collection the grid is bound to. Selecting or clicking a row looks up its StockInfo into
 * the shared logic object. The close buttons read that StockInfo through logic, so a row must be
 * focused before they act. Load must run first, since it creates logic.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormHoldAll : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Returned by GetFromKey as this form's type key.
        /// </summary>
        public const int FORM_KEY = 2029;
        /// <summary>
        /// Stays -1 unless setAddKey is called; FormClosing passes it to
        /// GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;
        private FormTradeClsLogic logic;

        public FormHoldAll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The one collection bound to the grid. Refreshes change its contents in place and never
        /// replace it, so the grid keeps the same binding.
        /// </summary>
        private BindingCollection<HoldInfoDto> DataSource = new BindingCollection<HoldInfoDto>();

        public event InfoEvent.InfoEventHander InfoHandler;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Only the position refresh (2014, which the main window's RefreshHoldInfo sends) is acted on;
        /// Info is expected to carry a TradeType.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == InfoType.TYP_SEND_MESSAGE_REFRESH_DATA)
            {
                var tradeType = (TradeType)obj.Info;
                RstHoldInfo(tradeType);
            }
        }

        private void FormHoldAll_Load(object sender, EventArgs e)
        {
            // logic gets the InfoHandler delegate as it stands at this moment; handlers attached
            // to the event later are not part of that value.
            logic = new FormTradeClsLogic(InfoHandler, this);
            // The grid is unbound while InitColumns builds the columns from the column file, then
            // bound again to DataSource.
            dgvHold.DataSource = null;
            dgvHold.AllowDrop = false;
            gv_dgvHold.InitColumns(GlobalValues.ColumnDisplayFile_Hold_All);
            dgvHold.DataSource = DataSource;
            // The save-all-to-tab button is hidden whenever the form loads.
            pnlBtnSaveAllToSelf.Visible = false;
            // Fills the grid once at load; later fills come through SendInfoToFrom.
            RstHoldInfo(TradeType.All);
        }

        private void FormHoldAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.RemoveForm(this.AddKey);
        }

        #region Hold
        //持仓行发生变化
        private void dgvHold_SelectionChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Picks the StockInfo lookup by market family. If the market fits none of the
                // three checks, logic.StockInfo keeps the value from the last row that matched.
                var hold = gv_dgvHold.GetFocusedRow() as HoldInfoDto;
                if (hold != null)
                {
                    if (BusinessFunction.IsStock(hold.Market))
                    {
                        logic.StockInfo = GlobalFunctions.getStockInfoStockHK(hold.Code);
                    }
                    else if (BusinessFunction.IsFutures(hold.Market))
                    {
                        logic.StockInfo = GlobalFunctions.getStockInfoFutures(hold.Code);
                    }
                    else if (BusinessFunction.IsFuturesCN(hold.Market))
                    {
                        logic.StockInfo = GlobalFunctions.getStockInfoFuturesInner(hold.Code);
                       
                    }

                    // Market close is off by default and counter close is on. Both stay that way
                    // when no StockInfo is found.
                    btnMarketPingCang.Enabled = false;
                    btnCounterPingCang.Enabled = true;
                    if (logic.StockInfo != null)
                    {
                        if (hold.Market == GlobalConstants.MarketType_StockAM)
                        {
                            btnMarketPingCang.Enabled = true;
                        }
                        // Outer futures allow market close only when checkIsSupportOrderType
                        // accepts this exchange and commodity with the given arguments.
                        if (hold.Market == GlobalConstants.MarketType_FuturesOut
                            && GlobalFunctions.checkIsSupportOrderType(logic.StockInfo.jiaoyisuo, logic.StockInfo.commodityNo, "2", "1"))
                        {
                            btnMarketPingCang.Enabled = true;
                        }

                        // Rows whose market equals the Option trade type's configured text cannot
                        // use counter close.
                        if (hold.Market == TradeType.Option.GetTradeTypeConfig().Text)
                        {
                            btnCounterPingCang.Enabled = false;
                        }
                    }                    
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        //改变高亮
        private void dgvHold_CellFormatting(object sender, RowCellStyleEventArgs e)
        {
            // Row handle -1 is skipped, and only the Direct column is coloured.
            if ((e.RowHandle != -1) && e.Column.FieldName == "Direct")
            {
                // A sell direction gets the sale colour; any other value, buy included, gets the
                // buy colour.
                if ((gv_dgvHold.GetRow(e.RowHandle) as HoldInfoDto).Direct == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    e.Appearance.ForeColor = GlobalValues.saleForeColor;
                }
                else
                {
                    e.Appearance.ForeColor = GlobalValues.buyForeColor;
                }
            }
        }
        private void dgvHold_CellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // Reads the focused row, not e.RowHandle. The lookup is the same as in
                // dgvHold_SelectionChanged.
                var hold = gv_dgvHold.GetFocusedRow() as HoldInfoDto;
                if (hold != null)
                {
                    if (BusinessFunction.IsStock(hold.Market))
                    {
                        logic.StockInfo = GlobalFunctions.getStockInfoStockHK(hold.Code);
                    }
                    else if (BusinessFunction.IsFutures(hold.Market))
                    {
                        logic.StockInfo = GlobalFunctions.getStockInfoFutures(hold.Code);
                    }
                    else if (BusinessFunction.IsFuturesCN(hold.Market))
                    {
                        logic.StockInfo = GlobalFunctions.getStockInfoFuturesInner(hold.Code);

                    }
                    if (logic.StockInfo != null)
                    {
                        // The StockInfo is stored globally and sent to the InfoHandler
                        // subscribers. If no handler is attached, the call throws and the catch
                        // below logs the error.
                        GlobalValues.currSelectedStockInfo = logic.StockInfo;
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.SelectMarket_Send_StockInfo;
                        info.Info = GlobalValues.currSelectedStockInfo;
                        InfoHandler(this, new InfoEvent(info));
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion
        #region 操作处理
        //反向平仓
        private void btnCounterPingCang_Click(object sender, EventArgs e)
        {
            try
            {
                var hold = gv_dgvHold.GetFocusedRow() as HoldInfoDto;
                if (hold != null)
                {
                    // Counter close passes the signed HoldCount and TodayHoldCount. TodayHoldCount
                    // is "0" for rows built from ChiCangInfo or stock holdings.
                    var totalCount = hold.HoldCount;
                    var todayCount = hold.TodayHoldCount;
                    logic.ConsiderationClosePosition(hold.Direct, totalCount, todayCount, chkNeedConfirm.Checked, false); 
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        //平仓
        private void btnMarketPingCang_Click(object sender, EventArgs e)
        {
            try
            {
                var hold = gv_dgvHold.GetFocusedRow() as HoldInfoDto;
                if (hold != null)
                {

                    // The notice dialog appears only when the global flag is set and the row is in
                    // the StockAM market. Only DialogResult.No cancels; any other result goes on
                    // to close the position.
                    if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                    {
                        if (hold.Market == GlobalConstants.MarketType_StockAM)
                        {
                            FormMsgWithCheckBox checkBoxMsgForm = new FormMsgWithCheckBox();
                            string content = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                            string checkBoxStr = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                            string title = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                            checkBoxMsgForm.Init(content, checkBoxStr, title, true);
                            checkBoxMsgForm.TopMost = true;
                            checkBoxMsgForm.StartPosition = FormStartPosition.CenterScreen;
                            checkBoxMsgForm.ShowInTaskbar = false;
                            checkBoxMsgForm.ShowDialog();

                            if (checkBoxMsgForm.DialogResult == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // Unlike counter close, market close passes CanTradeCount, which is unsigned
                    // for sell rows, as its third argument.
                    var totalCount = hold.HoldCount;
                    var todayCount = hold.CanTradeCount;
                    logic.MarketPriceClosePosition(hold.Direct, totalCount, todayCount, chkNeedConfirm.Checked, false);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        private void btnSaveAllToSelf_Click(object sender, EventArgs e)
        {
            // The tab name comes from a text key. The tab list file is written only when that name
            // is not already in the list.
            var name = GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold");
            var lst = GlobalFunctions.getSelfDefineTabNameList();
            if (!lst.Contains(name))
            {
                lst.Add(name);
                GlobalFunctions.saveFileContent_UTF8(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.ListSelfDefineTab), lst);
            }


            foreach(var hold in this.DataSource)
            {
                // Outer futures use the futures lookup, and domestic futures use the inner lookup
                // unless the exchange is NY-INE. The four stock markets use the stock lookup. Rows
                // in any other market are skipped.
                StockInfo stockInfo = null;
                if (hold.Market == GlobalConstants.MarketType_FuturesOut)
                {
                    stockInfo = GlobalFunctions.getStockInfoFutures(hold.Code);
                }
                else if (hold.Market == GlobalConstants.MarketType_FuturesInner)
                {
                    stockInfo = GlobalFunctions.getStockInfoFuturesInner(hold.Code);
                    //特殊处理交易所
                    if (hold.Exchange== "NY-INE")stockInfo = GlobalFunctions.getStockInfoFutures(hold.Code);
                    else stockInfo = GlobalFunctions.getStockInfoFuturesInner(hold.Code);
                }
                else if(hold.Market == GlobalConstants.MarketType_StockHK 
                    || hold.Market == GlobalConstants.MarketType_StockAM
                    || hold.Market == GlobalConstants.MarketType_KRX
                    || hold.Market == GlobalConstants.MarketType_SGQ)
                {
                    stockInfo = GlobalFunctions.getStockInfoStockHK(hold.Code);
                }

                if(stockInfo != null)
                {
                    // The event carries only its InfoType, with no Info payload. It is raised once
                    // per row that resolves, before that row is added to the tab.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.SelfDefineManage_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(info));
                    GlobalFunctions.addSelftDefine(name, stockInfo, false);
                }
            }

            // Shown after the loop ends, even if no row resolved to a StockInfo.
            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100734"));
        }



        #region 数据加载

        private void RstHoldInfo(TradeType tradeType)
        {
            // If this is called from a worker thread, it re-runs on the UI thread through the
            // blocking Invoke, because DataSource is bound to the grid.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { RstHoldInfo(tradeType); }));
                return;
            }
            // Builds a new list from each logged-in account and then merges it into DataSource. A
            // logged-out account adds no rows, so its old rows are removed in the merge.
            var data = new BindingCollection<HoldInfoDto>();
            if (AccountManager.Futures.IsLoggedIn)
            {
                // Under the futures login, ChiCangDataListIne uses the inner converter, which can
                // also find a contract through the outer futures lookup.
                AddFutureLstToDataSource(GlobalValues.ChiCangDataList, data);
                AddFutureInnerLstToDataSource(GlobalValues.ChiCangDataListIne, data);
            }
            if(AccountManager.FuturesCN.IsLoggedIn)
            {
                AddFutureInnerLstToDataSource(GlobalValues.ChiCangDataCNList, data);
            }
            if (AccountManager.StockHK.IsLoggedIn)
            {
                AddStockLstToDataSource(TradeDataManager.Stock.ChiCangDataList, data);
            }

            UpdDataSource(data);
        }

        private void AddStockLstToDataSource(BindingList<HoldInfoDispStockHK> lst, BindingCollection<HoldInfoDto> ds)
        {
            // A null or empty list adds nothing.
            if (lst != null && lst.Count > 0)
            {
                foreach (var d in lst)
                {
                    AddHoldInfoDispStockHKToDS(d, ds);
                }
            }
        }

        private void AddFutureInnerLstToDataSource(BindingList<HoldInfoInner> lst, BindingCollection<HoldInfoDto> ds)
        {
            if (lst != null && lst.Count > 0)
            {
                foreach (var d in lst)
                {
                    AddHoldInfoInnerToDS(d, ds);
                }
            }
        }

        private void AddFutureLstToDataSource(BindingList<ChiCangInfo> lst, BindingCollection<HoldInfoDto> ds)
        {
            if (lst != null && lst.Count > 0)
            {
                foreach (var d in lst)
                {
                    AddChiCangInfoToDS(d, ds);
                }
            }
        }

        private void AddChiCangInfoToDS(ChiCangInfo item, BindingCollection<HoldInfoDto> lst)
        {
            var info = new HoldInfoDto();
            info.Code = item.code;
            info.ContractNm = item.name;
            info.Direct = item.buySale;
            // Buy rows keep the buy total as text. Sell rows are negated, so a sell total of "3"
            // becomes "-3". int.Parse throws if totalHoldSaleNumber is not an integer string.
            if (item.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                info.HoldCount = item.totalHoldBuyNumber;
            }
            else
            {
                info.HoldCount = (0 - int.Parse(item.totalHoldSaleNumber)).ToString();
            }

            // CanTradeCount is the unsigned total for the side held, so that sell row still has
            // "3".
            info.CanTradeCount = item.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? item.totalHoldBuyNumber : item.totalHoldSaleNumber;
            info.TodayHoldCount = "0";
            info.AvgPrice = item.openPrice;
            info.NewPrice = item.currPrice;
            info.FloatProfit = item.fuying;

            // The row is added only when the code resolves to a futures StockInfo, which also
            // supplies Market and Exchange, two parts of the merge key.
            StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(info.Code);
            if (stockInfo != null)
            {
                info.Market = stockInfo.MarketType;
                info.Exchange = stockInfo.jiaoyisuo;

                lst.Add(info);
            }
        }

        private void AddHoldInfoInnerToDS(HoldInfoInner item, BindingCollection<HoldInfoDto> lst)
        {
            StockInfo stockInfo = null;
            HoldInfoDto info = null;
            // Tries the inner futures lookup first and falls back to the outer futures lookup.
            stockInfo = GlobalFunctions.getStockInfoFuturesInner(item.code);
            if (stockInfo == null)
            {
                stockInfo = GlobalFunctions.getStockInfoFutures(item.code);
            }

            // One item can give two rows, one per side. For example, buy 5 and sell 2 give rows
            // "5" and "-2". A side with zero gives no row.
            if (item.totalHoldBuyNumber > 0)
            {
                info = new HoldInfoDto();
                info.Code = item.code;
                info.ContractNm = item.name;
                info.Direct = GlobalConstants.TRADE_BUYSALE_BUY;
                info.HoldCount = item.totalHoldBuyNumber.ToString();
                info.TodayHoldCount = item.todayHoldBuyNumber.ToString();
                info.CanTradeCount = item.totalHoldBuyNumber.ToString();
                info.AvgPrice = item.totalHoldBuyAdvPrice;
                info.FloatProfit = item.holdProfitMarketBuy;
                info.NewPrice = item.currPrice;
                if (stockInfo != null)
                {
                    info.Market = stockInfo.MarketType;
                    info.Exchange = stockInfo.jiaoyisuo;

                    lst.Add(info);
                }
            }

            // The sell row's HoldCount is negated like the futures sell rows, while CanTradeCount
            // stays positive.
            if (item.totalHoldSaleNumber > 0)
            {
                info = new HoldInfoDto();
                info.Code = item.code;
                info.ContractNm = item.name;
                info.Direct = GlobalConstants.TRADE_BUYSALE_SALE;
                info.HoldCount = (0 - item.totalHoldSaleNumber).ToString();
                info.TodayHoldCount = item.todayHoldSaleNumber.ToString();
                info.CanTradeCount = item.totalHoldSaleNumber.ToString();
                info.AvgPrice = item.totalHoldSaleAdvPrice;
                info.FloatProfit = item.holdProfitMarketSale;
                info.NewPrice = item.currPrice;
                if (stockInfo != null)
                {
                    info.Market = stockInfo.MarketType;
                    info.Exchange = stockInfo.jiaoyisuo;

                    lst.Add(info);
                }
            }
        }

        private void AddHoldInfoDispStockHKToDS(HoldInfoDispStockHK item, BindingCollection<HoldInfoDto> lst)
        {
            StockInfo stockInfo = null;
            HoldInfoDto info = null;
            info = new HoldInfoDto();
            info.Code = item.FCommodityNo;
            info.ContractNm = item.FCommodityName;
            // Any direction other than Sell maps to buy. HoldCount is copied as it stands, with no
            // sign change for sell.
            if (item.Direction == BuySellDirection.Sell)
            {
                info.Direct = GlobalConstants.TRADE_BUYSALE_SALE;
            }
            else
            {
                info.Direct = GlobalConstants.TRADE_BUYSALE_BUY;
            }
            info.HoldCount = item.FHoldVol;
            info.TodayHoldCount = "0";
            info.CanTradeCount = item.FCanTradeVol;
            info.AvgPrice = item.FHoldPrice;
            info.NewPrice = item.currPrice;
            info.FloatProfit = item.preFuYing;
            // The row is dropped if the stock lookup finds nothing.
            stockInfo = GlobalFunctions.getStockInfoStockHK(info.Code);
            if (stockInfo != null)
            {
                info.Market = stockInfo.MarketType;
                info.Exchange = stockInfo.jiaoyisuo;
                lst.Add(info);
            }
        }

        private void UpdDataSource(BindingCollection<HoldInfoDto> ds)
        {
            // Rows match on Code, Direct, Market and Exchange. If ds holds two rows with the same
            // key, the second updates the row the first one added.
            foreach (var d in ds)
            {
                AddOrUpdHoldInfo(d, this.DataSource);
            }
            // The loop runs backwards so that removing a row does not shift rows it has not
            // checked yet. A row goes when its key is missing from the new list.
            for (int i = DataSource.Count - 1; i >= 0; i--)
            {
                var target = DataSource[i];
                var v = ds.FirstOrDefault((a => a.Code == target.Code && a.Direct == target.Direct && a.Market == target.Market && a.Exchange == target.Exchange));
                if (v == null)
                {
                    DataSource.Remove(target);
                }
            }
            dgvHold.Refresh();
        }

        private void AddOrUpdHoldInfo(HoldInfoDto target, BindingCollection<HoldInfoDto> lst)
        {
            // Fields that are part of the key are never updated, and neither is ContractNm. A
            // matched row keeps the name it was first added with.
            var info = lst.FirstOrDefault((a => a.Code == target.Code && a.Direct == target.Direct && a.Market == target.Market && a.Exchange == target.Exchange));

            if (info == null)
            {
                lst.Add(target);
            }
            else
            {
                info.HoldCount = target.HoldCount;
                info.TodayHoldCount = target.TodayHoldCount;
                info.CanTradeCount = target.CanTradeCount;
                info.AvgPrice = target.AvgPrice;
                info.FloatProfit = target.FloatProfit;
                info.NewPrice = target.NewPrice;
            }
        }
        #endregion


    }
}
