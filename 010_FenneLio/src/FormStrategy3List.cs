/*
 * Shows strategy-combination quote rows from GlobalValues.hangqingInfoList in a grid, keeps live
 * quotes subscribed only for the rows near the visible area, and passes the selected row on to
 * trading and display forms. Binding goes through bindData or initFormData, and both call
 * initMarketTabDisplayRows, which marks the visible window of rows with needFreshFlag and requests
 * quotes at once. Scrolling moves that window but only raises needRequestMarket, which the 500 ms
 * timer turns into one request on its next tick. Selection changes and double clicks publish the
 * chosen StockInfo through sendStockInfo. The context menu edits, deletes and saves strategy
 * combinations, sets column headers and switches the global style. Other forms drive this one
 * through SendInfoToFrom, and it reports back through the InfoHandler event.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;

namespace FenneLio
{
    /// <summary>
    /// The form registers itself in GlobalValues.FormStrategy3MarketList while it is open, and
    /// FormClosing clears that reference, so code that reaches the form through that global must
    /// expect null after it closes.
    /// </summary>
    public class FormStrategy3List : DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// The context menu entries are created in initContentMenu, not in InitializeComponent, so
        /// they stay null until the constructor reaches initDataGridView.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_SetStyle;
        private ToolStripMenuItem toolStripMenuItem_StyleHei;
        private ToolStripMenuItem toolStripMenuItem_StyleBai;
        private ToolStripMenuItem toolStripMenuItem_StyleLv;
        private ToolStripMenuItem toolStripMenuItem_StyleHui;
        private ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private ToolStripMenuItem toolStripMenuItem_SetViewStrategy;
        private ToolStripMenuItem toolStripMenuItem_ModifyStrategy;
        private ToolStripMenuItem toolStripMenuItem_DelStrategySelected;
        private ToolStripMenuItem toolStripMenuItem_DelStrategyAll;
        private ContextMenuStrip MarketPopMenu;
        /// <summary>
        /// Holds the code of the last selected row that had a non-empty code. Only
        /// DataGridView_Market_SelectionChanged updates it, and it keeps its old value when the
        /// selection is empty.
        /// </summary>
        public String currContractCode = "";
        /// <summary>
        /// Index of the selected grid row. It stays -1 until a selection change finds a selected
        /// row.
        /// </summary>
        public int currSelectedContract = -1;
        /// <summary>
        /// Re-entrancy guard for DataGridView_Market_SelectionChanged: while it is true, a nested
        /// selection event returns at once. The handler clears it on both the normal path and the
        /// exception path.
        /// </summary>
        public bool scrollChangeFlag;
        /// <summary>
        /// sendMarketDataRequestMessage sets this flag and timer_TaskRequestMarket consumes it, so
        /// several requests raised between two ticks produce a single network request.
        /// </summary>
        public bool needRequestMarket;
        /// <summary>
        /// TaskRequestMarket creates this once. It resolves to the Windows Forms timer, which ticks
        /// on the UI thread, the same thread as the grid handlers that raise needRequestMarket.
        /// </summary>
        private Timer timer_RequestMarket;
        /// <summary>
        /// Timer interval in milliseconds. With 500, the queued path sends at most two quote
        /// requests per second, however many scroll events arrive.
        /// </summary>
        private int RequestMarketStep = 500;
        /// <summary>
        /// Key under which the hosting code registered this form. It is set through setAddKey and
        /// passed to GlobalFunctions.RemoveForm on close, and it stays -1 if setAddKey is never
        /// called.
        /// </summary>
        public int AddKey = -1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent. VirtualMode, the columns and the event handlers are
        /// added later, in initDataGridView.
        /// </summary>
        private DoubleBufferDataGridView dataGrid_HangQing;

        /// <summary>
        /// Applies the current language to the form's controls after moving to the UI thread.
        /// BeginInvoke queues ChangeLanguageDelegate without waiting, so a caller on another thread
        /// returns before the change is applied.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entry point for messages from other forms, dispatched on InfoType. Unknown types are
        /// ignored. Any exception, including one from a payload whose type does not match the cast
        /// for its case, is logged instead of being thrown back to the sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                switch (obj.InfoType)
                {
                    // 1038 rebinds the whole form. Invoke runs initFormData synchronously on the
                    // UI thread, because that method touches the grid and creates the timer.
                    case 1038:
                        {
                            this.Invoke(new Action(() =>
                            {
                                initFormData();
                            }));
                        }
                        break;
                    // In these detail cases, the payload's code is resolved to a StockInfo through
                    // getStockInfoFutures, and nothing is selected if no match is found. For a
                    // different payload type the as cast yields null, so reading .code throws and
                    // the catch at the end logs it.
                    case 1046://委托单明细
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoFutures((obj.Info as WeiTuoInfo).code);
                            if (stock != null)
                            {
                                SelectMarketByStockInfo(stock);
                            }
                        }
                        break;
                    case 1048://挂单明细
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoFutures((obj.Info as GuaDanInfo).code);
                            if (stock != null)
                            {
                                SelectMarketByStockInfo(stock);
                            }
                        }
                        break;
                    case 1047://持仓明细
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoFutures((obj.Info as ChiCangInfo).code);
                            if (stock != null)
                            {
                                SelectMarketByStockInfo(stock);
                            }
                        }
                        break;
                    case 1050://成交明细
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoFutures((obj.Info as ChengJiaoDetailInfo).code);
                            if (stock != null)
                            {
                                SelectMarketByStockInfo(stock);
                            }
                        }
                        break;
                    // Here the payload is already a StockInfo, so no lookup is needed. A payload
                    // of another type becomes null and is skipped by the check.
                    case 1097://Welcome页面行情列表点击切换显示明细的合约
                        {
                            StockInfo stock = obj.Info as StockInfo;
                            if (stock != null)
                            {
                                SelectMarketByStockInfo(stock);
                            }
                        }
                        break;
                    // The style menu handlers in this form raise 2012 after reloading
                    // GlobalValues.DrabetorGe. The grid restyles from that object, and the
                    // selected row gets the same market selection colours that
                    // DataGridView_Market_SelectionChanged applies.
                    case 2012:
                        {
                            dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                            GlobalFunctions.refreshDataGrid(dataGrid_HangQing);
                            if(this.dataGrid_HangQing.Rows.Count>0)
                            {
                                this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                                this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Identifies this form type. The same key goes to FormSetColumnHead, to SynchroForm's
        /// reload notice and to GlobalValues.activedMarketFormKey.
        /// </summary>
        public int GetFromKey()
        {
            return (int)FormKey.strategy3list;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// Backing field for winBackImage. The setter compares references, so assigning the same
        /// Image object again does not repaint the background.
        /// </summary>
        Image WinBackImage;
        public Image winBackImage
        {
            get { return WinBackImage; }
            set 
            {
                // This is a reference comparison, so a different Image object with identical
                // content still triggers a repaint.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// Repaints the background on the UI thread. Unlike changeFormDisplay, it uses Invoke, so a
        /// caller on another thread waits until the repaint is done.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }
        /// <summary>
        /// Outgoing channel for quote requests, style changes and reload notices. Quote requests
        /// and SynchroForm check it for null first. The style handlers call it directly, so with no
        /// subscriber their exception lands in their own catch and is logged.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// The order matters here. InitializeComponent must create dataGrid_HangQing before
        /// initDataGridView configures it. Assigning winBackImage runs the setter, which repaints
        /// the background right away.
        /// </summary>
        public FormStrategy3List()
        {
            try
            {
                InitializeComponent();
                // Language and background are read from GlobalValues once, here. Later changes
                // arrive through changeFormDisplay and the winBackImage setter.
                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
                GlobalValues.FormStrategy3MarketList = this;

                initDataGridView();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据产品类型名称切换到显示行情的产品类别
        /// </summary>
        /// <param name="type"></param>
        public void ChangeSelectedStockInfoByType(string type)
        {
            // Does nothing while GlobalValues.IsLoadingDataFlag is set, the same guard used by
            // sendMarketDataRequestMessageReal and sendStockInfo. Otherwise the switch of product
            // type and the grid update are left to GlobalFunctions.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)//正在加载预埋行情数据，不能请求行情防止行情线程冲突
                {
                    return;
                }
                GlobalFunctions.ChangeSelectedStockInfoByType(type, dataGrid_HangQing);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据产品名称为条件选择行情数据为选择条
        /// </summary>
        /// <param name="stock"></param>
        public void SelectMarketByStockInfo(StockInfo stock)
        {
            // Selects a row only when the stock belongs to the hangqingInfoList entry whose
            // exchangeNo is the literal "STARTEGY". The scan then compares codes on each row's
            // bound StockInfo, selects the first match and scrolls it into view with
            // displayDataGridRow. If no row matches, the selection is left as it was.
            try
            {
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == "STARTEGY");
                if (info != null && info.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                {
                    foreach (DataGridViewRow dr in dataGrid_HangQing.Rows)
                    {
                        if ((dr.DataBoundItem as StockInfo).code == stock.code)
                        {
                            dr.Selected = true;
                            GlobalFunctions.displayDataGridRow(dataGrid_HangQing, dr.Index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化本行情窗体数据
        /// </summary>
        public void initFormData()
        {
            // Full rebind, run for message 1038. The entry whose exchangeNo is "Strategy" is bound
            // through the grid's own bindData, which is a different method from this form's
            // bindData. The visible rows are then subscribed, the selection handler is run to
            // publish the current row, and TaskRequestMarket starts the timer on its first call
            // only.
            try
            {
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == "Strategy");
                // If no entry matches, the grid keeps whatever data it was bound to before, and
                // the steps below still run.
                if (info != null)
                {
                    dataGrid_HangQing.bindData(info.StockDataCollection);
                }
                //设置行情数据表格默认显示起始行的行数和最后一行行数为-1
                this.initMarketTabDisplayRows();

                // Called directly with null arguments. The handler never reads sender or e.
                this.DataGridView_Market_SelectionChanged(null, null);

                //开启定时请求行情
                this.TaskRequestMarket();
                // A second pass over the visible rows, after selection and the timer start. Each
                // pass clears the previous window, marks the current one and requests quotes
                // again.
                this.initMarketTabDisplayRows();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化表格的过滤条件
        /// </summary>
        public void initDataGridView()
        {
            // Configures the grid once, after InitializeComponent. Calling it again would attach
            // every event handler a second time.
            try
            {
                this.dataGrid_HangQing.BorderStyle = System.Windows.Forms.BorderStyle.None;
                //表格是私有盘经，只读
                dataGrid_HangQing.ReadOnly = true;
                dataGrid_HangQing.AllowDrop = true;
                //自定义列数据
                dataGrid_HangQing.AutoGenerateColumns = false;

                dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_Strategy);
                dataGrid_HangQing.Margin = new Padding(0, 0, 0, 0);

                // setStyle takes GlobalValues.DrabetorGe, the same object the style menu handlers
                // reload before raising message 2012.
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HangQing.VirtualMode = true;

                this.dataGrid_HangQing.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_Market_CellDoubleClick);
                this.dataGrid_HangQing.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_Market_CellFormatting);
                this.dataGrid_HangQing.Scroll += new ScrollEventHandler(DataGridView_Market_Scroll);
                this.dataGrid_HangQing.SelectionChanged += new EventHandler(DataGridView_Market_SelectionChanged);

                // The menu is built only after the grid exists, because initContentMenu assigns it
                // to dataGrid_HangQing.ContextMenuStrip.
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }    
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void initContentMenu()
        {
            // Builds the right-click menu in code. Captions come from getTxtByKey, so they follow
            // the loaded language text. Six entries go straight into MarketPopMenu, and the five
            // style entries become drop-down children of toolStripMenuItem_SetStyle at the end.
            try
            {
                this.toolStripMenuItem_AddSelfDefine = new ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
                this.toolStripMenuItem_SetStyle = new ToolStripMenuItem();
                this.toolStripMenuItem_SetViewStrategy = new ToolStripMenuItem();
                this.toolStripMenuItem_ModifyStrategy = new ToolStripMenuItem();
                this.toolStripMenuItem_DelStrategySelected = new ToolStripMenuItem();
                this.toolStripMenuItem_DelStrategyAll = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleHei = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleBai = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleLv = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleHui = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new ToolStripMenuItem();
                this.MarketPopMenu = new ContextMenuStrip();
                // The grid only keeps a reference to the menu, so the items added below still
                // appear even though they are added after this assignment.
                this.dataGrid_HangQing.ContextMenuStrip = this.MarketPopMenu;

                this.MarketPopMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem_AddSelfDefine,
            this.toolStripMenuItem_SetColumnHead,
            this.toolStripMenuItem_SetViewStrategy,
            this.toolStripMenuItem_ModifyStrategy,
            this.toolStripMenuItem_DelStrategySelected,
            this.toolStripMenuItem_DelStrategyAll
            });
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 110);
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(MarketPopMenu_Opening);

                // 
                // toolStripMenuItem_AddSelfDefine
                // 
                this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
                this.toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
                this.toolStripMenuItem_AddSelfDefine.Click += new EventHandler(toolStripMenuItem_AddSelfDefine_Click);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new EventHandler(toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_SetStyle
                // 
                this.toolStripMenuItem_SetStyle.Name = "toolStripMenuItem_SetStyle";
                this.toolStripMenuItem_SetStyle.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetStyle.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetStyle_1");

                // 
                // toolStripMenuItem_StyleHei
                // 
                this.toolStripMenuItem_StyleHei.Name = "toolStripMenuItem_StyleHei";
                this.toolStripMenuItem_StyleHei.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleHei.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHei_1");
                this.toolStripMenuItem_StyleHei.Click += new EventHandler(toolStripMenuItem_StyleHei_Click);
                // 
                // toolStripMenuItem_StyleBai
                // 
                this.toolStripMenuItem_StyleBai.Name = "toolStripMenuItem_StyleBai";
                this.toolStripMenuItem_StyleBai.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleBai.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleBai_1");
                this.toolStripMenuItem_StyleBai.Click += new EventHandler(toolStripMenuItem_StyleBai_Click);
                // 
                // toolStripMenuItem_StyleLv
                // 
                this.toolStripMenuItem_StyleLv.Name = "toolStripMenuItem_StyleLv";
                this.toolStripMenuItem_StyleLv.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleLv.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleLv_1");
                this.toolStripMenuItem_StyleLv.Click += new EventHandler(toolStripMenuItem_StyleLv_Click);
                // 
                // toolStripMenuItem_StyleHui
                // 
                this.toolStripMenuItem_StyleHui.Name = "toolStripMenuItem_StyleHui";
                this.toolStripMenuItem_StyleHui.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleHui.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHui_1");
                this.toolStripMenuItem_StyleHui.Click += new EventHandler(toolStripMenuItem_StyleHui_Click);
                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetViewStrategy.Name = "toolStripMenuItem_SetViewStrategy";
                this.toolStripMenuItem_SetViewStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetViewStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetViewStrategy_1");
                this.toolStripMenuItem_SetViewStrategy.Click += new EventHandler(toolStripMenuItem_SetViewStrategy_Click);

                this.toolStripMenuItem_ModifyStrategy.Name = "toolStripMenuItem_ModifyStrategy";
                this.toolStripMenuItem_ModifyStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyStrategy_1");
                this.toolStripMenuItem_ModifyStrategy.Click += new EventHandler(toolStripMenuItem_ModifyStrategy_Click);

                this.toolStripMenuItem_DelStrategySelected.Name = "toolStripMenuItem_DelStrategySelected";
                this.toolStripMenuItem_DelStrategySelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DelStrategySelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelStrategySelected_1");
                this.toolStripMenuItem_DelStrategySelected.Click += new EventHandler(toolStripMenuItem_DelStrategySelected_Click);

                this.toolStripMenuItem_DelStrategyAll.Name = "toolStripMenuItem_DelStrategyAll";
                this.toolStripMenuItem_DelStrategyAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DelStrategyAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelStrategyAll_1");
                this.toolStripMenuItem_DelStrategyAll.Click += new EventHandler(toolStripMenuItem_DelStrategyAll_Click);

                // Each style entry's Click handler was wired above, before the entry was attached
                // here.
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHei);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleBai);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleLv);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHui);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleSelf);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }    
        /// <summary>
        /// 右键菜单打开时构造
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            // Logs each opening of the menu. The sender check returns early when the event did not
            // come from a ContextMenuStrip. e.Cancel is never set, so the menu opens either way.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开操作");
                ContextMenuStrip popMenu = sender as ContextMenuStrip;
                if (popMenu == null)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单打开设置显示策略组合操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetViewStrategy_Click(object sender, EventArgs e)
        {
            // Opens FormStrategy3Display as a modal dialog, owned by this form and kept on top.
            // Only an OK result rebuilds the strategy display data with
            // initMarketDataDisplayStrategy and rebinds through bindData, which re-subscribes the
            // visible rows and republishes the selection.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开设置显示策略组合操作");
                Form form = new FormStrategy3Display();
                form.Owner = this;
                form.ShowInTaskbar = false;
                form.TopMost = true;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    GlobalFunctions.initMarketDataDisplayStrategy();
                    bindData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单修改策略组合操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyStrategy_Click(object sender, EventArgs e)
        {
            // Edits the strategy behind the first selected row. Both warning prompts default to
            // Cancel, so pressing Enter aborts. The edit dialog opens only after both checks pass,
            // and an OK result refreshes the list the same way the display-setting handler does.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单修改策略组合操作");
                if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    StockInfo select = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    // select.strategyInfo is read before any null check, so a row without a bound
                    // StockInfo or strategy data throws, and the handler ends in its catch.
                    string strategyId = select.strategyInfo.fKeyId;
                    // Looks for an order of this strategy in one of the three statuses below. One
                    // such order is enough to show the warning, but the user may still go on with
                    // the edit.
                    WeiTuoInfo weituoInfo = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(p => p.strategyId == strategyId &&
                        (p.status == GlobalConstants.TRADE_STATUS_WEICHUFA || p.status == GlobalConstants.TRADE_STATUS_YICHUFA
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN));
                    if (weituoInfo != null)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100317"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        { 
                            return;
                        }
                    }
                    StrategyCombination strategy = select.strategyInfo;
                    if (strategy != null)
                    {
                        // The second warning shows only when all three hold at once: the strategy
                        // contains an inner-market contract, inner trading is off, and no inner
                        // futures user is set.
                        if (GlobalFunctions.hasInnerContract(strategy) && !GlobalValues.InnerTradeFlag && GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100318"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }

                        }
                        FormStrategy3Define dialog = new FormStrategy3Define();
                        dialog.Owner = this;
                        dialog.initData(strategy);
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            GlobalFunctions.initMarketDataDisplayStrategy();
                            bindData();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100319"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单删除所选策略组合操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DelStrategySelected_Click(object sender, EventArgs e)
        {
            // Deletes the strategy in the first selected row. Unlike the modify handler, an order
            // of this strategy in one of the three statuses blocks the delete outright, with a
            // message and no option to continue.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单删除选中策略组合操作");
                if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    StockInfo select = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    string strategyId = select.strategyInfo.fKeyId;
                    //删除先判断是否有挂单在用页面中的未出的策略组合
                    WeiTuoInfo weituoInfo = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(p => p.strategyId == strategyId &&
                        (p.status == GlobalConstants.TRADE_STATUS_WEICHUFA || p.status == GlobalConstants.TRADE_STATUS_YICHUFA 
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN));
                    if (weituoInfo != null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100214"));
                        return;
                    }
                    // The confirmation defaults to Cancel; only OK removes the entry.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // Looked up by GlobalConstants.STARTEGY_CODE. If no entry has that key,
                        // nothing is removed, saved or requested.
                        DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_CODE);
                        if (info != null)
                        {
                            info.StockDataCollection.Remove(select);
                            List<String> list = new List<String>();
                            // The first line written is a fixed header of column names. Each
                            // following line is one remaining entry, converted through
                            // getContractInfoByStockInfo and MyToString. For example, deleting one
                            // of three entries writes the header plus two lines.
                            list.Add("交易所代码,合约名称,合约代码,最小价格变动数,商品类型，点数,昨结算,货币编号,货币名称,合约年月");
                            for (int i = 0; i < info.StockDataCollection.Count; i++)
                            {
                                String tmp = GlobalFunctions.getContractInfoByStockInfo(info.StockDataCollection[i]).MyToString();
                                list.Add(tmp);
                            }
                            // Any existing file at SelfConfigPath\data plus ListStrategySelected
                            // is deleted first, then the new list is written to the same path as
                            // UTF-8.
                            if (System.IO.File.Exists(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected))
                            {
                                System.IO.File.Delete(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected);
                            }
                            GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected, list);

                            // This only raises needRequestMarket. The quote request for the
                            // shortened list goes out on the next timer tick.
                            sendMarketDataRequestMessage();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100320"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单删除全部策略组合操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DelStrategyAll_Click(object sender, EventArgs e)
        {
            // Clears every strategy combination. Here the pending-order check is not limited to
            // one strategy: any order in WeiTuoDataListStrategyAll with one of the three statuses
            // blocks the whole delete. An empty grid shows a message instead.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单删除全部策略组合操作");
                if (this.dataGrid_HangQing.Rows.Count > 0)
                {
                    WeiTuoInfo weituoInfo = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(p =>
                        p.status == GlobalConstants.TRADE_STATUS_WEICHUFA || p.status == GlobalConstants.TRADE_STATUS_YICHUFA
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN);
                    if (weituoInfo != null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100321"));
                        return;
                    }
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100201"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_CODE);
                        if (info != null)
                        {
                            // After Clear, the copy loop below runs zero times, so the saved file
                            // holds only the header line.
                            info.StockDataCollection.Clear();
                            List<String> list = new List<String>();
                            list.Add("交易所代码,合约名称,合约代码,最小价格变动数,商品类型，点数,昨结算,货币编号,货币名称,合约年月");
                            for (int i = 0; i < info.StockDataCollection.Count; i++)
                            {
                                String tmp = GlobalFunctions.getContractInfoByStockInfo(info.StockDataCollection[i]).MyToString();
                                list.Add(tmp);
                            }
                            if (System.IO.File.Exists(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected))
                            {
                                System.IO.File.Delete(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected);
                            }
                            GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected, list);

                            sendMarketDataRequestMessage();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100322"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 选中行发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            // Publishes the newly selected row. The index is stored in the DataGridInfo and in
            // currSelectedContract, and the row is painted with the market selection colours.
            // sendStockInfo runs only when the row's StockInfo differs by reference from
            // GlobalValues.currSelectedStockInfo, so re-selecting the same row sends nothing.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体行情列表选中行改变操作");
                if (this.scrollChangeFlag)
                {
                    return;
                }
                this.scrollChangeFlag = true;

                string exchange = getExchangeNo();
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchange);
                if (info != null && this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    // oldSelectedRow is the row that initMarketTabDisplayRows exempts when it
                    // clears the old window, so the selected contract keeps receiving quotes.
                    info.oldSelectedRow = this.dataGrid_HangQing.SelectedRows[0].Index;
                    currSelectedContract = this.dataGrid_HangQing.SelectedRows[0].Index;
                    this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                    this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                    StockInfo selet = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    // A row whose bound item is not a StockInfo, or has no code, still updates the
                    // stored index and colours but is not published.
                    if (selet != null && !GlobalFunctions.isNull(selet.code))
                    {
                        currContractCode = selet.code;
                        currSelectedContract = this.dataGrid_HangQing.SelectedRows[0].Index;
                        if (GlobalValues.currSelectedStockInfo != selet)
                        {
                            GlobalValues.currSelectedStockInfo = selet;
                            sendStockInfo(selet);
                        }
                    }
                }
                this.scrollChangeFlag = false;
            }
            catch (Exception ex)
            {
                // The guard is cleared here too, so that a failed run does not block every later
                // selection change.
                this.scrollChangeFlag = false;
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单中添加自定义操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            // Opens FormAddSelfDefine as a modal dialog for the first selected row's StockInfo, or
            // shows a message when nothing is selected. If the bound item is not a StockInfo, null
            // is passed on as it is.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开加入自选操作");
                if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    StockInfo stockInfo = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    // The click already runs on the UI thread, so Invoke runs the dialog there
                    // directly.
                    this.Invoke(new Action(() =>
                        {
                            FormAddSelfDefine form = new FormAddSelfDefine(stockInfo);
                            form.ShowDialog();
                        }));
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }        
        /// <summary>
        /// 右键菜单打开经典黑风格操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleHei_Click(object sender, EventArgs e)
        {
            // Switches the global style, and the order of steps is needed. The style name is
            // written to the style file first. DrabetorGe is then reloaded from that same file.
            // Only after that is message 2012 raised, so receivers see the new data.
            try
            { 
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开经典黑风格操作");
                GlobalValues.selectedStyle = "hei";

                //写入全局风格文件
                GlobalFunctions.writeSelfDrabetorGeFile();

                //重新加载风格并通知各窗体刷新
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                // Message 2012 carries no payload. This form's own 2012 case reads the style from
                // GlobalValues.DrabetorGe, not from the message.
                InfoData info = new InfoData();
                info.InfoType = 2012;
                this.InfoHandler.Invoke(this, new BaseLib.InfoEvent.InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单打开象牙白风格操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleBai_Click(object sender, EventArgs e)
        {
            // Same sequence as the handler above, with the style key "bai".
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开象牙白风格操作");
                GlobalValues.selectedStyle = "bai";

                //写入全局风格文件
                GlobalFunctions.writeSelfDrabetorGeFile();

                //重新加载风格并通知各窗体刷新
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData info = new InfoData();
                info.InfoType = 2012;
                this.InfoHandler.Invoke(this, new BaseLib.InfoEvent.InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单打开清新绿风格操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleLv_Click(object sender, EventArgs e)
        {
            // Same sequence as the handler above, with the style key "lv".
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开清新绿风格操作");
                GlobalValues.selectedStyle = "lv";

                //写入全局风格文件
                GlobalFunctions.writeSelfDrabetorGeFile();

                //重新加载风格并通知各窗体刷新
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData info = new InfoData();
                info.InfoType = 2012;
                this.InfoHandler.Invoke(this, new BaseLib.InfoEvent.InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单打开天空灰风格操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleHui_Click(object sender, EventArgs e)
        {
            // Same sequence as the handler above, with the style key "hui".
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开天空灰风格操作");
                GlobalValues.selectedStyle = "hui";

                //写入全局风格文件
                GlobalFunctions.writeSelfDrabetorGeFile();

                //重新加载风格并通知各窗体刷新
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData info = new InfoData();
                info.InfoType = 2012;
                this.InfoHandler.Invoke(this, new BaseLib.InfoEvent.InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单打开选项操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            // Opens FormSetting and forwards its InfoHandler events to this form's subscribers.
            // The forwarding delegate wraps InfoHandler as it stands when the dialog opens, so
            // subscribers added later are not reached. With no subscriber, building the delegate
            // throws and the exception is logged.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开选项操作");
                FormSetting form = new FormSetting();
                form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(this.InfoHandler.Invoke);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单打开设置列头显示操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            // Passes the form key, the column configuration file and the live grid to a modal
            // FormSetColumnHead. The grid's column layout is saved back to configuration when this
            // form closes.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体右键菜单打开设置列头显示操作");
                Form form = new FormSetColumnHead(GetFromKey(), GlobalValues.ColumnDisplayFile_HangQing_Strategy, dataGrid_HangQing);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }      
         
       
        /// <summary>
        /// 从当前选择的行情表格标签判断选择的是那个交易所的数据
        /// </summary>
        private String getExchangeNo()
        {
            // Returns GlobalConstants.STARTEGY_CODE. initMarketTabDisplayRows, the scroll and
            // selection handlers and the quote request all use this key to find their
            // DataGridInfo. The catch path would return an empty string.
            try
            {
                return GlobalConstants.STARTEGY_CODE;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 设置行情数据表格默认显示起始行的行数和最后一行行数
        /// </summary>
        private void initMarketTabDisplayRows()
        {
            // Recomputes the window of rows that should receive live quotes, then requests them at
            // once. Incoming market data is paused through startReceiveMarketDataFlag while the
            // flags change, and the finally block turns it back on even after an error.
            try
            {               
                if (this.dataGrid_HangQing == null)
                {
                    return;
                }
                string exchangeNo = getExchangeNo();
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (info != null)
                {
                    //停止接收返回的市场行情数据
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // Takes the first visible row from the pixel offset, widens the window by one
                    // row on each side and clamps it to the last index. Example: offset 0, 10 rows
                    // displayed and 30 rows give start 0 and last 11. An empty grid gives total
                    // -1, so last becomes -1 and nothing is subscribed.
                    int start = this.dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int last = start + dataGrid_HangQing.DisplayedRowCount(true);
                    int total = this.dataGrid_HangQing.RowCount - 1;
                    if (start > 0)
                    {
                        start--;
                    }
                    if (last < total)
                    {
                        last++;
                    }
                    else if (last > total)
                    {
                        last = total;
                    }
                    //清除所有的原来订阅过的行情状态
                    for (int i = info.oldBeginRow; i < info.oldEndRow; i++)
                    {
                        if (i >= 0
                        && info.StockDataCollection.Count > i)
                        {
                            if (info.oldSelectedRow < 0 || info.oldSelectedRow != i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    //将需要订阅的行情状态设置为true
                    for (int i = start; i <= last; i++)
                    {
                        if (i >= 0
                        && info.StockDataCollection.Count > i)
                        {
                            if (info.StockDataCollection[i].MarketData != null)
                            {
                                info.StockDataCollection[i].updateMarketData();
                            }
                            info.StockDataCollection[i].needFreshFlag = true;
                        }
                    }
                    // The scroll handler compares against this stored window to decide which rows
                    // entered or left.
                    info.oldBeginRow = start;
                    info.oldEndRow = last;
                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + info.oldBeginRow + ";结束行" + info.oldEndRow
                         + ";总行数：" + info.StockDataCollection.Count + ";交易所：" + info.exchangeNo);
                    // Sends the request immediately instead of waiting for the timer.
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        /// <summary>
        /// 行情数据表格滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_Scroll(object sender, ScrollEventArgs e)
        {
            // Moves the quote window as the grid scrolls. Horizontal scrolling only repaints. For
            // vertical scrolling, the new window is computed as in initMarketTabDisplayRows, and
            // nothing more happens if it is unchanged. Otherwise rows that left are cleared, rows
            // that entered are marked, and a request is queued for the next timer tick.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体行情列表滚动条滚动处理操作");
                //停止接收返回的市场行情数据
                GlobalValues.startReceiveMarketDataFlag = false;
                if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
                {
                    this.dataGrid_HangQing.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }
                int start = this.dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                int last = start + this.dataGrid_HangQing.DisplayedRowCount(true);
                string exchangeNo = getExchangeNo();
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (info != null)
                {
                    int old_start = info.oldBeginRow;
                    int old_last = info.oldEndRow;
                    int total = this.dataGrid_HangQing.RowCount - 1;
                    if (start > 0)
                    {
                        start--;
                    }
                    if (last < total)
                    {
                        last++;
                    }
                    else if (last > total)
                    {
                        last = total;
                    }
                    if (info.oldBeginRow == start && info.oldEndRow == last)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    //滚动条向下滚动
                    if (start > old_start)
                    {
                        for (int i = old_start - 1; i < start; i++)
                        {
                            if (i >= 0
                            && info.StockDataCollection.Count > i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                        for (int i = old_last - 2; i <= last; i++)
                        {
                            if (i >= 0
                            && info.StockDataCollection.Count > i)
                            {
                                if (info.StockDataCollection[i].MarketData != null)
                                {
                                    info.StockDataCollection[i].updateMarketData();
                                }
                                info.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    //滚动条向上滚动
                    else if (start < old_start)
                    {
                        for (int i = start - 1; i <= old_start; i++)
                        {
                            if (i >= 0
                            && info.StockDataCollection.Count > i)
                            {
                                if (info.StockDataCollection[i].MarketData != null)
                                {
                                    info.StockDataCollection[i].updateMarketData();
                                }
                                info.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                        for (int i = last + 1; i <= old_last; i++)
                        {
                            if (i >= 0
                            && info.StockDataCollection.Count > i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    // The window is stored even when it reaches past the collection, because every
                    // loop checks each index against the collection size before using it.
                    info.oldBeginRow = start;
                    info.oldEndRow = last;
                    GlobalFunctions.logOperation("行情列表滚动后请求行情，开始行：" + info.oldBeginRow + ";结束行" + info.oldEndRow
                         + ";总行数：" + info.StockDataCollection.Count + ";交易所：" + info.exchangeNo);
                    // This only sets needRequestMarket, so consecutive scroll events before the
                    // next tick lead to a single request.
                    sendMarketDataRequestMessage();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                //开始接收返回的市场行情数据
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        //定时请求行情处理
        private void timer_TaskRequestMarket(object sender, EventArgs e)
        {
            // Sends nothing on ticks where no request was queued. The flag is cleared before
            // sending, so a request that fails inside sendMarketDataRequestMessageReal is not
            // retried until something queues a new one.
            try
            {
                if (this.needRequestMarket)
                {
                    this.needRequestMarket = false;
                    //策略组合请求行情处理
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化定时任务
        /// </summary>
        public void TaskRequestMarket()
        {
            // Creates and starts the timer only on the first call. Later calls, such as further
            // 1038 messages, keep the running timer and add no second Tick handler.
            try
            {
                if (this.timer_RequestMarket == null)
                {
                    this.timer_RequestMarket = new Timer();
                    this.timer_RequestMarket.Interval = this.RequestMarketStep;
                    this.timer_RequestMarket.Enabled = true;
                    this.timer_RequestMarket.Tick += new EventHandler(timer_TaskRequestMarket);
                    this.timer_RequestMarket.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求行情:设置可以行情请求
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            // The public way to queue a request. It never sends by itself, so nothing goes out
            // until TaskRequestMarket has started the timer.
            try
            {
                //策略请求行情处理
                this.needRequestMarket = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求行情:定时器真正开始请求行情
        /// </summary>
        private void sendMarketDataRequestMessageReal()
        {
            // Builds and raises the actual quote request. It returns early while
            // GlobalValues.IsLoadingDataFlag is set. Otherwise GlobalFunctions builds the request
            // from this form's DataGridInfo, and a network-type InfoData carrying a MARKET01
            // NetInfo is raised. Without an InfoHandler subscriber the request is still generated,
            // but nothing is sent or logged.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)//正在加载预埋行情数据，不能请求行情防止行情线程冲突
                {
                    return;
                }
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.MARKET01;
                //添加合约代码请求了，生成请求的行情数据字符串
                string exchangeNo = getExchangeNo();
                // Nothing is returned from this call; the log line below reads
                // GlobalValues.currMarketFuturesRequestStr after it.
                generateMarketRequestStringByExchangeNo(exchangeNo, -1, null);

                obj.todayCanUse = "+T";
                if(InfoHandler != null)
                {
                    InfoData info = new InfoData();
                    info.InfoType = (int)WarnInfoType.network;
                    info.Info = obj;
                    this.InfoHandler.Invoke(this, new BaseLib.InfoEvent.InfoEvent(info));
                    GlobalFunctions.logSended("请求策略组合行情：" + GlobalValues.currMarketFuturesRequestStr);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 生成需要请求行情的合约代码
        /// </summary>
        /// <param name="exchangeNo"></param>
        private void generateMarketRequestStringByExchangeNo(string exchangeNo, int selectedRowIndex, StockInfo selectedDataInfo)
        {
            // Passes the DataGridInfo whose exchangeNo matches (null when none does), together
            // with selectedDataInfo, to GlobalFunctions.generateMarketRequestStringByDataGridInfo.
            try
            {                
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo),
                    selectedDataInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 增加入行情请求的相关字符串
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="str"></param>
        /// <param name="str_option"></param>
        public void addMarketString(String productType, String tmp, ref String str, ref String str_option)
        {
            // Appends tmp to the semicolon-separated list in str when it is not already present.
            // "" plus "A" gives "A", adding "B" gives "A;B", and adding "A" again leaves it
            // unchanged. The presence test is a substring search, so a code contained in an
            // existing entry counts as present. A null str throws, and the exception is logged.
            try
            {
                if (str.IndexOf(tmp) < 0)
                {
                    if (str == "")
                    {
                        str += tmp;
                    }
                    else
                    {
                        str += ";" + tmp;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 行情数据表格当某属性的值需要转换显示时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours price cells from the row's StockInfo. Each listed column name maps to one
            // Color_ property, and SelectionForeColor gets the same colour so a selected row keeps
            // its price colours. upDown and upDownPercent share Color_upDown, and every other
            // column keeps the default style.
            try
            {
                // Returns for rows at or beyond the grid's row count.
                if (e == null ||
                    e.RowIndex >= this.dataGrid_HangQing.Rows.Count)
                {
                    return;
                }
                string name = this.dataGrid_HangQing.Columns[e.ColumnIndex].Name;
                StockInfo info = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                if (name == "currPrice")
                {
                    e.CellStyle.ForeColor = info.Color_currPrice;

                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "buyPrice")
                {
                    e.CellStyle.ForeColor = info.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "salePrice")
                {
                    e.CellStyle.ForeColor = info.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "high")
                {
                    e.CellStyle.ForeColor = info.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "low")
                {
                    e.CellStyle.ForeColor = info.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "open")
                {
                    e.CellStyle.ForeColor = info.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "close")
                {
                    e.CellStyle.ForeColor = info.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "upDown")
                {
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "upDownPercent")
                {
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送合约代码请求以请求数据
        /// </summary>
        /// <param name="code"></param>
        public void sendStockInfo(StockInfo info)
        {
            // Publishes a selected StockInfo to other forms, and sends nothing while data is
            // loading. The new or the old trade home form, chosen by GlobalValues.useNewTradeFlag,
            // gets it under FormKey.futures, followed by the contract display form if it is open.
            // Every form in GlobalValues.NeedMarketFormList then gets it with InfoType set from
            // WarnInfoType.futures.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)//正在加载预埋行情数据，不能请求行情防止行情线程冲突
                {
                    return;
                }
                if (GlobalValues.useNewTradeFlag)
                {
                    // Each target form is reached only if FormIsExist reports it open; otherwise
                    // that send is skipped.
                    if (GlobalFunctions.FormIsExist((int)FormKey.newTradeHome))
                    {
                        FormInterface form = GlobalFunctions.getFormByFormKey((int)FormKey.newTradeHome);
                        InfoData newInfo = new InfoData();
                        newInfo.InfoType = (int)FormKey.futures;
                        newInfo.Info = info;
                        form.SendInfoToFrom(newInfo);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist((int)FormKey.tradeHome))
                    {
                        FormInterface form = GlobalFunctions.getFormByFormKey((int)FormKey.tradeHome);
                        InfoData newInfo = new InfoData();
                        newInfo.InfoType = (int)FormKey.futures;
                        newInfo.Info = info;
                        form.SendInfoToFrom(newInfo);
                    }
                }
               
                if (GlobalFunctions.FormIsExist((int)FormKey.contractDisplay))
                {
                    FormInterface form = GlobalFunctions.getFormByFormKey((int)FormKey.contractDisplay);
                    InfoData newInfo = new InfoData();
                    newInfo.InfoType = (int)FormKey.futures;
                    newInfo.Info = info;
                    form.SendInfoToFrom(newInfo);
                }
                InfoData sendInfo = new InfoData();
                sendInfo.InfoType = (int)WarnInfoType.futures;
                sendInfo.Info = info;
                // One InfoData instance is passed to every form in the list, so a receiver that
                // changes it changes what the later receivers see.
                foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.NeedMarketFormList)
                {
                    pair.Value.SendInfoToFrom(sendInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 行情数据表格双击某行创建委托交易的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a row that has a code sets the double-click flag and records the
            // clicked side in GlobalValues.currMouseClickBuySale: 1 for buyPrice or buyNumber, 2
            // for salePrice or saleNumber, 0 for any other column. The StockInfo is then sent even
            // if it is already the current selection. Header clicks (index -1) are ignored.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体双击一条行情数据操作");
                if (e != null &&
                    e.RowIndex >= 0 &&
                    e.RowIndex < this.dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null &&
                        !string.IsNullOrEmpty(info.code))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;
                        if (this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice"
                            || this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice"
                            || this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                        this.sendStockInfo(info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// On load, the strategy display data is rebuilt and bound. This also subscribes the
        /// visible rows and publishes the selection.
        /// </summary>
        private void FormStrategy3List_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.initMarketDataDisplayStrategy();
                bindData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 行情窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStrategy3List_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears FormStrategy3MarketList and resets activedMarketFormKey to -1 first. It then
            // saves the grid's column widths and positions by passing the resolved configuration
            // file and the column file name to SavehangqingheadInfo. Last, it removes the form
            // from the registry by AddKey.
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体关闭操作");
                string change_file = GlobalValues.ColumnDisplayFile_HangQing_Strategy;
                string file = "";
                GlobalValues.FormStrategy3MarketList = null;
                GlobalValues.activedMarketFormKey = -1;
                //保存行情表格修改后列的宽度和位置到配置文件中                     
                file = GlobalFunctions.GetConfigFileOrDefaultFile(change_file);
                GlobalFunctions.SavehangqingheadInfo(dataGrid_HangQing, file, change_file);

                GlobalFunctions.RemoveForm(AddKey);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定行情数据
        /// </summary>
        public void bindData()
        {
            // Binds the grid directly to the shared StockDataCollection, so the delete handlers'
            // Remove and Clear act on the same list the grid shows. It then resets the quote
            // window and sends the first selected row's StockInfo to the other forms, without the
            // reference check the selection handler applies. With nothing selected, no StockInfo
            // is sent.
            try
            {
                DataGridInfo active_info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_CODE);
                if (active_info != null)
                {
                    dataGrid_HangQing.DataSource = active_info.StockDataCollection;
                    //重新初始化dataGridRow，防止滚动条的位置被其他交易中心影响
                    //通知行情线程行情可以请求
                    this.initMarketTabDisplayRows();
                    if (dataGrid_HangQing.SelectedRows.Count > 0)
                    {
                        StockInfo info = dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                        this.sendStockInfo(info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raises a ReloadForm notice carrying this form's key. Nothing is sent when no one
        /// subscribes.
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (this.InfoHandler != null)
                {
                    InfoData info = new InfoData();
                    info.InfoType = (int)FormKey.ReloadForm;
                    info.Info = GetFromKey();
                    this.InfoHandler.Invoke(this, new InfoEvent(info));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs on every activation. The form becomes the active market form even when the
        /// floating-pane check below returns early. Rebinding happens only when CurrentUserFutures
        /// is non-empty. After that, the reload notice goes out, the selection is republished and
        /// quotes are requested at once.
        /// </summary>
        public void WindowActived(bool isManualFlag = false)//初始化完成
        {
            try
            {
                GlobalValues.activedMarketFormKey = GetFromKey();
                //是浮动窗体并且激活的Page不是当前的Page且窗体没有被激活，不处理
                if (this.IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated)
                {
                    return;
                }               
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    this.bindData();
                }
                
                // Set to null when the DataSource is not a BaseLib.BindingCollection<StockInfo>.
                GlobalValues.activedMarketList = this.dataGrid_HangQing.DataSource as BaseLib.BindingCollection<StockInfo>;
                SynchroForm();

                // Republishes the selection. sendStockInfo is skipped when the selected StockInfo
                // is already GlobalValues.currSelectedStockInfo.
                this.DataGridView_Market_SelectionChanged(null, null);
                GlobalFunctions.logOperation("策略组合行情列表窗体激活后请求行情。");
                // Sent directly instead of queued, so activation does not wait for the timer. It
                // still does nothing while data is loading.
                this.sendMarketDataRequestMessageReal();           
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Forwards the Activated event to WindowActived with isManualFlag set to true.
        /// </summary>
        private void FormStrategy3List_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略组合行情窗体激活操作");
                WindowActived(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unbinds the grid only. The DataGridInfo collection and the needFreshFlag values on its
        /// rows are left as they are.
        /// </summary>
        public void exitStrategy()
        {
            try
            {
                dataGrid_HangQing.DataSource = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization. The base class then releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 窗体布局初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid_HangQing = new DoubleBufferDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid_HangQing
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_HangQing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HangQing.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_HangQing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HangQing.Location = new System.Drawing.Point(0, 4);
            this.dataGrid_HangQing.Name = "dataGrid_HangQing";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_HangQing.RowTemplate.Height = 23;
            this.dataGrid_HangQing.Size = new System.Drawing.Size(941, 306);
            this.dataGrid_HangQing.TabIndex = 2;
            // 
            // FormStrategy3List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 310);
            this.Controls.Add(this.dataGrid_HangQing);
            this.Name = "FormStrategy3List";
            this.Text = "策略组合行情";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormStrategy3List_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategy3List_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategy3List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
