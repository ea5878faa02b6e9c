/*
 * Builds the working-order query window in code and supplies the shared pieces its other parts
 * call. InitializeComponent uses small factories to create one page per market, nests the stock
 * and futures sub-tabs under the outer tab control, and wires the buttons, the switch menu and the
 * form events. InitGrid then gives a grid its columns and handlers from a display file, with most
 * markets borrowing the KRX, INE or A-share handlers. Tab changes, contract selection and menu
 * clicks publish InfoData messages through InfoHandler; global flags in GlobalValues are cleared
 * while a message is out and set again afterwards. cancelAll and the market close handler read the
 * selected page, check the matching order or position list, and then prompt or send that market's
 * request.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik.search
{
    /// <summary>
    /// Members of FormSearchGuaDan that its pieces call and none holds: the layout (no designer
    /// came with the window: the controls its pieces use, laid out plainly: one page a market,
    /// each with its working-order grid on the left, a splitter, and the fill and position grids
    /// that the view buttons show in turn), the fill and position grids' set-up as the window's
    /// KRX and INE grids have it, cancel-all as the order query does it, and the selection sync,
    /// market close and tab type as FormSearchHold has them.
    /// </summary>
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        /// <summary>
        /// Every control is created before SuspendLayout, and layout stays held until all pages,
        /// grids and buttons are placed. ResumeLayout(false) followed by PerformLayout then lays
        /// them out in one pass instead of after every Add. KeyPreview lets FormSearchGuaDan_KeyUp
        /// see keys pressed while a grid has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl_GuaDanSearch = new TabControlEx();
            this.tabControl_GuaDanStockSearch = new TabControlEx();
            this.tabControlEx_futures = new TabControlEx();
            this.tabControl_hold = new TabControlEx();
            this.tabControl_filledfutures = new TabControlEx();
            this.switchMenu1 = new SwitchMenu();
            this.pnl_Futures_Fill = new Panel();
            this.SuspendLayout();

            // The pages, named and captioned: the window tells them apart by caption.
            this.tabPageStock = NewPage("tabPageStock", "股票");
            this.tabPageStockHK = NewPage("tabPageStockHK", "港股");
            this.tabPageStockAM = NewPage("tabPageStockAM", "美股");
            this.tabPageStockKRX = NewPage("tabPageStockKRX", "韩股");
            this.tabPageFutures = NewPage("tabPageFutures", "国际期货");
            this.tabPage_futures = NewPage("tabPage_futures", "国际期货");
            this.tabPage_INE = NewPage("tabPage_INE", "上海能源");
            this.tabPageStockCN = NewPage("tabPageStockCN", "A股");
            this.tabPageFuturesCN = NewPage("tabPageFuturesCN", "国内期货");
            this.tabPageSpotGold = NewPage("tabPageSpotGold", "现货");
            this.tabPage_hold = NewPage("tabPage_hold", "持仓");
            this.tabPage_holddetail = NewPage("tabPage_holddetail", "持仓明细");
            this.tabPage_yingsun = NewPage("tabPage_yingsun", "止损止盈");
            this.tabPage_detail = NewPage("tabPage_detail", "成交明细");
            this.tabPage_total = NewPage("tabPage_total", "成交合计");
            this.tabPage_tiaoqi = NewPage("tabPage_tiaoqi", "调期");

            // Each market page: fill and position grids (fill the rest), a splitter, the working orders (left).
            this.dataGrid_GuaDanStockHK = MarketPage(this.tabPageStockHK, "StockHK", out this.dataGrid_FillStockHK, out this.dataGrid_HoldStockHK, out this.splitter1);
            this.dataGrid_GuaDanStockAM = MarketPage(this.tabPageStockAM, "StockAM", out this.dataGrid_FillStockAM, out this.dataGrid_HoldStockAM, out this.splitter2);
            this.dataGrid_GuaDanStockKRX = MarketPage(this.tabPageStockKRX, "StockKRX", out this.dataGrid_FillStockKRX, out this.dataGrid_HoldStockKRX, out this.splitterKRX);
            this.dataGrid_GuaDanStockCN = MarketPage(this.tabPageStockCN, "StockCN", out this.dataGrid_FillStockCN, out this.dataGrid_HoldStockCN, out this.splitter3);
            this.dataGrid_GuaDanFutures = MarketPage(this.tabPage_futures, "Futures", out this.dataGrid_FillFutures, out this.dataGrid_HoldFutures, out this.splitter4);
            this.dataGrid_GuaDanINE = MarketPage(this.tabPage_INE, "INE", out this.dataGrid_FillINE, out this.dataGrid_HoldINE, out this.splitter7);
            this.dataGrid_GuaDanFuturesCN = MarketPage(this.tabPageFuturesCN, "FuturesCN", out this.dataGrid_FillFuturesCN_Total, out this.dataGrid_HoldFuturesCN, out this.splitter5);
            this.dataGrid_GuaDanSpotGold = MarketPage(this.tabPageSpotGold, "SpotGold", out this.dataGrid_FillSpotGold, out this.dataGrid_HoldSpotGold, out this.splitter6);
            this.dataGrid_FillFuturesCN_Total.Name = "dataGrid_FillFuturesCN_Total";

            // The futures detail, stop-loss, total and roll grids sit in their own tab controls, kept hidden by initData.
            this.dataGrid_HoldFuturesDetail = NewGrid("dataGrid_HoldFuturesDetail");
            this.DataGridView_YingSunSet = NewGrid("DataGridView_YingSunSet");
            this.dataGrid_FillFuturesTotal = NewGrid("dataGrid_FillFuturesTotal");
            this.dataGrid_FillFutures_TiaoQi = NewGrid("dataGrid_FillFutures_TiaoQi");
            this.pnl_Futures_Fill.Dock = DockStyle.Fill;
            this.tabPage_hold.Controls.Add(this.pnl_Futures_Fill);
            this.tabPage_holddetail.Controls.Add(this.dataGrid_HoldFuturesDetail);
            this.tabPage_yingsun.Controls.Add(this.DataGridView_YingSunSet);
            this.tabPage_total.Controls.Add(this.dataGrid_FillFuturesTotal);
            this.tabPage_tiaoqi.Controls.Add(this.dataGrid_FillFutures_TiaoQi);
            this.tabControl_hold.Name = "tabControl_hold";
            this.tabControl_hold.Dock = DockStyle.Bottom;
            this.tabControl_hold.TabPages.AddRange(new TabPage[] { this.tabPage_hold, this.tabPage_holddetail, this.tabPage_yingsun });
            this.tabControl_filledfutures.Name = "tabControl_filledfutures";
            this.tabControl_filledfutures.Dock = DockStyle.Bottom;
            this.tabControl_filledfutures.TabPages.AddRange(new TabPage[] { this.tabPage_detail, this.tabPage_total, this.tabPage_tiaoqi });
            this.tabPageFutures.Controls.Add(this.tabControl_hold);
            this.tabPageFutures.Controls.Add(this.tabControl_filledfutures);

            this.tabControl_GuaDanStockSearch.Name = "tabControl_GuaDanStockSearch";
            this.tabControl_GuaDanStockSearch.Dock = DockStyle.Fill;
            this.tabControl_GuaDanStockSearch.TabPages.AddRange(new TabPage[] { this.tabPageStockHK, this.tabPageStockAM, this.tabPageStockKRX });
            this.tabControl_GuaDanStockSearch.SelectedIndexChanged += new EventHandler(this.tabControl_GuaDanStockSearch_SelectedIndexChanged);
            this.tabPageStock.Controls.Add(this.tabControl_GuaDanStockSearch);
            this.tabControlEx_futures.Name = "tabControlEx_futures";
            this.tabControlEx_futures.Dock = DockStyle.Fill;
            this.tabControlEx_futures.TabPages.AddRange(new TabPage[] { this.tabPage_futures, this.tabPage_INE });
            this.tabControlEx_futures.SelectedIndexChanged += new EventHandler(this.tabControlEx_futures_SelectedIndexChanged);
            this.tabPageFutures.Controls.Add(this.tabControlEx_futures);
            this.tabControl_GuaDanSearch.Name = "tabControl_GuaDanSearch";
            this.tabControl_GuaDanSearch.Dock = DockStyle.Fill;
            this.tabControl_GuaDanSearch.TabPages.AddRange(new TabPage[] { this.tabPageStock, this.tabPageFutures, this.tabPageStockCN, this.tabPageFuturesCN, this.tabPageSpotGold });

            // The buttons sit in a row over the tab header row; moveButtons places them right of the headers.
            this.button_Cancel_All = NewButton("button_Cancel_All", 300, "撤全部", this.button_Cancel_All_Click);
            this.button_Cancel_Selected = NewButton("button_Cancel_Selected", 370, "撤 单", this.button_Cancel_Selected_Click);
            this.button_Modify = NewButton("button_Modify", 440, "改 单", this.button_Modify_Click);
            this.btn_ShowRestingOrder = NewButton("btn_ShowRestingOrder", 510, "挂单", this.btn_ShowRestingOrder_Click);
            this.btn_ShowRestingFill = NewButton("btn_ShowRestingFill", 580, "成交", this.btn_ShowRestingFill_Click);
            this.btn_ShowRestingHold = NewButton("btn_ShowRestingHold", 650, "持仓", this.btn_ShowRestingHold_Click);

            this.switchMenu1.Dock = DockStyle.Left;
            this.switchMenu1.Font = new Font("微软雅黑", 10F);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = SwitchMenu.MenuType.Search;
            this.switchMenu1.SelectedName = "SearchGuaDan";
            this.switchMenu1.Size = new Size(90, 431);
            this.switchMenu1.MenuItemClick += new InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(1143, 431);
            this.Controls.Add(this.btn_ShowRestingHold);
            this.Controls.Add(this.btn_ShowRestingFill);
            this.Controls.Add(this.btn_ShowRestingOrder);
            this.Controls.Add(this.button_Modify);
            this.Controls.Add(this.button_Cancel_Selected);
            this.Controls.Add(this.button_Cancel_All);
            this.Controls.Add(this.tabControl_GuaDanSearch);
            this.Controls.Add(this.switchMenu1);
            this.KeyPreview = true;
            this.Name = "FormSearchGuaDan";
            this.Text = "挂单查询";
            this.Activated += new EventHandler(this.FormSearchGuaDan_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FormSearchGuaDan_FormClosing);
            this.Load += new EventHandler(this.FormSearchGuaDan_Load);
            this.KeyUp += new KeyEventHandler(this.FormSearchGuaDan_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Zero padding and margin leave no gap between the page border and the grids docked into
        /// it.
        /// </summary>
        private static TabPage NewPage(string name, string text)
        {
            return new TabPage { Name = name, Text = text, Padding = new Padding(0), Margin = new Padding(0) };
        }

        /// <summary>
        /// Every grid starts docked to fill its parent, with no user-added or user-deleted rows, no
        /// row-header column and whole-row selection. Whole-row selection is what lets the market
        /// close handler take SelectedRows[0] as the chosen position.
        /// </summary>
        private static DoubleBufferDataGridView NewGrid(string name)
        {
            return new DoubleBufferDataGridView { Name = name, Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        }

        /// <summary>
        /// Buttons sit at y = 1 on the form itself. The callers step x by 70 (300, 370 … 650),
        /// which leaves 10 pixels between 60-pixel buttons unless AutoSize widens one to fit its
        /// caption.
        /// </summary>
        private static ZDButton NewButton(string name, int x, string text, EventHandler click)
        {
            ZDButton button = new ZDButton { Name = name, Text = text, AutoSize = true, Size = new Size(60, 22), Location = new Point(x, 1), Margin = new Padding(0), Cursor = Cursors.Hand };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Lays out one market page and returns its working-order grid.
        /// </summary>
        private static DoubleBufferDataGridView MarketPage(TabPage page, string market, out DoubleBufferDataGridView fill, out DoubleBufferDataGridView hold, out Splitter splitter)
        {
            // Names are built from the market key. For example, "StockHK" gives
            // dataGrid_FillStockHK, dataGrid_HoldStockHK, splitterStockHK and
            // dataGrid_GuaDanStockHK. The splitter handed back therefore carries this name, not
            // the name of the field that stores it, and the mainland futures fill grid is renamed
            // after the call.
            fill = NewGrid("dataGrid_Fill" + market);
            hold = NewGrid("dataGrid_Hold" + market);
            splitter = new Splitter { Name = "splitter" + market, Dock = DockStyle.Left, Width = 2 };
            DoubleBufferDataGridView guaDan = NewGrid("dataGrid_GuaDan" + market);
            // WinForms docks a parent's controls in reverse of their collection order, so the
            // working-order grid, added last, is docked first. Reordering these Adds changes which
            // control claims space first.
            page.Controls.Add(fill);
            page.Controls.Add(hold);
            page.Controls.Add(splitter);
            page.Controls.Add(guaDan);
            return guaDan;
        }

        /// <summary>
        /// The sender, the menu that raised the click, is forwarded as Info rather than the event
        /// argument. With no InfoHandler subscribed, the click does nothing.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler == null)
                return;
            InfoData data = new InfoData();
            data.Info = sender;
            data.InfoType = InfoType.Common_SwitchSynchroForm;
            this.InfoHandler(this, new InfoEvent(data));
        }

        /// <summary>
        /// A fill, position or working-order grid set up as the window's other grids are: columns
        /// from the display file, the handlers given, the file remembered for the column messages.
        /// </summary>
        private void InitGrid(DoubleBufferDataGridView grid, string file, DataGridViewCellEventHandler doubleClick, DataGridViewCellFormattingEventHandler formatting,
            DataGridViewRowsAddedEventHandler rowsAdded, DataGridViewCellEventHandler click)
        {
            // Any exception is logged and swallowed. A grid can therefore be left with only the
            // steps before the failure applied, and the caller is not told.
            try
            {
                grid.BorderStyle = BorderStyle.None;
                grid.ReadOnly = true;
                grid.AllowDrop = false;
                grid.Margin = new Padding(0, 0, 0, 0);
                // Columns are cleared before InitColumns so a grid set up again holds only the
                // file's columns. AutoGenerateColumns is switched off right after, so data binding
                // adds no columns of its own.
                grid.Columns.Clear();
                grid.InitColumns(file, false);
                grid.AutoGenerateColumns = false;
                grid.setSearchListStyle(GlobalValues.DrabetorGe);
                grid.VirtualMode = true;
                // A null handler is skipped. This is how a grid such as the mainland futures total
                // grid can be given fewer handlers than the others.
                if (doubleClick != null) grid.CellDoubleClick += doubleClick;
                if (formatting != null) grid.CellFormatting += formatting;
                if (rowsAdded != null) grid.RowsAdded += rowsAdded;
                if (click != null) grid.CellClick += click;
                SetViewColumnInitFileConfig(grid, file);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // Stock fills and positions take the KRX grids' handlers (the same records and look-up),
        // futures fills the INE fill grid's, as the spot gold grids take the A-share ones.
        private void initDataGridStockHK_Fill()
        {
            InitGrid(dataGrid_FillStockHK, GlobalValues.ColumnDisplayFile_Fill_StockHK, DataGridView_FillStockKRX_CellDoubleClick, DataGridView_FillStockKRX_CellFormatting, dataGrid_FillStockKRX_RowsAdded, dataGrid_FillStockKRX_CellClick);
        }

        private void initDataGridStockAM_Fill()
        {
            InitGrid(dataGrid_FillStockAM, GlobalValues.ColumnDisplayFile_Fill_StockAM, DataGridView_FillStockKRX_CellDoubleClick, DataGridView_FillStockKRX_CellFormatting, dataGrid_FillStockKRX_RowsAdded, dataGrid_FillStockKRX_CellClick);
        }

        private void initDataGridStockCN_Fill()
        {
            InitGrid(dataGrid_FillStockCN, GlobalValues.ColumnDisplayFile_Fill_StockCN, DataGridView_FillStockCN_CellDoubleClick, DataGridView_FillStockCN_CellFormatting, dataGrid_FillStockCN_RowsAdded, dataGrid_FillStockCN_CellClick);
        }

        private void initDataGridFutures_Fill()
        {
            // International futures fills take their double-click and formatting handlers from the
            // INE fill grid, but their rows-added handler from the KRX fill grid, and they get no
            // click handler.
            InitGrid(dataGrid_FillFutures, GlobalValues.ColumnDisplayFile_Fill_Futures, DataGridView_FillINE_CellDoubleClick, DataGridView_FillINE_CellFormatting, dataGrid_FillStockKRX_RowsAdded, null);
        }

        private void initDataGridFuturesCN_Fill()
        {
            // Only a rows-added handler is attached, so cells of the mainland futures total grid
            // react to neither click nor double-click and keep the default formatting.
            InitGrid(dataGrid_FillFuturesCN_Total, GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal, null, null, dataGrid_FillStockKRX_RowsAdded, null);
        }

        private void initDataGridStockHK_Hold()
        {
            // The HK position file depends on PackageTypeStockHK. Exactly "1" picks
            // ColumnDisplayFile_Hold_StockHK2; any other value, null included, picks the ordinary
            // HK file.
            InitGrid(dataGrid_HoldStockHK, GlobalValues.PackageTypeStockHK == "1" ? GlobalValues.ColumnDisplayFile_Hold_StockHK2 : GlobalValues.ColumnDisplayFile_Hold_StockHK,
                DataGridView_HoldStockKRX_CellDoubleClick, DataGridView_HoldStockKRX_CellFormatting, dataGrid_HoldStockKRX_RowsAdded, dataGrid_HoldStockKRX_CellClick);
        }

        private void initDataGridStockAM_Hold()
        {
            // Unlike the HK position grid, which borrows the KRX position handlers, the US
            // position grid has handlers of its own.
            InitGrid(dataGrid_HoldStockAM, GlobalValues.ColumnDisplayFile_Hold_StockAM, DataGridView_HoldStockAM_CellDoubleClick, DataGridView_HoldStockAM_CellFormatting, dataGrid_HoldStockAM_RowsAdded, dataGrid_HoldStockAM_CellClick);
        }

        // The A-share fill grid (and spot gold's, which takes its handlers) works as the KRX one.
        private void DataGridView_FillStockCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView_FillStockKRX_CellDoubleClick(sender, e);
        }

        private void DataGridView_FillStockCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView_FillStockKRX_CellFormatting(sender, e);
        }

        /// <summary>
        /// The parameter is typed EventArgs, wider than the rows-added event's own argument type.
        /// C# delegate contravariance still lets this method be passed where InitGrid expects a
        /// DataGridViewRowsAddedEventHandler.
        /// </summary>
        private void dataGrid_FillStockCN_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_FillStockKRX_RowsAdded(sender, e);
        }

        private void dataGrid_FillStockCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid_FillStockKRX_CellClick(sender, e);
        }

        // The HK and US working-order grids work as the KRX one.
        private void dataGrid_GuaDanStockHK_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid_GuaDanStockKRX_CellClick(sender, e);
        }

        private void dataGrid_GuaDanStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid_GuaDanStockKRX_CellClick(sender, e);
        }

        private void toolStripMenuItem_CounterClose_Click(object sender, EventArgs e)
        {
            // Both arguments are null, so the counter-close handler runs with no sender or event
            // data, as if it were called directly.
            this.button_CounterPingCang_Click(null, null);
        }

        /// <summary>
        /// Makes the contract the selected one and tells the linked windows (1169); nothing is sent
        /// while data loads.
        /// </summary>
        private void sendStockInfo(StockInfo stock)
        {
            try
            {
                // A null stock or a missing subscriber returns before anything changes, so the
                // current selection stays as it was. This early return also skips the flag reset
                // at the end.
                if (GlobalValues.IsLoadingDataFlag || stock == null || InfoHandler == null)
                {
                    return;
                }
                // The selected contract is recorded globally even when linkage is off; only the
                // broadcast depends on linkageFlag.
                GlobalValues.currSelectedStockInfo = stock;
                if (GlobalValues.linkageFlag && GlobalValues.needSynMarketInfo)
                {
                    // The flag is cleared before InfoHandler runs. Any sendStockInfo call reached
                    // while the linked windows handle the message finds it false and sends
                    // nothing, so the selection is not echoed back.
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroStockInfo;
                    data.Info = stock;
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // This line sits outside the try, so the flag is set back after a send or after a
            // caught exception, and broadcasts are not left switched off.
            GlobalValues.needSynMarketInfo = true;
        }

        /// <summary>
        /// The page shown: the stock or futures tab's inner page when one of those is selected.
        /// </summary>
        private TabPage SelectedPage()
        {
            // For example, with the stock tab showing its Korea page this returns tabPageStockKRX.
            // With the futures tab on INE it returns tabPage_INE, and with the A-share tab it
            // returns tabPageStockCN itself.
            TabPage page = this.tabControl_GuaDanSearch.SelectedTab;
            return page == this.tabPageStock ? this.tabControl_GuaDanStockSearch.SelectedTab : page == this.tabPageFutures ? this.tabControlEx_futures.SelectedTab : page;
        }

        /// <summary>
        /// A tab change sets the modify button and, with linkage on, moves the other windows to the
        /// same market (1146 while the self list 2010 is active, 1147 always).
        /// </summary>
        private void tabControl_GuaDanSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体Tab切换操作");
                // Visibility is updated before the linkage check, so the modify button follows the
                // tab even when linkage is off or nobody listens.
                showHideModifyButton();
                if (!GlobalValues.linkageFlag || InfoHandler == null)
                {
                    return;
                }
                if (GlobalValues.activedMarketFormKey == 2010 && GlobalValues.needSynSearchWin)
                {
                    // Each flag is cleared just before its message goes out, so a tab change
                    // triggered by the receivers sends nothing further.
                    GlobalValues.needSynSearchWin = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_ActiveSearchTab;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                }
                if (GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroForm;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Both flags are restored after the try, also after a caught exception. The early
            // return above leaves them as they were.
            GlobalValues.needSynSearchWin = true;
            GlobalValues.needSynForm = true;
        }

        /// <summary>
        /// Cancel buttons always show; modifying is not offered for A-shares, mainland futures and
        /// spot gold, as on the order query.
        /// </summary>
        public void showHideModifyButton()
        {
            // Only the outer tab decides. The HK, US and Korea pages of the stock tab, and both
            // pages of the futures tab (INE included), therefore offer modifying.
            TabPage page = this.tabControl_GuaDanSearch.SelectedTab;
            button_Cancel_All.Visible = true;
            button_Cancel_Selected.Visible = true;
            button_Modify.Visible = page != this.tabPageStockCN && page != this.tabPageFuturesCN && page != this.tabPageSpotGold;
        }

        /// <summary>
        /// The page's type, in the numbers changeTabDisplayByType takes: 1 HK, 2 futures (9 its INE
        /// page), 3 mainland stock, 4 mainland futures, 5 US, 7 spot gold, 8 Korea; -1 for none.
        /// </summary>
        public int getSelectTabType()
        {
            // This tests the inner page that SelectedPage returns, so the outer stock and futures
            // pages themselves never match. For example, the futures tab on its INE page gives 9,
            // not 2; a null selection falls through to -1.
            TabPage page = SelectedPage();
            if (page == tabPageStockHK) return 1;
            if (page == tabPage_futures) return 2;
            if (page == tabPage_INE) return 9;
            if (page == tabPageStockCN) return 3;
            if (page == tabPageFuturesCN) return 4;
            if (page == tabPageStockAM) return 5;
            if (page == tabPageSpotGold) return 7;
            if (page == tabPageStockKRX) return 8;
            return -1;
        }

        /// <summary>
        /// Closes the selected futures position at market (price type "2", no price), each side
        /// with its whole quantity, after the confirmation the window's counter close asks.
        /// </summary>
        private void button_MarketPingCang_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                // Only the international futures page qualifies. The INE page, though it sits in
                // the same futures tab, gets the same unsupported message.
                if (SelectedPage() != tabPage_futures)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }
                if (dataGrid_HoldFutures.SelectedRows == null || dataGrid_HoldFutures.SelectedRows.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                // The first selected row's bound item is read as the position. stockInfo is a
                // field, so the contract looked up here stays on the form after this handler
                // returns.
                ChiCangInfo chicang = dataGrid_HoldFutures.SelectedRows[0].DataBoundItem as ChiCangInfo;
                stockInfo = GlobalFunctions.getStockInfoFutures(chicang.code);
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }
                // Button2 (Cancel) is the default, so pressing Enter on the prompt does not close
                // anything.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                // The funds account is looked up only after the user confirms. If there is none
                // for the contract, message 100160 names the contract's currency and no order is
                // sent.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (zijin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                    return;
                }
                // Long and short holdings go out as separate orders, each with a fresh local
                // number. For example, 3 long and 2 short send an order for 3 and then one for 2,
                // and a side with zero is skipped. Each side is sent only if YingSunSetMsg returns
                // true for its code, side code and quantity.
                if (GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0 && GlobalFunctions.YingSunSetMsg(stockInfo.code, "2", chicang.totalHoldBuyNumber))
                {
                    Order(zijin.accountNo, CommandCode.ORDER, GlobalFunctions.getNextLocalNumberFutures(), "2", "", chicang.totalHoldBuyNumber, "2", FormTradeFutures.userType, "");
                }
                if (GlobalFunctions.PaseInt(chicang.totalHoldSaleNumber) > 0 && GlobalFunctions.YingSunSetMsg(stockInfo.code, "1", chicang.totalHoldSaleNumber))
                {
                    Order(zijin.accountNo, CommandCode.ORDER, GlobalFunctions.getNextLocalNumberFutures(), "1", "", chicang.totalHoldSaleNumber, "2", FormTradeFutures.userType, "");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entry point for cancelling every working order in the market whose tab is showing. With
        /// isQuickCancel true, the call comes from the hotkey: the OK/Cancel confirmation and the
        /// "nothing to cancel" notice are skipped. Market-closed messages from istradeCan and any
        /// prompts inside the validators are still shown. Any exception is logged and swallowed, so
        /// a failed cancel never reaches the caller.
        /// </summary>
        public void cancelAll(bool isQuickCancel)
        {
            // Branches are tried in order and at most one runs. The outer tab's caption picks the
            // market, and the stock tab also compares its inner tab's caption. An outer stock tab
            // whose inner page matches none of HK, US or Korea falls through every branch and does
            // nothing.
            try
            {
                // 港股撤单全部入口
                if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    // 撤单校验
                    WeiTuoInfo weiTuo = TradeDataManager.StockHKEX.WeiTuoDataList.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI);
                    // An order still counts as cancellable when it is waiting to be sent or
                    // waiting to be modified, even if the working-order list is empty. Dropping
                    // the WeiTuo check would report "nothing to cancel" while such orders exist.
                    if ((TradeDataManager.StockHKEX.GuaDanDataList.Count > 0) || (weiTuo != null))
                    {
                        // msg starts empty; istradeCan fills it through ref with the text shown
                        // when trading is not allowed.
                        string msg = "";
                        // For Hong Kong, the trading-permission check runs only when there is
                        // something to cancel. If the check fails, its message is shown even in
                        // quick-cancel mode.
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref msg))
                        {
                            MessageBox.Show(msg);
                            return;
                        }

                        // The confirmation is controlled by a user setting. It is asked only when
                        // the setting is exactly "1" and the call did not come from the hotkey.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                // Choosing Cancel ends the call with nothing sent; OK goes on to
                                // the validator.
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 撤单校验
                        if (!GlobalFunctions.StockHKCancelOrderValidate())
                        {
                            // A false result from the validator stops here, and any prompt for
                            // that case comes from the validator, not from this method.
                            return;
                        }

                        // 通知撤港股全部
                        InfoData infoData = new InfoData();
                        // Each market has its own cancel-all message type. The handler behind
                        // InfoHandler decides what is sent, so the code must stay paired with this
                        // market's branch.
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockHKAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        // With nothing to cancel, message 100008 appears only for a button press;
                        // the hotkey path stays silent. The other markets' else branches follow
                        // the same rule.
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    // The energy sub-tab is compared by object reference, unlike the caption
                    // comparisons elsewhere. Energy orders are kept in a separate list from the
                    // other futures.
                    if (tabControlEx_futures.SelectedTab == tabPage_INE)
                    {
                        // INE cancel-all checks only GuaDanDataListIne and the optional
                        // confirmation. No trading-permission check and no validator run here.
                        if (GlobalValues.GuaDanDataListIne.Count > 0)
                        {
                            if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                if (!isQuickCancel)
                                {
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            // 通知撤上海能源全部
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.OrderList_Send_CancelInfoINEAll;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                        else
                        {
                            if(!isQuickCancel)
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                    else
                    {
                        // Ordinary futures have no confirmation step here. The validator receives
                        // isQuickCancel and takes care of any prompting itself.
                        if (GlobalValues.GuaDanDataList.Count > 0)
                        {
                            // 撤单校验
                            if (!StrategyGlobalFunctions.StockCancelOrderValidate(TradeType.Futures, isQuickCancel))
                            {
                                // The validator is told whether this is a quick cancel; a false
                                // result sends nothing.
                                return;
                            }

                            // 通知撤股指、商品全部
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.OrderList_Send_CancelInfoFuturesAll;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                        else
                        {
                            if(!isQuickCancel)
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    // The A-share branch, like the spot gold branch below, checks only its own
                    // working-order list and the confirmation setting before sending. No
                    // permission check or validator runs.
                    if (GlobalValues.GuaDanDataListStockCN.Count > 0)
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤沪A全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockCNAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    // Domestic futures follow the same pattern as ordinary futures: the validator
                    // handles confirmation, so no settings check is made here.
                    if (GlobalValues.GuaDanDataListFuturesCN.Count > 0)
                    {
                        // 撤单校验
                        if (!StrategyGlobalFunctions.StockCancelOrderValidate(TradeType.FuturesInner, isQuickCancel))
                        {
                            return;
                        }

                        // 撤中金所全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoFuturesCNAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    string msg = "";
                    // Unlike Hong Kong and Korea, the US permission check runs before looking for
                    // orders. A closed market therefore shows its message even when there is
                    // nothing to cancel.
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    // 撤单校验
                    WeiTuoInfo weiTuo = TradeDataManager.StockNASD.WeiTuoDataList.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI);
                    // As for HK and Korea, orders waiting to be sent or modified in the US order
                    // list count as something to cancel, even with an empty working-order list.
                    if ((TradeDataManager.StockNASD.GuaDanDataList.Count > 0) || (weiTuo != null))
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤纳斯达克全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockAMAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if (!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageSpotGold.Text)
                {
                    // Spot gold reads GuaDanDataListSpot, a list separate from the A-share and
                    // futures lists above.
                    if (GlobalValues.GuaDanDataListSpot.Count > 0)
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤现货黄金全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoSpotAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                {
                    // 撤单校验
                    WeiTuoInfo weiTuo = TradeDataManager.StockKRX.WeiTuoDataList.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI);
                    // Korea uses the same rule as Hong Kong: pending-send or pending-modify orders
                    // count as cancellable, and the permission check happens only after something
                    // is found.
                    if ((TradeDataManager.StockKRX.GuaDanDataList.Count > 0) || (weiTuo != null))
                    {
                        string msg = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref msg))
                        {
                            MessageBox.Show(msg);
                            return;
                        }

                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤韩股全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockKRXAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if (!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from every branch end here. The user sees no message unless a branch
                // already showed one, and only the log records the failure.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
