using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;

namespace FenneLio
{
    /// <summary>
    /// The program opens four quote lists whose files came with no part: the foreign futures list (2000),
    /// the A-share list (2002), the US stock list (2011) and the strategy list (2013). Each is written
    /// plainly from what the program calls on it: one grid of its market's contracts, the selection the
    /// main window moves and hears of (Common_SynchroStockInfo), activation as the active market list,
    /// and the clear at logout.
    /// </summary>
    public class FormMarketPlainList : DummyDoc, FormInterface
    {
        private readonly int formKey;
        private readonly Func<IEnumerable<StockInfo>> contracts;
        private int AddKey = -1;
        protected readonly DataGridView dataGrid_HangQing = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };

        public event InfoEvent.InfoEventHander InfoHandler;

        protected FormMarketPlainList(int formKey, string title, Func<IEnumerable<StockInfo>> contracts)
        {
            this.formKey = formKey;
            this.contracts = contracts;
            Text = title;
            foreach (string col in new[] { "code", "name", "currPrice", "upDown", "buyPrice", "salePrice" })
            {
                dataGrid_HangQing.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = col, HeaderText = col });
            }
            Controls.Add(dataGrid_HangQing);
            dataGrid_HangQing.SelectionChanged += (s, e) => sendSelected();
            Activated += (s, e) => GlobalValues.activedMarketFormKey = formKey;
        }

        public int GetFromKey() { return formKey; }

        public void setAddKey(int addKey) { AddKey = addKey; }

        /// <summary>The market lists' init code (1038) binds the contracts; a quote push repaints.</summary>
        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == InfoType.MarketList_Init_InfoHandler_Ok)
            {
                dataGrid_HangQing.DataSource = new BindingCollection<StockInfo>(contracts().ToList());
                sendMarketDataRequestMessage();
            }
            else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
            {
                dataGrid_HangQing.Invalidate();
            }
        }

        private StockInfo selected
        {
            get { return dataGrid_HangQing.SelectedRows.Count > 0 ? dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo : null; }
        }

        private void sendSelected()
        {
            StockInfo info = selected;
            if (info == null || GlobalValues.currSelectedStockInfo == info || GlobalValues.IsLoadingDataFlag) return;
            GlobalValues.currSelectedStockInfo = info;
            if (GlobalValues.linkageFlag && InfoHandler != null)
            {
                InfoHandler(this, new InfoEvent(new InfoData { InfoType = InfoType.Common_SynchroStockInfo, Info = info }));
            }
        }

        /// <summary>Selects the contract's row; false when the list does not hold it.</summary>
        public bool SelectMarketByStockInfo(StockInfo stock, bool isCurrTab = true)
        {
            if (stock == null) return false;
            foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
            {
                if ((row.DataBoundItem as StockInfo).code == stock.code)
                {
                    row.Selected = true;
                    GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Moves the selection to the next ("1") or previous ("-1") contract.</summary>
        public void ChangeSelectedStockInfoByType(string type)
        {
            if (GlobalValues.IsLoadingDataFlag) return;
            GlobalFunctions.ChangeSelectedStockInfoByType(type, dataGrid_HangQing);
        }

        /// <summary>Becomes the active market list, as the program's other lists do.</summary>
        public void WindowActived(bool isHistoryRestore = false)
        {
            if (!GlobalValues.linkageFlag) return;
            GlobalValues.MarketGridView = dataGrid_HangQing;
            GlobalValues.activedMarketFormKey = formKey;
            GlobalValues.activedMarketList = dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;
            sendSelected();
            sendMarketDataRequestMessage();
        }

        /// <summary>Broadcasts the selected contract again, as a fresh selection does.</summary>
        public void selectCurrStockInfo()
        {
            GlobalValues.currSelectedStockInfo = null;
            sendSelected();
        }

        /// <summary>
        /// Asks the program for the quotes of the rows shown (and the selected contract): the
        /// request strings are made from them and the market request (2026) is raised.
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            BindingCollection<StockInfo> stocks = dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;
            if (stocks == null || GlobalValues.IsLoadingDataFlag) return;
            int first = Math.Max(0, dataGrid_HangQing.FirstDisplayedScrollingRowIndex);
            DataGridInfo shown = new DataGridInfo(-1, first, first + dataGrid_HangQing.DisplayedRowCount(true));
            shown.StockDataCollection = stocks;
            GlobalFunctions.generateMarketRequestStringByDataGridInfo(shown);
            InfoHandler?.Invoke(this, new InfoEvent(new InfoData { InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket }));
        }

        /// <summary>Tells the program this list is the one to link the other windows to (1147).</summary>
        public void SynchroForm()
        {
            if (!GlobalValues.linkageFlag || InfoHandler == null || !GlobalValues.needSynForm) return;
            GlobalValues.needSynForm = false;
            InfoHandler(this, new InfoEvent(new InfoData { InfoType = InfoType.Common_SynchroForm, Info = formKey }));
            GlobalValues.needSynForm = true;
        }

        /// <summary>At logout the contracts go.</summary>
        protected void clearList()
        {
            dataGrid_HangQing.DataSource = null;
        }
    }

    public class FormFuturesList : FormMarketPlainList
    {
        public FormFuturesList() : base(GlobalFormIDDefine.FormFuturesList, "外盘期货", () => GlobalValues.AllMarketInfoListFutures) { }

        /// <summary>The selected contract's exchange (the program asks whether it is NY-INE).</summary>
        public string getfuturesType()
        {
            StockInfo info = GlobalValues.currSelectedStockInfo;
            return info != null && info.MarketType == GlobalConstants.MarketType_FuturesOut ? info.jiaoyisuo : "";
        }

        /// <summary>Options stand in the same grid: the current contract is selected there.</summary>
        public void changeToOptionTab()
        {
            SelectMarketByStockInfo(GlobalValues.currSelectedStockInfo);
        }

        public void exitFutures() { clearList(); }
    }

    public class FormStockCNList : FormMarketPlainList
    {
        public FormStockCNList() : base(GlobalFormIDDefine.FormStockCNList, "沪深", () => GlobalValues.AllMarketInfoListStockHK.Where(p => p.MarketType == GlobalConstants.MarketType_StockCN)) { }

        public void exitStocketCN() { clearList(); }
    }

    public class FormStockAMList : FormMarketPlainList
    {
        public FormStockAMList() : base(GlobalFormIDDefine.FormStockAMList, "美股", () => GlobalValues.AllMarketInfoListStockAM) { }
    }

    public class FormStrategyList : FormMarketPlainList
    {
        public FormStrategyList() : base(GlobalFormIDDefine.FormStrategyList, "策略组合", () => GlobalValues.StrategyMarketDataList) { }

        public void exitStrategy() { clearList(); }
    }
}
