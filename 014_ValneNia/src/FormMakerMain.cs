/*
 * Builds and drives one right-click menu that is shared by eight data grids on the market-maker
 * form: the strategy list, the detail market list, the order detail, and the hold and fill grids.
 * InitContentMenuItem creates the menu and its items, and InitViewMenuItemConfig then records
 * which items each grid offers. On every opening, MarketPopMenu_Opening clears the menu and
 * refills it from the list for whichever grid was clicked, so one item set serves all grids. For
 * the strategy grid, that list is also edited in place to match the selected row. Click handlers
 * find the target grid again through the menu's SourceControl, or act on the strategy grid's
 * selected row, and hand the work to makerHandle, TriggerEvent or the strategy set form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValneNia.UserControls;

namespace ValneNia
{
    public partial class FormMakerMain : DummyDoc, FormInterface
    {
        /// <summary>
        /// Client that loads and deletes strategies for this form; the constructor gives it a
        /// back-reference through its main field before any handler can use it.
        /// </summary>
        MakerHandleClient makerHandle = new MakerHandleClient();
        /// <summary>
        /// Maps each grid to the ordered menu items it shows. The lists are filled by
        /// InitViewMenuItemConfig, and the strategy grid's list is changed in place each time the
        /// menu opens.
        /// </summary>
        Dictionary<DoubleBufferDataGridView, List<ToolStripMenuItem>> viewMenuItemDic = new Dictionary<DoubleBufferDataGridView, List<ToolStripMenuItem>>();
        FormMakerFillView form = new FormMakerFillView();
        public const int FORM_KEY = 1064;
        public static FormMakerMain Instance = null;

        #region 变量
        public ValneNia.Business.TriggerLogic trigger = new ValneNia.Business.TriggerLogic();
        public int AddKey = -1;
        //鼠标按键时候的位置
        private Point mouseDownPosition = new Point(0, 0);
        private StockInfo currentStockInfo;
        private bool isNeedTip;
        private Label currentSelectedItem;
        private int runLogWidth;
        #endregion

        #region 声明变量
        Dictionary<Control, List<Image>> menuIconDic = new Dictionary<Control, List<Image>>();

        //策略运行日志是否展开
        private bool runLogExpand = true;
        /// <summary>
        /// 策略行情控件占快捷窗体宽度的比例
        /// </summary>
        private decimal marketWidthRate = 0.47m;
        /// <summary>
        /// 资金列表控件和登陆离开控件占快捷窗体高度的比例
        /// </summary>
        private decimal topHeightRate = 0.66m;
        /// <summary>
        /// 资金列表和登陆离开控件间隔比例
        /// </summary>
        private decimal topBottomHeightRate = 0.5m;
        /// <summary>
        /// 策略运行控件占快捷窗体宽度的比例
        /// </summary>
        private decimal runLogWidthRate = 0.33m;
        /// <summary>
        /// 持仓列表控件占快捷窗体高度的比例
        /// </summary>
        private decimal holdWidthRate = 0.5m;
        #endregion

        #region 控件
        /// <summary>
        /// The single context menu shared by all eight grids, so its items are rebuilt on every
        /// opening rather than kept per grid.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddStrategy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyStrategy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DeleteStrategy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SelectHeYue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeSelectedTab;
        private System.ComponentModel.IContainer components;
        private BaseLib.DoubleBufferDataGridView dgv_StrategyList;
        private System.Windows.Forms.Splitter splitter1;
        private BaseLib.PanelWithCustomBorder panel_topLeft;
        private System.Windows.Forms.Splitter splitter2;
        private BaseLib.PanelWithCustomBorder panel_bottom_holdFill;
        private System.Windows.Forms.Splitter splitter_hold_fill;
        private System.Windows.Forms.TabPage tabPage_makerList;
        private BaseLib.TabControlEx tab_makerList;
        private BaseLib.TabControlEx tab_trade;
        private System.Windows.Forms.TabPage tabPage_Trade;
        private BaseLib.TabControlEx tab_FillList;
        private BaseLib.TabControlEx tab_HoldList;
        private BaseLib.PanelWithCustomBorder panel_strategyTrade;
        private System.Windows.Forms.LinkLabel linkLabel_ModifyStrategy;
        private System.Windows.Forms.LinkLabel linkLabel_AddStrategy;
        private BaseLib.PanelWithCustomBorder panel_loginInfo;
        private System.Windows.Forms.Label label_stock;
        private System.Windows.Forms.Label label_loginOut;
        private System.Windows.Forms.Label label_futures;
        private System.Windows.Forms.Label label_loginIn;
        public BaseLib.DoubleBufferDataGridView dgv_OrderListDetail;
        private BaseLib.PanelWithCustomBorder panel_maker_loginInfo_stock;
        private BaseLib.PanelWithCustomBorder panel_strategyMarket_loginInfo_out;
        private System.Windows.Forms.LinkLabel linkLabel_login_stock;
        private System.Windows.Forms.LinkLabel linkLabel_loginOut;
        private BaseLib.PanelWithCustomBorder panel_OrderListContainer;
        private BaseLib.TabControlEx tab_makerOrderDetail;
        private System.Windows.Forms.TabPage tabPage_OrderListDetail;
        private BaseLib.PanelWithCustomBorder panel_orderListDetail;
        private System.Windows.Forms.TabPage tabPage_hold_stock;
        private System.Windows.Forms.TabPage tabPage_holdOut;
        private System.Windows.Forms.TabPage tabPage_fill_stock;
        private System.Windows.Forms.TabPage tabPage_fillOut;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder9;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder10;
        private BaseLib.PanelWithCustomBorder panel_tradeState_in;
        private BaseLib.PanelWithCustomBorder panel_tradeState_out;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_futures;
        private System.Windows.Forms.Label label_msg1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel_stock;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_msg2;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_strategy_operation;
        private BaseLib.PanelWithCustomBorder panel_left;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_account;
        private System.Windows.Forms.Label label_account;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_help;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label_help;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_export;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label_strategyExport;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_import;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label_strategyImport;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_tradeTime;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_set;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label_strategySet;
        private BaseLib.DoubleBufferDataGridView dgv_holdList_stock;
        private BaseLib.DoubleBufferDataGridView dgv_holdList_out;
        private BaseLib.DoubleBufferDataGridView dgv_fill_stockhk;
        private BaseLib.DoubleBufferDataGridView dgv_fill_out_total;
        private System.Windows.Forms.Label label_tradeTime;
        private System.Windows.Forms.Panel panel_FormStrategy1;
        private System.Windows.Forms.Label label_difference;
        private BaseLib.TabControlEx tab_fill_stock;
        private System.Windows.Forms.TabPage tabPage_fill_stockhk;
        private BaseLib.TabControlEx tab_fill_out;
        private System.Windows.Forms.TabPage tabPage_fill_out_total;
        private System.Windows.Forms.TabPage tabPage_fill_out_detail;
        private BaseLib.DoubleBufferDataGridView dgv_fill_out_detail;
        private System.Windows.Forms.Splitter splitter_RunLog;
        private BaseLib.PanelWithCustomBorder panel_RunLog;
        private BaseLib.PanelWithCustomBorder panel_runlog_showhideContainer;
        private BaseLib.TabControlEx tab_StrategyRunLog;
        private System.Windows.Forms.TabPage tabPage_StrategyRunLog;
        private BaseLib.DoubleBufferDataGridView dgv_RunLog;
        private System.Windows.Forms.PictureBox pic_HideLog;
        private System.Windows.Forms.PictureBox pic_ShowLog;
        private System.Windows.Forms.Panel panel_runLogShowHide;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_checkdata;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_checkdata;
        private BaseLib.ZDCheckBoxEX chk_ShowFirstRow;
        private System.Windows.Forms.PictureBox pictureBox_tip;
        private System.Windows.Forms.Panel panel_strategy_leftMenu_tip;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label_tip;
        private ValneNia.UserControls.FundItemDisplayControl fundItemDisplayControl1;
        private BaseLib.PanelWithCustomBorder panel3;
        private BaseLib.ZDButton btn_stop;
        private BaseLib.ZDButton btn_start;
        private BaseLib.TabControlEx tab_hold_stock;
        private System.Windows.Forms.TabPage tabPage_hold_stockhk;
        private System.Windows.Forms.Label label_strategyName;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder1;
        private BaseLib.ZDButton btnCancelSelected;
        private BaseLib.ZDButton btnModify;
        private BaseLib.ZDButton btnMarketPingCang;
        private BaseLib.ZDButton btnCounterPingCang;
        private System.Windows.Forms.Panel panel_hold;
        private BaseLib.ZDButton btnCancelAll;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private BaseLib.TabControlEx tabControl1;
        private System.Windows.Forms.Splitter splitter_market;
        private BaseLib.DoubleBufferDataGridView dgv_detailMarketList;
        #endregion

        /// <summary>
        /// Sets up the designer controls and wires the handler back to this form; any failure is
        /// logged and swallowed, so the form is still created, possibly only partly initialised.
        /// </summary>
        public FormMakerMain()
        {
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormStrategy");
                // Must run before the back-reference below, since it creates the grids and panels
                // that the rest of the form and the handler work with.
                InitializeComponent();
                // Gives the handler its route back to this form; handler calls made before this
                // point would see no owning form.
                makerHandle.main = this;
                // Takes the language from the global setting so that the base document class shows
                // text in the current UI language.
                base.winlanguage = GlobalValues.currentLanguage;
                GlobalFunctions.logOperation("》》》初始化控件数据完成FormStrategy");
            }
            catch (Exception ex)
            {
                // The constructor never throws; errors end up only in the exception log.
                GlobalFunctions.logException(ex);
            }
        }

        #region 右键菜单及其事件

        /// <summary>
        /// 初始化右键菜单控件
        /// </summary>
        private void InitContentMenuItem()
        {
            try
            {
                // One ZDContextMenuStrip instance is attached to every grid below; the Opening
                // event, not this setup, decides what it shows each time.
                MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                MarketPopMenu.Name = "MarketPopMenu";
                MarketPopMenu.Size = new System.Drawing.Size(181, 88);
                // Opening fires before the menu appears, which lets MarketPopMenu_Opening swap in
                // the right items for the grid that was clicked.
                MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(MarketPopMenu_Opening);
                // Assigning the same strip to every grid is what makes SourceControl the only way
                // for handlers to tell which grid the user right-clicked.
                dgv_StrategyList.ContextMenuStrip = MarketPopMenu;
                dgv_detailMarketList.ContextMenuStrip = MarketPopMenu;
                dgv_OrderListDetail.ContextMenuStrip = MarketPopMenu;
                dgv_holdList_stock.ContextMenuStrip = MarketPopMenu;
                dgv_holdList_out.ContextMenuStrip = MarketPopMenu;
                dgv_fill_stockhk.ContextMenuStrip = MarketPopMenu;
                dgv_fill_out_total.ContextMenuStrip = MarketPopMenu;
                dgv_fill_out_detail.ContextMenuStrip = MarketPopMenu;

                // Each menu item is created once and reused across grids; a ToolStripItem can sit
                // in only one ToolStrip, which works here because only one strip exists.
                this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
                this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_Refresh.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
                this.toolStripMenuItem_Refresh.Click += new EventHandler(toolStripMenuItem_Refresh_Click);

                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(toolStripMenuItem_AutoSizeColumnsWidth_Click);

                // Seeds the menu with just the column-head item; the Opening handler clears this
                // and replaces it before the menu is ever shown.
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem_SetColumnHead });

                // The skin menu is built with InfoHandler and this form, and it is hidden below,
                // so it stays in the grid lists but is not visible to the user.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
                this.toolStripMenuItem_SetSkin.Visible = false;

                this.toolStripMenuItem_AddStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AddStrategy.Name = "toolStripMenuItem_AddStrategy";
                this.toolStripMenuItem_AddStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AddStrategy.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_AddMaker_1");
                // The Tag carries the mode for the shared click handler: 1 is passed on for adding
                // a strategy.
                this.toolStripMenuItem_AddStrategy.Tag = 1;
                this.toolStripMenuItem_AddStrategy.Click += new System.EventHandler(toolStripMenuItem_AddStrategy_Click);

                this.toolStripMenuItem_ModifyStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyStrategy.Name = "toolStripMenuItem_ModifyStrategy";
                this.toolStripMenuItem_ModifyStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyStrategy.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyMaker_1");
                // Tag 2 marks modify; this item uses the same handler as add, which reads the
                // number back from Tag.
                this.toolStripMenuItem_ModifyStrategy.Tag = 2;
                // Add and modify deliberately share toolStripMenuItem_AddStrategy_Click, so the
                // Tag value is the only thing that tells them apart.
                this.toolStripMenuItem_ModifyStrategy.Click += new System.EventHandler(toolStripMenuItem_AddStrategy_Click);

                this.toolStripMenuItem_DeleteStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteStrategy.Name = "toolStripMenuItem_DeleteStrategy";
                this.toolStripMenuItem_DeleteStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteStrategy.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteMaker_1");
                this.toolStripMenuItem_DeleteStrategy.Click += new System.EventHandler(toolStripMenuItem_DeleteStrategy_Click);

                this.toolStripMenuItem_SelectHeYue = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SelectHeYue.Name = "toolStripMenuItem_SelectHeYue";
                this.toolStripMenuItem_SelectHeYue.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SelectHeYue.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SelectHeYue_1");
                this.toolStripMenuItem_SelectHeYue.Click += new System.EventHandler(toolStripMenuItem_SelectHeYue_Click);

                this.toolStripMenuItem_ChangeSelectedTab = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ChangeSelectedTab.Name = "toolStripMenuItem_ChangeSelectedTab";
                this.toolStripMenuItem_ChangeSelectedTab.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ChangeSelectedTab.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ShowPLStatistics");
                this.toolStripMenuItem_ChangeSelectedTab.Click += new EventHandler(toolStripMenuItem_ChangeSelectedTab_Click);
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Records the item list for each grid and must run after InitContentMenuItem, because it
        /// stores the item fields that method creates; run earlier, the lists would hold nulls.
        /// Dictionary.Add throws on a duplicate key, so a second call fails at the first grid, and
        /// the logged exception leaves the dictionary as it was.
        /// </summary>
        private void InitViewMenuItemConfig()
        {
            try
            {
                // The strategy grid gets all seven items; this list is the one
                // MarketPopMenu_Opening later trims and re-extends to match the selected row.
                List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_Refresh);
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                items.Add(toolStripMenuItem_AddStrategy);
                items.Add(toolStripMenuItem_ModifyStrategy);
                items.Add(toolStripMenuItem_DeleteStrategy);
                // Each grid needs its own new List, because the opening handler edits the strategy
                // grid's list in place and must not change the others.
                viewMenuItemDic.Add(dgv_StrategyList, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);

                // The detail market grid and the order detail grid share the same three basic
                // items: column head, skin and auto size.
                viewMenuItemDic.Add(dgv_detailMarketList, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_OrderListDetail, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                // Hold and fill grids also get the tab toggle, one item whose text tracks which of
                // tabControl1's two pages is showing.
                items.Add(toolStripMenuItem_ChangeSelectedTab);
                viewMenuItemDic.Add(dgv_holdList_stock, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                items.Add(toolStripMenuItem_ChangeSelectedTab);
                viewMenuItemDic.Add(dgv_holdList_out, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                items.Add(toolStripMenuItem_ChangeSelectedTab);
                viewMenuItemDic.Add(dgv_fill_stockhk, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                items.Add(toolStripMenuItem_ChangeSelectedTab);
                viewMenuItemDic.Add(dgv_fill_out_total, items);

                items = new List<ToolStripMenuItem>();
                items.Add(toolStripMenuItem_SetColumnHead);
                items.Add(toolStripMenuItem_SetSkin);
                items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                items.Add(toolStripMenuItem_ChangeSelectedTab);
                viewMenuItemDic.Add(dgv_fill_out_detail, items);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the shared menu for the grid it was opened on. For the strategy grid, it first
        /// adjusts that grid's stored list to the selection, then copies the list into the strip.
        /// Any grid not registered in viewMenuItemDic makes the dictionary lookup throw, and the
        /// menu then opens with whatever it held before.
        /// </summary>
        void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体打开右键菜单操作");
                // Leaves quietly when the sender is not a ContextMenuStrip or the menu was opened
                // from something other than a DoubleBufferDataGridView, leaving the items
                // unchanged.
                ContextMenuStrip menuStrip = sender as ContextMenuStrip;
                if (menuStrip == null)
                {
                    return;
                }
                DoubleBufferDataGridView dataGridView = menuStrip.SourceControl as DoubleBufferDataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                // Clearing first is needed because the strip is shared; without it, the items of
                // the previous grid would pile up with the new ones.
                menuStrip.Items.Clear();
                // Turns the image margin on each time so that item icons have room.
                MarketPopMenu.ShowImageMargin = true;
                
                // Only the strategy grid has selection-dependent items; every other grid shows its
                // stored list unchanged.
                if (dataGridView == dgv_StrategyList)
                {
                    StockInfo selectedStrategy;
                    if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                    {
                        selectedStrategy = null;
                    }
                    else
                    {
                        selectedStrategy = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                    }
                    // The list is taken by reference, so the Remove, Insert and Add calls below
                    // persist into later openings.
                    var items = viewMenuItemDic[dataGridView];
                    // With no selected row, modify and delete are removed. Example: the seven-item
                    // list drops to five; a later opening on a maker row appends modify then
                    // delete, bringing it back to seven with those two last.
                    if (selectedStrategy == null)
                    {
                        if (items.Contains(this.toolStripMenuItem_DeleteStrategy))
                        {
                            items.Remove(this.toolStripMenuItem_DeleteStrategy);
                        }
                        if (items.Contains(this.toolStripMenuItem_ModifyStrategy))
                        {
                            items.Remove(this.toolStripMenuItem_ModifyStrategy);
                        }
                    }
                    else if (selectedStrategy.MarketType == GlobalConstants.MarketType_Maker)
                    {
                        // For a maker row, the delete item gets the maker-specific text, and both
                        // modify and delete are ensured at the end; Insert at Count behaves like
                        // Add.
                        toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteMaker_1");
                        // The Contains checks keep an item from being listed twice when the menu
                        // is opened again and again on the same kind of row.
                        if(!items.Contains(this.toolStripMenuItem_ModifyStrategy))
                            items.Insert(items.Count, this.toolStripMenuItem_ModifyStrategy);
                        if(!items.Contains(this.toolStripMenuItem_DeleteStrategy))
                            items.Insert(items.Count, this.toolStripMenuItem_DeleteStrategy);
                    }
                    else
                    {
                        // For any row whose MarketType is not the maker type, delete gets the
                        // general text and modify is removed, so only deletion is offered.
                        toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Delete_1");
                        if (items.Contains(this.toolStripMenuItem_ModifyStrategy))
                        {
                            items.Remove(this.toolStripMenuItem_ModifyStrategy);
                        }
                        if (!items.Contains(this.toolStripMenuItem_DeleteStrategy))
                        {
                            items.Add(this.toolStripMenuItem_DeleteStrategy);
                        }
                    }
                }

                // Copies the adjusted list into the strip. For the strategy grid, the list always
                // includes the refresh item, which the next step takes out again.
                menuStrip.Items.AddRange(viewMenuItemDic[dataGridView].ToArray());

                // Takes the refresh item back out after adding, so it does not appear in the shown
                // menu even though the strategy grid's list contains it.
                if (menuStrip.Items.Contains(this.toolStripMenuItem_Refresh))
                {
                    menuStrip.Items.Remove(this.toolStripMenuItem_Refresh);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reloads the strategy list through the handler; errors are logged and not shown.
        /// </summary>
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                makerHandle.LoadStrategyList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finds the grid the menu was opened on by walking from the clicked item to its parent
        /// strip and that strip's SourceControl, then passes the grid on to TriggerEvent.
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略窗体右键菜单打开设置列头显示操作");
                // Each check returns silently, so a click that did not come from this shared menu
                // on a DoubleBufferDataGridView does nothing.
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                if (!((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) is DoubleBufferDataGridView))
                {
                    return;
                }
                DoubleBufferDataGridView table = ((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DoubleBufferDataGridView;
                if (table == null)
                {
                    return;
                }

                // Passes the grid to TriggerEvent with code 1198 and this form as the source, so
                // the column-head settings apply to the grid that was clicked.
                TriggerEvent(this, 1198, table);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resizes the columns of the clicked grid; it accepts any DataGridView source, not only
        /// the double-buffered type.
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略窗体右键菜单调整列宽操作");
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                // The type check here is looser than in the column-head handler, because
                // ChangeGridViewColumnWidth takes a plain DataGridView.
                if (!((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) is DataGridView))
                {
                    return;
                }

                // Passes false as the second argument to ChangeGridViewColumnWidth for the grid
                // found through the menu's SourceControl.
                GlobalFunctions.ChangeGridViewColumnWidth(((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DataGridView, false);
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 添加策略菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddStrategy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Serves both add and modify; a sender that is not a ToolStripMenuItem is ignored.
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null)
                {
                    return;
                }
                // Turns the item's Tag into the mode number for OpenStrategySetForm: 1 from the
                // add item, 2 from the modify item. A missing Tag throws here, and the exception
                // is logged.
                OpenStrategySetForm(Convert.ToInt32(menuItem.Tag.ToString()));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除策略事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DeleteStrategy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Without a selected row, the user gets a message and nothing is deleted.
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100783"));
                    return;
                }
                StockInfo strategy = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                // A row bound to something other than a StockInfo makes strategy null, and the
                // next line throws, which ends up in the exception log. A StockInfo without a
                // MarketMaker returns silently.
                if (strategy.MarketMaker == null)
                {
                    return;
                }
                // A strategy whose maker is running cannot be deleted; the user is told and the
                // method stops.
                if (strategy.MarketMaker.IsRunning)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100782"));
                    return;
                }
                // Asks for confirmation with OK and Cancel, and Button2 makes Cancel the default,
                // so pressing Enter does not delete.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100558")
                  , GlobalFunctions.getTxtByKey("Msg_Title_200000")
                  , MessageBoxButtons.OKCancel
                  , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // Only an explicit OK reaches the handler's delete for the selected strategy.
                    makerHandle.DeleteStrategy(strategy);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置合约菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SelectHeYue_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("打开设置合约操作");
                // Wraps the global display list of maker stock info in a BindingList and hands it
                // to TriggerEvent under code 1077.
                BindingList<BaseLib.StockInfo> stockInfoList =
                 new BindingList<BaseLib.StockInfo>(GlobalValues.MakerStockInfoDispalyList);
                TriggerEvent(this, 1077, stockInfoList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Switches tabControl1 between its two pages and relabels the shared item so it always
        /// names the page it would switch to.
        /// </summary>
        private void toolStripMenuItem_ChangeSelectedTab_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("显示成交持仓/显示盈亏统计");
                // Any state other than tabPage1 being selected, including no selection, falls to
                // the else branch and selects tabPage1.
                if (tabControl1.SelectedTab == this.tabPage1)
                {
                    // After switching to tabPage2, the item text offers the way back to the fill
                    // and hold view.
                    this.toolStripMenuItem_ChangeSelectedTab.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowFillHold");
                    tabControl1.SelectedTab = this.tabPage2;
                }
                else
                {
                    // After switching to tabPage1, the item text offers the profit and loss
                    // statistics again; the label is shared by all four grids that list this item.
                    this.toolStripMenuItem_ChangeSelectedTab.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowPLStatistics");
                    tabControl1.SelectedTab = this.tabPage1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
