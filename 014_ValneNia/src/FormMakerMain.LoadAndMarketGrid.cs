/*
 * Drives the market-maker main window: on load it restores the saved optional market list, hooks
 * login and logout for the futures and HK stock accounts, lays out and colours every grid, embeds
 * the fill view and starts the trigger. Login events reload the strategy list and swap the account
 * labels and login links, while other forms reach this one through SendInfoToFrom, which
 * dispatches on InfoType. Selecting a row in the strategy grid sets the shared currentStockInfo
 * and shows the order panel through fillOrderData. Rows of that grid can be reordered by dragging,
 * and the new order is written back to the same file that initData reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Bean;
using System.Windows.Forms;

namespace ValneNia
{
    public partial class FormMakerMain : DummyDoc, FormInterface
    {
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            // The steps share one try block, so an exception in any step logs and skips every
            // later step. For example, a failure in initDataGridView leaves the colours, the
            // binding and the trigger start undone.
            try
            {
                Instance = this;

                // Fills MakerMarketOptionalDataList from the strategy self-define file. The
                // drag-drop handler saves back to the same file and list, so the two calls must
                // name the same pair.
                CommonFunction.LoadMarketOptional(CommonValues.StrategySelfDefine_FileName, CommonValues.MakerMarketOptionalDataList);

                InitMenuIconDic();

                ControlTextTranslateExtend();

                panel_strategy_leftMenu_account.Visible = false;

                // Both account types feed the same two handlers. Each handler reads the TradeType
                // from the sender to know which account changed.
                AccountManager.Futures.OnLoginSuccess += new EventHandler(AccountManager_OnLoginSuccess);
                AccountManager.Futures.OnLoginExit += new EventHandler(AccountManager_OnLoginExit);

                AccountManager.StockHK.OnLoginSuccess += new EventHandler(AccountManager_OnLoginSuccess);
                AccountManager.StockHK.OnLoginExit += new EventHandler(AccountManager_OnLoginExit);

                InitContentMenuItem();
                InitViewMenuItemConfig();

                ControlDisplayByConfig();

                // The grids get their columns here, before setFormColor runs, because setFormColor
                // styles these same grids.
                initDataGridView();

                setFormColor();

                BindData();

                // The Tags record which account type each login link stands for.
                linkLabel_login_stock.Tag = TradeType.StockHK;
                linkLabel_loginOut.Tag = TradeType.Futures;

                // The trigger gets a back reference to this form before it starts. The += copies
                // this form's InfoHandler invocation list as it is at this moment, so handlers
                // added to InfoHandler later do not reach the trigger, and nothing is added while
                // the list is still null.
                trigger.main = this;
                trigger.InfoHandler += InfoHandler;
                trigger.taskTrigger_Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reloads the strategy list on the UI thread through a synchronous Invoke when called from
        /// another thread. A sender that is not an AccountDataInfo causes a NullReferenceException,
        /// which is caught and logged.
        /// </summary>
        void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                TradeType type = (sender as AccountDataInfo).TradeType;

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { makerHandle.LoadStrategyList(); }));
                }
                else
                {
                    makerHandle.LoadStrategyList();
                }
                // LoginShow marshals to the UI thread itself, so it is called outside the Invoke.
                LoginShow(type);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only LoginShow marshals to the UI thread here. LoginExit, SetBtnEnable and the fund
        /// refresh run on whatever thread raised the event.
        /// </summary>
        void AccountManager_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                TradeType type = (sender as AccountDataInfo).TradeType;
                makerHandle.LoginExit();
                SetBtnEnable();
                LoginShow(type);
                // Refreshes the fund display only for the account type that logged out.
                fundItemDisplayControl1.ZiJinDataChanged(type);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 翻译补充
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            // Sets link and button captions from translation keys. A throw partway through leaves
            // the remaining controls with their designer text.
            try
            {
                linkLabel_AddStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddMaker_1");
                linkLabel_ModifyStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyMaker_1");
                btn_start.Text = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Operation_Start");
                btn_stop.Text = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Operation_Stop");
                btnCancelSelected.Text = GlobalFunctions.getTxtByKey("pnlBtnCancelSelected_btnCancelSelected");
                btnCancelAll.Text = GlobalFunctions.getTxtByKey("pnlBtnCancelAll_btnCancelAll");
                btnModify.Text = GlobalFunctions.getTxtByKey("pnlBtnModify_btnModify");
                btnMarketPingCang.Text = GlobalFunctions.getTxtByKey("pnlBtnMarketPingCang_btnMarketPingCang");
                btnCounterPingCang.Text = GlobalFunctions.getTxtByKey("pnlBtnCounterPingCang_btnCounterPingCang");

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 触发事件
        /// <summary>
        /// 触发事件接口方法：全部窗体
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 触发事件
        /// </summary>
        public void TriggerEvent(object sender, InfoEvent e)
        {
            // The null check covers the case of no subscribers. An exception in one subscriber
            // stops the rest of the multicast list and is logged here.
            try
            {
                if (InfoHandler != null)
                {
                    InfoHandler(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        public void TriggerEvent(object sender, InfoData data)
        {
            // The overloads chain from int to InfoData to InfoEvent. For example,
            // TriggerEvent(this, 1179) builds an InfoData with InfoType 1179 and a null Info,
            // wraps it, and reaches the handlers through the first overload.
            try
            {
                TriggerEvent(sender, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 触发事件
        /// </summary>
        public void TriggerEvent(object sender, int InfoType, object info = null)
        {
            try
            {
                TriggerEvent(sender, new InfoData { InfoType = InfoType, Info = info });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 获得自己的索引标识
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// 传递信息数据
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {

            // A null message or an InfoType with no branch is ignored.
            try
            {
                if (obj == null)
                    return;
                if (obj.InfoType == 1145)
                {
                    WindowActived(false);
                }
                else if (obj.InfoType == 1049)
                {
                    // Finds the MakerSet whose KeyId matches the order's strategyId, stops it and
                    // passes the order on for handling. If no set matches, a null makerSet is
                    // passed, and a null Info throws and is logged.
                    WeiTuoInfo weituo = obj.Info as WeiTuoInfo;
                    MakerSet makerSet = CommonValues.MakerSetList.FirstOrDefault(x => x.KeyId == weituo.strategyId);
                    trigger.StopOneMarketSet(makerSet, false);
                    trigger.doOrderModifyCancelFail(weituo);
                    SetBtnEnable();
                }
                else if (obj.InfoType == 1179)
                {
                    // Reloads the order detail.
                    makerHandle.LoadWeituoDetail();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置关闭标识
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 换肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            // From a non-UI thread the work is handed to ChangeSkinNODelegate through Invoke, and
            // this call returns without restyling directly.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(ChangeSkinNODelegate, null);
                }
                else
                {

                    // Saves label6 and label13 backgrounds before the global reskin overwrites
                    // them.
                    Dictionary<Control, System.Drawing.Color> dicTemp = new Dictionary<Control, System.Drawing.Color>();
                    dicTemp.Add(label6, label6.BackColor);
                    dicTemp.Add(label13, label13.BackColor);


                    GlobalFunctions.changeFormSkinNo(this);

                    setFormColor();

                    // A label keeps its saved colour only when that colour equals the buy or sell
                    // colour, and otherwise takes the menu background. For example, a label saved
                    // as buyForeColor stays that colour, while one saved as grey becomes
                    // MenuBackColor.
                    foreach (Control item in dicTemp.Keys)
                    {
                        item.BackColor = dicTemp[item] == GlobalValues.buyForeColor || dicTemp[item] == GlobalValues.saleForeColor ? dicTemp[item] : GlobalValues.SystemColorConfig.MenuBackColor;
                    }


                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置窗体颜色
        /// </summary>
        private void setFormColor()
        {
            // Runs during initData and again after each reskin, so every colour here comes from
            // the current GlobalValues.
            try
            {
                splitter_market.BackColor = GlobalValues.DataGridGridColor;
                splitter1.BackColor = GlobalValues.DataGridGridColor;
                splitter2.BackColor = GlobalValues.DataGridGridColor;
                splitter_hold_fill.BackColor = GlobalValues.DataGridGridColor;
                splitter_RunLog.BackColor = GlobalValues.DataGridGridColor;

                linkLabel_AddStrategy.LinkColor = GlobalValues.buyForeColor;
                linkLabel_ModifyStrategy.LinkColor = GlobalValues.buyForeColor;

                dgv_StrategyList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_detailMarketList.setStyle(GlobalValues.DrabetorGe, true);

                dgv_OrderListDetail.setStyle(GlobalValues.DrabetorGe, true);

                dgv_holdList_stock.setStyle(GlobalValues.DrabetorGe, true);
                dgv_holdList_out.setStyle(GlobalValues.DrabetorGe, true);

                dgv_fill_stockhk.setStyle(GlobalValues.DrabetorGe, true);
                dgv_fill_out_total.setStyle(GlobalValues.DrabetorGe, true);
                dgv_fill_out_detail.setStyle(GlobalValues.DrabetorGe, true);
                dgv_RunLog.setStyle(GlobalValues.DrabetorGe, true);

                // The run log's wrapping and row auto-height are set again after its setStyle
                // call, so they are in force after a reskin as well.
                dgv_RunLog.AllowUserToResizeRows = true;
                dgv_RunLog.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgv_RunLog.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;

                linkLabel_loginOut.LinkColor = GlobalValues.MarketHeaderForeColor;
                linkLabel_login_stock.LinkColor = GlobalValues.MarketHeaderForeColor;

                panel_runLogShowHide.Refresh();
                // Menu icons and colours are rebuilt so that they follow the current theme.
                InitMenuIconDic();
                InitMenuColor();

                tab_trade.BorderColor = GlobalValues.DataGridGridColor;
                tab_StrategyRunLog.BorderColor = GlobalValues.DataGridGridColor;
                panel_RunLog.BorderColor = GlobalValues.DataGridGridColor;
                tab_makerList.BorderColor = GlobalValues.DataGridGridColor;
                tab_makerOrderDetail.BorderColor = GlobalValues.DataGridGridColor;

                tab_HoldList.BorderColor = GlobalValues.DataGridGridColor;
                tab_FillList.BorderColor = GlobalValues.DataGridGridColor;
                tab_fill_stock.BorderColor = GlobalValues.DataGridGridColor;
                tab_fill_out.BorderColor = GlobalValues.DataGridGridColor;

                panel_left.BorderColor = GlobalValues.DataGridGridColor;
                panel_loginInfo.BorderColor = GlobalValues.DataGridGridColor;
                panel3.BorderColor = GlobalValues.DataGridGridColor;

                fundItemDisplayControl1.RefreshStyle(GlobalValues.SystemColorConfig);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 界面事件
        /// <summary>
        /// Hides the left panel and runs initData, then embeds the fill view. The combined flags
        /// make LoginShow update both account rows at once.
        /// </summary>
        private void FormStrategy_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormStrategy_Load");
                panel_left.Visible = false;
                initData();
                InitFormMakerFillView();
                GlobalFunctions.logOperation("》》》初始化控件数据结束FormStrategy_Load");
                LoginShow(TradeType.Futures | TradeType.StockHK);

                // Loads the strategy list at start-up as well as on each login success.
                makerHandle.LoadStrategyList();

                // Maker-set callbacks are hooked only after the first load, so the order panel is
                // refreshed on later changes.
                makerHandle.OnSetMakerCallBack += AddStrategyCallbackHandle;

                GlobalValues.OnMakerOrderCanChange += CommonFunction.GetMakerOrderCanChange;

                GlobalFunctions.logOperation("》》》初始化FormStrategy_Load完成");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化成交情况
        /// </summary>
        private void InitFormMakerFillView()
        {
            // Hosts the separate fill form inside tabPage2. TopLevel must be false before the Add,
            // because Windows Forms refuses to add a top-level form to another control.
            try
            {
                tabPage2.Text = form.Text;
                form.TopLevel = false;
                form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                tabPage2.Controls.Add(form);
                form.Show();

                // The embedded grid shares this form's market context menu. Its view menu items
                // are registered under that grid, and a second call would hit the duplicate key
                // and be logged.
                form.dgv_StrategyList.ContextMenuStrip = MarketPopMenu;
                List<ToolStripMenuItem> viewMenuItems = new List<ToolStripMenuItem>();
                viewMenuItems.Add(toolStripMenuItem_SetColumnHead);
                viewMenuItems.Add(toolStripMenuItem_SetSkin);
                viewMenuItems.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItems.Add(toolStripMenuItem_ChangeSelectedTab);

                viewMenuItemDic.Add(form.dgv_StrategyList, viewMenuItems);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 窗体数据显示

        /// <summary>
        /// 添加策略触发回调
        /// </summary>
        public void AddStrategyCallbackHandle(object sender, MakerSetEventArgs args)
        {
            // Any maker-set callback refreshes the order panel, and the event args are not read.
            try
            {
                fillOrderData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 初始化账户界面

        /// <summary>
        /// 交易账户类型变更后窗体交互布局
        /// </summary>
        private void LoginShow(TradeType type)
        {
            // Called from another thread, this re-invokes itself on the UI thread with the same
            // type and returns.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { this.LoginShow(type); }));
                    return;
                }

                // The tests are bitwise, so Futures | StockHK updates both rows. When isNull
                // reports no user, the name label is hidden and the login link shown; otherwise
                // the label shows the user name and the link is hidden.
                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    bool bw = GlobalFunctions.isNull(GlobalValues.CurrentUserFutures);
                    label_loginOut.Visible = !bw;
                    label_loginOut.Text = GlobalValues.CurrentUserFutures;
                    linkLabel_loginOut.Visible = bw;
                }

                if ((type & TradeType.StockHK) == TradeType.StockHK)
                {
                    bool bw = GlobalFunctions.isNull(GlobalValues.CurrentUserStockHK);
                    label_loginIn.Visible = !bw;
                    label_loginIn.Text = GlobalValues.CurrentUserStockHK;
                    linkLabel_login_stock.Visible = bw;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据全局变量配置显示按钮信息
        /// </summary>
        private void ControlDisplayByConfig()
        {
            // Hides each disabled account row and shrinks the login panel by that row's height.
            // For example, a panel of 60 with two rows of 30 each, both disabled, ends at 0. Each
            // call shrinks the panel again.
            try
            {
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    panel_strategyMarket_loginInfo_out.Visible = false;
                    panel_loginInfo.Height = panel_loginInfo.Height - panel_strategyMarket_loginInfo_out.Height;
                }
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    panel_maker_loginInfo_stock.Visible = false;
                    panel_loginInfo.Height = panel_loginInfo.Height - panel_maker_loginInfo_stock.Height;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 初始化DataGridView

        //初始化表格界面
        public void initDataGridView()
        {
            // Every grid gets its column layout from a display file. Only the strategy grid gets
            // selection, click, drag and mouse handlers. The detail list reuses the market
            // formatter because its rows are StockInfo too.
            try
            {
                BaseInitDataGridView(dgv_StrategyList, CommonValues.ColumnDisplayFile_HangQing_MakerList);
                dgv_StrategyList.SelectionChanged += DataGridView_Market_SelectionChanged;
                dgv_StrategyList.CellClick += DataGridView_Market_CellClick;
                dgv_StrategyList.CellFormatting += DataGridView_Market_CellFormatting;
                dgv_StrategyList.DragEnter += DataGridView_Market_DragEnter;
                dgv_StrategyList.DragDrop += DataGridView_Market_DragDrop;
                dgv_StrategyList.CellMouseMove += DataGridView_Market_MouseMove;
                dgv_StrategyList.CellMouseDown += DataGridView_Market_CellMouseDown;

                BaseInitDataGridView(dgv_detailMarketList, CommonValues.ColumnDisplayFile_HangQing_MakerDetailList);
                dgv_detailMarketList.CellFormatting += DataGridView_Market_CellFormatting;

                BaseInitDataGridView(dgv_OrderListDetail, CommonValues.ColumnDisplayFile_Order_MakerDetailOrder);
                dgv_OrderListDetail.CellFormatting += DataGridView_WeituoFutures_CellFormatting;

                BaseInitDataGridView(dgv_holdList_stock, GlobalValues.ColumnDisplayFile_Hold_StockHK2);
                BaseInitDataGridView(dgv_holdList_out, GlobalValues.ColumnDisplayFile_Hold_Futures);
                dgv_holdList_out.CellFormatting += DataGridView_HoldFutures_CellFormatting;

                BaseInitDataGridView(dgv_fill_stockhk, GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal);
                dgv_fill_stockhk.CellFormatting += DataGridView_FillFuturesCNTotal_CellFormatting;

                BaseInitDataGridView(dgv_fill_out_total, GlobalValues.ColumnDisplayFile_Fill_FuturesTotal);
                dgv_fill_out_total.CellFormatting += DataGridView_FillFuturesTotal_CellFormatting;

                BaseInitDataGridView(dgv_fill_out_detail, GlobalValues.ColumnDisplayFile_Fill_Futures);
                dgv_fill_out_detail.CellFormatting += DataGridView_FillFutures_CellFormatting;

                // The run log has no headers and no cell borders, wraps its text, and lets the
                // logContent column fill the width when that column exists.
                BaseInitDataGridView(dgv_RunLog, CommonValues.ColumnDisplayFile_Runlog_Maker);
                dgv_RunLog.ColumnHeadersVisible = false;
                dgv_RunLog.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgv_RunLog.AllowUserToResizeRows = true;
                dgv_RunLog.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                dgv_RunLog.CellBorderStyle = DataGridViewCellBorderStyle.None;

                if (dgv_RunLog.Columns.Contains("logContent"))
                {
                    dgv_RunLog.Columns["logContent"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化一个表格
        /// </summary>
        private void BaseInitDataGridView(DoubleBufferDataGridView gridView, string initColumnFilePath = "")
        {

            // With AutoGenerateColumns off, only the columns from the layout file appear, and an
            // empty path leaves the grid with no columns. Every grid set up here is read-only,
            // accepts drops and uses virtual mode.
            try
            {
                gridView.BorderStyle = BorderStyle.None;
                gridView.ReadOnly = true;
                gridView.AllowDrop = true;  //允许拖拽
                gridView.AutoGenerateColumns = false;

                if (!GlobalFunctions.isNull(initColumnFilePath))
                {
                    gridView.InitColumns(initColumnFilePath, false);
                }

                gridView.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                gridView.setSearchListStyle(GlobalValues.DrabetorGe);

                gridView.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion



        /// <summary>
        /// 行情列表表格选中行更改事件
        /// </summary>
        public void changeSelectedStockInfo()
        {
            // Clears currentStockInfo and the detail list before any checks. Every early return
            // therefore leaves nothing selected and the order panel hidden.
            try
            {
                GlobalFunctions.logOperation("做市商行情窗体行情列表选中行改变操作");
                currentStockInfo = null;
                CommonValues.MakerDetailStockInfoList.Clear();
                SetBtnEnable();

                if (dgv_StrategyList == null)
                {
                    panel1.Visible = false;
                    return;
                }
                if (dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    panel1.Visible = false;
                    return;
                }

                // Only the first selected row is used, and its selection colours are set on that
                // row alone.
                StockInfo em_stockInfo = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                dgv_StrategyList.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                dgv_StrategyList.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                // A row without a MarketMaker hides the order panel, just as having no selection
                // does.
                if (em_stockInfo == null || em_stockInfo.MarketMaker == null)
                {
                    panel1.Visible = false;
                    return;
                }
                else
                {
                    panel1.Visible = true;

                    currentStockInfo = em_stockInfo;
                    fillOrderData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换行情时，清除委托操作栏数据填充
        /// </summary>
        public void clearOrderData()
        {
            // Only hides the order panel and leaves currentStockInfo as it is.
            try
            {
                panel1.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                changeSelectedStockInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Header clicks (RowIndex -1) and out-of-range rows are ignored. The click only records
        /// currentStockInfo when the row has a code and a MarketMaker, without showing the panel or
        /// filling order data.
        /// </summary>
        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货行情窗体单击一条行情数据操作");

                if (e == null || e.RowIndex < 0 || e.RowIndex >= dgv_StrategyList.Rows.Count)
                    return;

                StockInfo stockInfo = dgv_StrategyList.Rows[e.RowIndex].DataBoundItem as StockInfo;

                if (stockInfo == null || string.IsNullOrEmpty(stockInfo.code) || stockInfo.MarketMaker == null)
                {
                    return;
                }
                currentStockInfo = stockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shared by the strategy and detail grids. Each price column takes its colour from the
        /// row's StockInfo, and SelectionForeColor is set to the same value so selected rows keep
        /// their price colours.
        /// </summary>
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dgv.Rows.Count)
                    return;

                string columnName = dgv.Columns[e.ColumnIndex].Name;

                StockInfo stockInfo = dgv.Rows[e.RowIndex].DataBoundItem as StockInfo;

                if (columnName == "currPrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "buyPrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "salePrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "high")
                {

                    e.CellStyle.ForeColor = stockInfo.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "low")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "open")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "close")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDown")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDownPercent")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "MakerStatus")
                {
                    Color oldColor;
                    if (e.Value.Equals(GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Start")))
                    {
                        oldColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;

                    }
                    else
                    {
                        oldColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                    }
                    e.CellStyle.ForeColor = oldColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reordering needs at least two rows and a BindingList&lt;StockInfo&gt; source, and
        /// ignores data that is not a StockInfo.
        /// </summary>
        private void DataGridView_Market_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;

                if (dgv == null || dgv.Rows.Count < 2)
                    return;

                System.ComponentModel.BindingList<StockInfo> stockInfoList = dgv.DataSource as System.ComponentModel.BindingList<StockInfo>;

                if (stockInfoList == null)
                    return;

                StockInfo dragStock = (StockInfo)e.Data.GetData(typeof(StockInfo));

                if (dragStock == null)
                    return;

                int index = 0;
                // Drop coordinates are in screen space, so the first and last visible rows are
                // converted to screen rectangles before comparing.
                Rectangle rec1 = dgv.RectangleToScreen(dgv.GetRowDisplayRectangle(dgv.FirstDisplayedScrollingRowIndex, false));
                Rectangle rec2 = dgv.RectangleToScreen(dgv.GetRowDisplayRectangle(dgv.FirstDisplayedScrollingRowIndex - 1 + dgv.DisplayedRowCount(true), false));
                Point p = new Point(e.X, e.Y);
                bool isUp = true;
                // Above the first visible row the target is row 0 with insert above. Below the
                // last visible row the target is the last row with insert below.
                if (e.Y < rec1.Y)
                {
                    index = 0;
                    isUp = true;
                }
                else if (e.Y > rec2.Y + rec2.Height)
                {
                    index = dgv.Rows.Count - 1;
                    isUp = false;
                }
                else
                {
                    // Otherwise the row under the pointer is found, and the lower half means
                    // insert below. For example, a row spanning screen Y 120 to 140 and a drop at
                    // 135 gives 15 ≥ 10, so insert below. A point inside no row leaves index 0
                    // with insert above.
                    for (int i = 0; i < dgv.RowCount; i++)
                    {
                        Rectangle rowDisplayRectangle = dgv.GetRowDisplayRectangle(i, false);
                        Rectangle rectangle = dgv.RectangleToScreen(rowDisplayRectangle);
                        if (rectangle.Contains(p.X, p.Y))
                        {
                            if (p.Y - rectangle.Y >= rectangle.Height / 2)
                            {
                                isUp = false;
                            }
                            else
                            {
                                isUp = true;
                            }
                            index = i;
                            break;
                        }
                    }
                }

                StockInfo targetStock = stockInfoList[index];

                if (dragStock == targetStock)
                    return;

                // The target index is looked up again after the removal, because removing a row
                // above the target shifts it. For example, dragging A onto the lower half of C in
                // [A,B,C,D] removes A to give [B,C,D], finds C at 1 and inserts at 2, giving
                // [B,C,A,D].
                stockInfoList.Remove(dragStock);

                index = stockInfoList.IndexOf(targetStock);

                if (isUp) //插入到目标位置之上
                {
                    stockInfoList.Insert(index, dragStock);
                }
                else //插入到目标位置之下
                {
                    stockInfoList.Insert(index += 1, dragStock);
                }
                // Selects the moved row at its new index, then saves the new order.
                dgv.Rows[index].Selected = true;

                CommonFunction.SaveMarketOptionalIndex(CommonValues.StrategySelfDefine_FileName, CommonValues.MakerMarketOptionalDataList, GlobalValues.MakerStockInfoDispalyList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_Market_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Allows a move for any dragged data, because DragDrop does the type check.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A drag starts when the left button is held and the pointer moves more than 10 pixels on
        /// either axis from mouseDownPosition. Both positions are cell-relative coordinates, as the
        /// cell mouse events give them.
        /// </summary>
        private void DataGridView_Market_MouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;

                if (dgv == null || e.RowIndex < 0)
                    return;

                if (e.Button == MouseButtons.Left)
                {
                    if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                    {
                        if (Math.Abs(mouseDownPosition.X - e.X) > 10 || Math.Abs(mouseDownPosition.Y - e.Y) > 10)
                        {
                            // Drags the first selected row's StockInfo, which DragDrop reads back
                            // by type.
                            dgv.DoDragDrop(dgv.SelectedRows[0].DataBoundItem, DragDropEffects.Move);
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
        /// Records the press point that MouseMove measures the 10-pixel threshold against.
        /// </summary>
        private void DataGridView_Market_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                mouseDownPosition = new Point(e.X, e.Y);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
