/*
 * Builds and drives a docked order-search form that lists orders per market in grids on nested
 * tabs, gated by the GlobalValues permission flags. On Load, initData sets up each enabled grid
 * (columns, styling, virtual mode, event handlers, context menu). bindData then attaches each grid
 * to a list held in GlobalValues or TradeDataManager, initTabPage strips the tabs of disabled
 * markets, and moveButtons lines up the action buttons after the tab headers. initTabPage must run
 * before moveButtons because it sets hideWidth, which moveButtons reads, and moveFlag limits that
 * layout to one pass. Other forms reach this one through SendInfoToFrom, which routes each
 * InfoData type to a handler and marshals UI work onto the control's thread; skin, language and
 * background changes check InvokeRequired the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.search
{
    public partial class FormSearchOrder : DummyDoc, FormInterface
    {
        /// <summary>
        /// Hides the inherited member with new. The setter compares by reference, so assigning the
        /// image already held does nothing; a different image is stored in WinBackImage and the
        /// form is repainted through changeFormBackGround.
        /// </summary>
        public new Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// Off the UI thread, Invoke runs the repaint synchronously on the control's thread and the
        /// return stops this call, so GlobalFunctions.changeFormBackGround runs exactly once,
        /// always on the UI thread; dropping the return would run it a second time from the worker
        /// thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_Refresh;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHeadStrategyDetail;
        private ToolStripMenuItem toolStripMenuItem_SetCondition;
        private ToolStripMenuItem toolStripMenuItem_ModifyCondition;
        private ToolStripMenuItem toolStripMenuItem_DelCondition;
        private ToolStripMenuItem toolStripMenuItem_CancelSelected;
        private ToolStripMenuItem toolStripMenuItem_CancelAll;
        private ToolStripMenuItem toolStripMenuItem_CancelSelectedStrategyDetail;
        private ToolStripMenuItem toolStripMenuItem_CancelAllStrategyDetail;
        private ToolStripMenuItem toolStripMenuItem_ModifyOrder;
        private ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private ContextMenuStrip MarketPopMenu;
        private ContextMenuStrip MarketPopMenuStrategyDetail;
        private ContextMenuStrip MarketPopMenuCondition;
        private ContextMenuStrip MarketPopMenuModifyOrder;
        private ContextMenuStrip MarketPopMenuNOModifyOrder;
        private ToolStripMenuItem toolStripMenuItem_SetSkin;

        /// <summary>
        /// Backing field for winBackImage; the constructor fills it through that property, so the
        /// first assignment also triggers a repaint.
        /// </summary>
        private Image WinBackImage;
        /// <summary>
        /// Stays -1 until a caller passes a value through setAddKey; nothing in this class derives
        /// it.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// GetFromKey hands this constant back unchanged.
        /// </summary>
        public const int FORM_KEY = 1004;

        private int conditionTabPageWidth;
        private TabPage conditionTabPage;
        /// <summary>
        /// Stays 0 until initTabPage sets it from the refresh button's X position; moveButtons does
        /// nothing while it is 0 or below.
        /// </summary>
        private int hideWidth = 0;

        /// <summary>
        /// Set by the first moveButtons call that passes the hideWidth check, so later calls leave
        /// the button positions alone.
        /// </summary>
        private bool moveFlag = false;

        private System.ComponentModel.IContainer components;
        private TabControlEx tabControl_OrderSearch;
        private TabPage tabPageStockCN;
        private TabPage tabPageFutures;
        private TabPage tabPageFuturesCN;
        private DoubleBufferDataGridView dataGrid_WeituoFuturesCN;
        private DoubleBufferDataGridView dataGrid_WeituoStockCN;
        private DoubleBufferDataGridView dataGrid_WeituoFutures;
        private DoubleBufferDataGridView dataGrid_ConditionFutures;
        private TabControlEx tabControl_futures;
        private TabPage tabPage_order;
        private TabPage tabPage_condition;
        private ZDButton button_Frush;
        private ZDButton button_Cancel_Selected;
        private ZDButton button_Cancel_All;
        private ZDButton button_Modify;
        private SwitchMenu switchMenu1;
        private TabPage tabPageSpotGold;
        private DoubleBufferDataGridView dataGrid_WeituoSpotGold;
        private TabPage tabPageStock;
        private TabControlEx tabControl_OrderStockSearch;
        private TabPage tabPageStockHK;
        private DoubleBufferDataGridView dataGrid_WeituoStockHK;
        private TabPage tabPageStockAM;
        private DoubleBufferDataGridView dataGrid_WeituoStockAM;
        private TabPage tabPageStockKRX;
        private DoubleBufferDataGridView dataGrid_WeituoStockKRX;
        private TabPage tabPage_INE;
        private DoubleBufferDataGridView dataGrid_WeituoINE;

        /// <summary>
        /// InitializeComponent must come first, because assigning winBackImage repaints the form
        /// and needs the controls to exist. Any exception is logged and swallowed, so a form object
        /// is still returned even when setup fails partway.
        /// </summary>
        public FormSearchOrder()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Order matters: each grid gets its columns, AutoGenerateColumns off and VirtualMode on
        /// before bindData assigns its DataSource; initTabPage computes hideWidth before
        /// moveButtons reads it; the condition tab is shown or hidden last. One try wraps
        /// everything, so an exception in any step skips all the steps after it.
        /// </summary>
        public void initData()
        {
            try
            {
                tabControl_OrderSearch.SelectedIndexChanged += new EventHandler(tabControl_OrderSearch_SelectedIndexChanged);

                InitContentMenuItem();

                // The INE grid is set up only when both the futures-out flag and the INE flag are
                // on; with INE on and futures-out off, it gets no columns or handlers here.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    initDataGridFutures();
                    initDataGridConditionFutures();
                    if (GlobalValues.CanUseINEFlag)
                    {
                        initDataGridINE();
                    }
                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    initDataGridStockHK();
                    initDataGridStockAM();
                }
                // KRX is set up by its own flag, as its tab is kept by it, and bindData does the
                // same.
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    initDataGridStockKRX();
                }

                if (GlobalValues.CanUseStockCNFlag)
                {
                    initDataGridStockCN();
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    initDataGridFuturesCN();
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    initDataGridSpotGold();
                }

                // Binds only the grids whose flags are on, and ends by calling FreshBtnReset.
                bindData();

                // Removes the tabs of disabled markets and records hideWidth for the button layout
                // that follows.
                initTabPage(GlobalValues.TradeType);

                // Needs hideWidth from initTabPage; called earlier, it would see 0 and skip the
                // layout.
                moveButtons();
                
                showHideModifyButton();

                // Decides whether the condition sub-tab appears in the futures tab control.
                setYinSunConditionRight();
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// BeginInvoke queues ChangeLanguageDelegate and returns at once, so the language may not
        /// be applied yet when this returns, and exceptions raised later on the UI thread are not
        /// caught by this try. On the UI thread the language is applied directly.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// After Invoke of ChangeSkinNODelegate returns, the off-thread call stops; only a call
        /// already on the UI thread applies the skin and then setFormColor. No try here, so an
        /// exception from the skin change goes to the caller.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (InvokeRequired)
            {
                Invoke(ChangeSkinNODelegate, null);
                return;
            }
            GlobalFunctions.changeFormSkinNo(this);

            // Reapplies tab colors and grid styles after the general skin change.
            setFormColor();
        }
        /// <summary>
        /// Resets both tab controls and restyles all nine grids, including those of markets whose
        /// flags are off. The single try means an exception from one grid skips the grids after it.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                tabControl_OrderSearch.ResetColor();
                tabControl_futures.ResetColor();

                dataGrid_ConditionFutures.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoFutures.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoStockAM.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoStockHK.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoStockCN.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoFuturesCN.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoSpotGold.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoStockKRX.setStyle(GlobalValues.DrabetorGe, true);

                dataGrid_WeituoINE.setStyle(GlobalValues.DrabetorGe, true);
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// Invoke is synchronous, so a worker-thread caller waits until the row has been selected.
        /// </summary>
        public void selectConditionInfo(ConditionOrderInfo info)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        selectConditionInfoReal(info);
                    }));
                }
                else
                {
                    selectConditionInfoReal(info);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Runs on the UI thread. DataBoundItem is typed as object, so == compares references: only
        /// the exact instance held in the bound list matches, not an equal copy. The scan runs from
        /// the last row upward and stops at the first hit, so if the instance appears twice, the
        /// lower row is chosen; that row is selected and scrolled into view. A null info does
        /// nothing.
        /// </summary>
        public void selectConditionInfoReal(ConditionOrderInfo info)
        {
            try
            {
                if (info != null)
                {
                    for (int i = dataGrid_ConditionFutures.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dataGrid_ConditionFutures.Rows[i].DataBoundItem == info)
                        {
                            dataGrid_ConditionFutures.Rows[i].Selected = true;
                            GlobalFunctions.displayDataGridRow(dataGrid_ConditionFutures, i);
                            break;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Dispatches on InfoType. A null obj raises a NullReferenceException that is caught and
        /// logged. Received_OrderResponseInfo and any type not listed take no action. For
        /// MainForm_SendKey the key arrives as if typed on this form, and a non-KeyEventArgs
        /// payload reaches the handler as null. TYP_SET_STYLE restyles six of the grids directly on
        /// the calling thread. Common_ActiveSearchTab unboxes obj.Info, so a payload that is not a
        /// boxed int throws InvalidCastException, which is caught and logged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.Received_OrderResponseInfo)
                {
                }
                else if (obj.InfoType == InfoType.MinuteChart_Send_SelectConditionOrder)
                {
                    selectConditionInfo(obj.Info as ConditionOrderInfo);
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs info = obj.Info as KeyEventArgs;
                    FormSearchOrder_KeyUp(this, info);
                }
                else if (obj.InfoType == InfoType.TYP_SET_STYLE)
                {
                    dataGrid_WeituoStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_WeituoFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_ConditionFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_WeituoStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_WeituoFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_WeituoStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    int tradeType = (int)obj.Info;
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            changeTabDisplayByType(tradeType);
                        }));
                    }
                    else
                    {
                        changeTabDisplayByType(tradeType);
                    }
                }
                else if (obj.InfoType == InfoType.Fresh_Button_Reset)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            FreshBtnReset();
                        }));
                    }
                    else
                    {
                        FreshBtnReset();
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// Returns FORM_KEY, the same for every instance.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }
        /// <summary>
        /// Stores the value in AddKey, replacing the default -1.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        #region 事件
        /// <summary>
        /// Grid setup runs here rather than in the constructor, so it happens once the form loads,
        /// after InitializeComponent and the background assignment.
        /// </summary>
        private void FormSearchOrder_Load(object sender, EventArgs e)
        {
            try
            {
                initData();
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        #endregion


        /// <summary>
        /// The condition sub-tab is shown only when canUseYingSunFlag is on and CurrentUserFutures
        /// is non-empty; otherwise it is removed. The Contains checks make repeated calls leave
        /// exactly one copy of the tab, or none, so this can run again whenever either value
        /// changes. Its text color follows MainFontColor each time it is kept.
        /// </summary>
        public void setYinSunConditionRight()
        {
            try
            {
                if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    if (!tabControl_futures.TabPages.Contains(tabPage_condition))
                    {
                        tabControl_futures.TabPages.Add(tabPage_condition);
                    }
                    tabPage_condition.ForeColor = GlobalValues.MainFontColor;
                }
                else
                {
                    if (tabControl_futures.TabPages.Contains(tabPage_condition))
                    {
                        tabControl_futures.TabPages.Remove(tabPage_condition);
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Removes the pages of each disabled market from the outer tab control or from the futures
        /// or stock sub-controls. The tradeType argument plays no part in the body.
        /// </summary>
        private void initTabPage(string tradeType)
        {
            try
            {
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageFutures);
                }
                if (!GlobalValues.CanUseINEFlag)
                {
                    tabControl_futures.TabPages.Remove(tabPage_INE);
                }

                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageFuturesCN);
                }
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockHK);
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockAM);
                }
                if (!GlobalValues.CanUseStockCNFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageStockCN);
                }
                if (!GlobalValues.CanUseSpotFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageSpotGold);
                }
                if (!GlobalValues.CanUseStockKRXFlag)
                {
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockKRX);
                }
                // The outer Stock tab goes only when its sub-control has no pages left. Example:
                // with HK/AM and KRX both off and no other page in that sub-control, the count is
                // 0 and tabPageStock is removed; with KRX on, the count is 1 and it stays.
                if (tabControl_OrderStockSearch.TabPages.Count == 0)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageStock);
                }

                // Worked example: with the refresh button at X = 600, hideWidth becomes 600 - 100
                // = 500. With the button at X = 100 or less, hideWidth ends at 0 or below, and
                // moveButtons never moves the buttons.
                hideWidth = 100;
                //记录按钮上面TabPage的Width
                hideWidth = button_Frush.Location.X - hideWidth;
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// Places the four buttons in one row after the outer tab headers and switchMenu1, with a
        /// 50-pixel lead gap and 20-pixel gaps between buttons. Only X changes; each button keeps
        /// its Y.
        /// </summary>
        public void moveButtons()
        {
            try
            {
                if (hideWidth > 0 && !moveFlag)
                {
                    moveFlag = true;
                    int width1 = switchMenu1.Width;
                    int tabHeadWidth = GlobalFunctions.getTabControlHeadWidth(tabControl_OrderSearch);
                    // Without DPI-based resizing, the measured header width is scaled by SystemDpi
                    // and truncated by the int cast; e.g. 300 * 1.25 gives 375.
                    if (!GlobalValues.isResizeByDPI)
                    {
                        tabHeadWidth = (int)(tabHeadWidth * GlobalValues.SystemDpi);

                    }

                    // Example: header width 375 and switchMenu1 width 80 put the refresh button at
                    // 375 + 130 = 505. With that button 75 wide, cancel-all starts at 505 + 75 +
                    // 20 = 600, and each later button adds the previous width plus 20.
                    button_Frush.Location = new System.Drawing.Point(tabHeadWidth + (50 + width1), button_Frush.Location.Y);
                    button_Cancel_All.Location = new System.Drawing.Point(tabHeadWidth + (50 + width1) + button_Frush.Width + 20, button_Cancel_All.Location.Y);
                    button_Cancel_Selected.Location = new System.Drawing.Point(tabHeadWidth + (50 + width1) + button_Frush.Width + 20 + button_Cancel_All.Width + 20, button_Cancel_Selected.Location.Y);
                    button_Modify.Location = new System.Drawing.Point(tabHeadWidth + (50 + width1) + button_Frush.Width + 20 + button_Cancel_All.Width + 20 + button_Cancel_Selected.Width + 20, button_Modify.Location.Y);
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// Each enabled grid gets as DataSource the list object held by GlobalValues or
        /// TradeDataManager, so changes other code makes to those lists show up in the grid. The
        /// INE grid is bound on CanUseINEFlag alone, unlike its setup in initData. A single try
        /// means a failure on one grid leaves the later grids unbound and skips FreshBtnReset.
        /// </summary>
        public void bindData()
        {
            try
            {
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    dataGrid_WeituoFutures.DataSource = GlobalValues.WeiTuoDataList;
                    dataGrid_ConditionFutures.DataSource = GlobalValues.conditionDataList;
                }
                if (GlobalValues.CanUseINEFlag)
                {
                    dataGrid_WeituoINE.DataSource = GlobalValues.WeiTuoDataListIne;
                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    dataGrid_WeituoStockHK.DataSource = TradeDataManager.StockHKEX.WeiTuoDataList;
                    dataGrid_WeituoStockAM.DataSource = TradeDataManager.StockNASD.WeiTuoDataList;
                }
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    dataGrid_WeituoStockKRX.DataSource = TradeDataManager.StockKRX.WeiTuoDataList;
                }

                if (GlobalValues.CanUseStockCNFlag)
                {
                    dataGrid_WeituoStockCN.DataSource = GlobalValues.WeiTuoDataListStockCN;
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    dataGrid_WeituoFuturesCN.DataSource = GlobalValues.WeiTuoDataListFuturesCN;
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    dataGrid_WeituoSpotGold.DataSource = GlobalValues.WeiTuoDataListSpot;
                }
                FreshBtnReset();
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }


        /// <summary>
        /// Same steps as every grid setup here: no border, read-only, no drag-drop, zero margin,
        /// columns read from the grid's column display file, and AutoGenerateColumns turned off so
        /// that binding a DataSource does not add a column for every property of the list items.
        /// Adds double-click, formatting, rows-added and selection handlers, then builds the menu
        /// that offers order modification.
        /// </summary>
        private void initDataGridFutures()
        {
            try
            {
                dataGrid_WeituoFutures.BorderStyle = BorderStyle.None;
                dataGrid_WeituoFutures.ReadOnly = true;
                dataGrid_WeituoFutures.AllowDrop = false;
                dataGrid_WeituoFutures.Margin = new Padding(0, 0, 0, 0);
                dataGrid_WeituoFutures.InitColumns(GlobalValues.ColumnDisplayFile_Order_Futures, false);//初始化列
                dataGrid_WeituoFutures.AutoGenerateColumns = false;
                dataGrid_WeituoFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                // 支持虚表（虚表中的每一个单元的值在单元需要显示的时候需要通过事件来获得）
                dataGrid_WeituoFutures.VirtualMode = true;

                dataGrid_WeituoFutures.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoFutures_CellDoubleClick);
                dataGrid_WeituoFutures.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoFutures_CellFormatting);
                dataGrid_WeituoFutures.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoFutures_RowsAdded);
                dataGrid_WeituoFutures.SelectionChanged += new EventHandler(DataGridView_WeituoFutures_SelectionChanged);

                initContentMenuModify();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Unlike the order grids, this grid gets no cell or selection handlers here; it only gets
        /// its columns, style and the condition context menu.
        /// </summary>
        private void initDataGridConditionFutures()
        {
            try
            {
                dataGrid_ConditionFutures.BorderStyle = BorderStyle.None;
                dataGrid_ConditionFutures.ReadOnly = true;
                dataGrid_ConditionFutures.AllowDrop = false;
                dataGrid_ConditionFutures.Margin = new Padding(0, 0, 0, 0);
                dataGrid_ConditionFutures.InitColumns(GlobalValues.ColumnDisplayFile_Condition_Futures, false);//初始化列
                dataGrid_ConditionFutures.AutoGenerateColumns = false;
                dataGrid_ConditionFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                // 支持虚表（虚表中的每一个单元的值在单元需要显示的时候需要通过事件来获得）
                dataGrid_ConditionFutures.VirtualMode = true;

                initContentMenuCondition();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// HK is the only one of these grids that also gets both a single-click and a
        /// selection-changed handler; it uses the general context menu.
        /// </summary>
        private void initDataGridStockHK()
        {
            try
            {
                dataGrid_WeituoStockHK.BorderStyle = BorderStyle.None;
                dataGrid_WeituoStockHK.ReadOnly = true;
                dataGrid_WeituoStockHK.AllowDrop = false;
                dataGrid_WeituoStockHK.Margin = new Padding(0, 0, 0, 0);
                dataGrid_WeituoStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Order_StockHK, false);//初始化列
                dataGrid_WeituoStockHK.AutoGenerateColumns = false;
                dataGrid_WeituoStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                // 支持虚表（虚表中的每一个单元的值在单元需要显示的时候需要通过事件来获得）
                dataGrid_WeituoStockHK.VirtualMode = true;

                dataGrid_WeituoStockHK.CellClick += new DataGridViewCellEventHandler(dataGrid_WeituoStockHK_CellClick);
                dataGrid_WeituoStockHK.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoStockHK_CellDoubleClick);
                dataGrid_WeituoStockHK.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoStockHK_CellFormatting);
                dataGrid_WeituoStockHK.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoStockHK_RowsAdded);
                dataGrid_WeituoStockHK.SelectionChanged += new EventHandler(DataGridView_WeituoStockHK_SelectionChanged);
                initContentMenu();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Set up when CanUseStockKRXFlag is on; it gets click, double-click, formatting and
        /// rows-added handlers but no selection-changed handler, and uses the same general context
        /// menu as HK.
        /// </summary>
        private void initDataGridStockKRX()
        {
            try
            {
                dataGrid_WeituoStockKRX.BorderStyle = BorderStyle.None;
                dataGrid_WeituoStockKRX.ReadOnly = true;
                dataGrid_WeituoStockKRX.AllowDrop = false;
                dataGrid_WeituoStockKRX.Margin = new Padding(0, 0, 0, 0);
                dataGrid_WeituoStockKRX.InitColumns(GlobalValues.ColumnDisplayFile_Order_StockKRX, false);//初始化列
                dataGrid_WeituoStockKRX.AutoGenerateColumns = false;
                dataGrid_WeituoStockKRX.setSearchListStyle(GlobalValues.DrabetorGe);
                // 支持虚表（虚表中的每一个单元的值在单元需要显示的时候需要通过事件来获得）
                dataGrid_WeituoStockKRX.VirtualMode = true;

                dataGrid_WeituoStockKRX.CellClick += new DataGridViewCellEventHandler(dataGrid_WeituoStockKRX_CellClick);
                dataGrid_WeituoStockKRX.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoStockKRX_CellDoubleClick);
                dataGrid_WeituoStockKRX.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoStockKRX_CellFormatting);
                dataGrid_WeituoStockKRX.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoStockKRX_RowsAdded);
                initContentMenu();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Uses the context menu without order modification, and adds a selection-changed handler
        /// but no single-click handler.
        /// </summary>
        private void initDataGridStockCN()
        {
            try
            {
                dataGrid_WeituoStockCN.BorderStyle = BorderStyle.None;
                dataGrid_WeituoStockCN.ReadOnly = true;
                dataGrid_WeituoStockCN.AllowDrop = false;
                dataGrid_WeituoStockCN.Margin = new Padding(0, 0, 0, 0);
                dataGrid_WeituoStockCN.InitColumns(GlobalValues.ColumnDisplayFile_Order_StockCN, false);//初始化列
                dataGrid_WeituoStockCN.AutoGenerateColumns = false;
                dataGrid_WeituoStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                // 支持虚表（虚表中的每一个单元的值在单元需要显示的时候需要通过事件来获得）
                dataGrid_WeituoStockCN.VirtualMode = true;

                dataGrid_WeituoStockCN.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoStockCN_CellDoubleClick);
                dataGrid_WeituoStockCN.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoStockCN_CellFormatting);
                dataGrid_WeituoStockCN.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoStockCN_RowsAdded);
                dataGrid_WeituoStockCN.SelectionChanged += new EventHandler(DataGridView_WeituoStockCN_SelectionChanged);
                initContentMenuNoModify();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Gets a single-click handler but no selection-changed handler, and shares the no-modify
        /// context menu with the CN stock grid.
        /// </summary>
        private void initDataGridSpotGold()
        {
            try
            {
                dataGrid_WeituoSpotGold.BorderStyle = BorderStyle.None;
                dataGrid_WeituoSpotGold.ReadOnly = true;
                dataGrid_WeituoSpotGold.AllowDrop = false;
                dataGrid_WeituoSpotGold.Margin = new Padding(0, 0, 0, 0);
                dataGrid_WeituoSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Order_SpotGold, false);//初始化列
                dataGrid_WeituoSpotGold.AutoGenerateColumns = false;
                dataGrid_WeituoSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                // 支持虚表（虚表中的每一个单元的值在单元需要显示的时候需要通过事件来获得）
                dataGrid_WeituoSpotGold.VirtualMode = true;

                dataGrid_WeituoSpotGold.CellClick += new DataGridViewCellEventHandler(dataGrid_WeituoSpotGold_CellClick);

                dataGrid_WeituoSpotGold.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoSpotGold_CellDoubleClick);
                dataGrid_WeituoSpotGold.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoSpotGold_CellFormatting);
                dataGrid_WeituoSpotGold.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoSpotGold_RowsAdded);
                initContentMenuNoModify();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
