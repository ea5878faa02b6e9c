/*
 * Builds a tabbed window of data grids, one GuaDan, Fill and Hold set for each market, and keeps
 * them in step with the app's global language, skin and background. The Load handler calls
 * initData, which wires the tab handler, builds the context menus and then builds grids only for
 * the markets whose GlobalValues flags are on. After that it binds data, removes the tab pages of
 * disabled markets and selects the opening view. Other windows reach the form through
 * SendInfoToFrom, which forwards keys, restyles grids, switches tabs or reloads column heads. The
 * last of these uses viewColumnInitFileDic, which maps each grid to its column file. Calls from
 * other threads are passed to the UI thread before any control is touched.
 */
using BaseLib;
using CommonClassLib;
using DevExpress.XtraBars;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        /// <summary>
        /// Key of this form among the app's windows; GetFromKey returns it, so other code can
        /// identify the form without a type check.
        /// </summary>
        public const int FORM_KEY = 1005;
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_CancelSelected;
        private ToolStripMenuItem toolStripMenuItem_CancelAll;
        private ToolStripMenuItem toolStripMenuItem_ModifyOrder;
        private ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private ContextMenuStrip MarketPopMenu;
        private ContextMenuStrip MarketPopMenuModifyOrder;
        private ToolStripMenuItem toolStripMenuItem_SetSkin;
        private Image WinBackImage;
        /// <summary>
        /// The last clicked button, if any; setFormColor gives it the selection colours again after
        /// a skin change, since restyling would otherwise leave it with its default look.
        /// </summary>
        private ZDButton curClickControl;
        /// <summary>
        /// Maps each grid to the column-configuration file it was set up from. Several grids may
        /// share one path, so a Column_Head_Changed message for that path reloads all of them.
        /// </summary>
        Dictionary<DoubleBufferDataGridView, string> viewColumnInitFileDic = new Dictionary<DoubleBufferDataGridView, string>();

        /// <summary>
        /// Background image shared with the global background setting; the constructor assigns
        /// GlobalValues.background here.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Only a change of reference repaints, so setting the same image again does not
                // trigger another background redraw.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Repaints the background through GlobalFunctions. A caller on another thread is blocked
        /// by Invoke until the UI thread has done it, and the return stops the same work from
        /// running a second time on the wrong thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                       {
                           BaseLib.GlobalFunctions.changeFormBackGround(this);
                       }));
                return;
            }

            GlobalFunctions.changeFormBackGround(this);
        }

        /// <summary>
        /// Stays at -1 until setAddKey stores the value passed in by the caller.
        /// </summary>
        public int AddKey = -1;

        private string MsgTitle = "";

        private string MsgContent = "";

        /// <summary>
        /// Any exception from InitializeComponent or the global reads is logged and swallowed, so
        /// construction always returns, possibly with a partly built form.
        /// </summary>
        public FormSearchGuaDan()
        {
            try
            {
                InitializeComponent();

                // Language is taken before the background is set, and both come from the global
                // settings current at construction time.
                winlanguage = GlobalValues.currentLanguage;

                // Going through the property, not the field, so the background is applied at once
                // when the global image differs from the current (initially null) one.
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs from the Load handler, so controls exist by now. Menus are built first, then the
        /// grids of each enabled market, and only then bindData, so binding finds the grids set up.
        /// </summary>
        public void initData()
        {
            try
            {
                // Subscribed here rather than in the constructor; each call to initData adds the
                // handler once more.
                tabControl_GuaDanSearch.SelectedIndexChanged += tabControl_GuaDanSearch_SelectedIndexChanged;
                InitContentMenuItem();
                InitFillContentMenuItem();
                InitHoldContentMenuItem();
                initContentMenu_Fill();
                initContentMenuFilledTotal_Fill();
                initContentMenu_Hold();
                initContentMenuFutures_Hold();
                initContentMenuYingSunSet_Hold();


                // INE grids are built only when both the outer-futures and the INE flags are on,
                // because the INE block is nested in the futures block.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    //外盘期货
                    initDataGridFutures();
                    initDataGridFutures_Fill();
                    initDataGridFutures_Hold();

                    if (GlobalValues.CanUseINEFlag)
                    {
                        //上海原油
                        initDataGridINE();
                        initDataGridINE_Fill();
                        initDataGridINE_Hold();
                    }
                }
                // Hong Kong and US stock grids share one flag and are always built or skipped
                // together.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    //港股
                    initDataGridStockHK();
                    initDataGridStockHK_Fill();
                    initDataGridStockHK_Hold();
                    //美股
                    initDataGridStockAM();
                    initDataGridStockAM_Fill();
                    initDataGridStockAM_Hold();
                }
                // KRX grids are built by their own flag, as initTabPage keeps the KRX tab by it.
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    initDataGridStockKRX();
                    initDataGridStockKRX_Fill();
                    initDataGridStockKRX_Hold();
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    //A股
                    initDataGridStockCN();
                    initDataGridStockCN_Fill();
                    initDataGridStockCN_Hold();
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    //内盘期货
                    initDataGridFuturesCN();
                    initDataGridFuturesCN_Fill();
                    initDataGridFuturesCN_Hold();
                }

                if (GlobalValues.CanUseSpotFlag)
                {
                    //贵金属现货
                    initDataGridSpotGold();
                    initDataGridSpotGold_Fill();
                    initDataGridSpotGold_Hold();
                }
                // Binding follows every grid build, so grids of disabled markets are left unbuilt
                // before it runs.
                bindData();

                // Removes the tab pages of disabled markets, which hides the grids that were
                // skipped above, and records the hideWidth that moveButtons needs.
                initTabPage(GlobalValues.TradeType);

                showHideModifyButton();

                // Called directly with null sender and args to put the form into its opening view,
                // so that handler must not depend on either argument.
                btn_ShowRestingOrder_Click(null, null);

                // Hold and fill-futures tab controls start hidden; the show buttons bring them
                // back. The six splitters are narrowed to 2 pixels.
                tabControl_hold.Visible = false;
                tabControl_filledfutures.Visible = false;
                splitter1.Width = 2;
                splitter2.Width = 2;
                splitter3.Width = 2;
                splitter4.Width = 2;
                splitter5.Width = 2;
                splitter6.Width = 2;

                // Hooked last, after layout and tab removal, so resize handling never runs on a
                // half-built form.
                this.SizeChanged += FormSearchGuaDan_SizeChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Language changes use BeginInvoke, so a caller on another thread returns before the text
        /// is updated, unlike skin changes, which wait.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has applied the skin and the
        /// per-grid colours.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
                // Runs after the global skin change, so the grid styles and splitter colours set
                // here are applied on top of whatever it set.
                setFormColor();
            }
        }

        /// <summary>
        /// Restyles every GuaDan, Fill and Hold grid, including those of disabled markets, since
        /// the controls exist even when their tab was removed. It colours the splitters with the
        /// grid line colour and re-highlights curClickControl. Errors are logged and not rethrown.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                tabControl_GuaDanSearch.ResetColor();
                dataGrid_GuaDanFutures.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanStockAM.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanStockHK.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanStockCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanFuturesCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanSpotGold.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanStockKRX.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_GuaDanINE.setStyle(GlobalValues.DrabetorGe, true);
             

                dataGrid_FillFutures.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillFutures_TiaoQi.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillFuturesTotal.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillStockAM.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillStockHK.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillStockCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillFuturesCN_Total.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillSpotGold.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillStockKRX.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_FillINE.setStyle(GlobalValues.DrabetorGe, true);

                splitter1.BackColor = GlobalValues.DataGridGridColor;
                splitter2.BackColor = GlobalValues.DataGridGridColor;
                splitter3.BackColor = GlobalValues.DataGridGridColor;
                splitter4.BackColor = GlobalValues.DataGridGridColor;

                splitter5.BackColor = GlobalValues.DataGridGridColor;
                splitter6.BackColor = GlobalValues.DataGridGridColor;
                splitterKRX.BackColor = GlobalValues.DataGridGridColor;
                splitter7.BackColor = GlobalValues.DataGridGridColor;

                tabControl_hold.ResetColor();
                dataGrid_HoldFutures.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldFuturesDetail.setStyle(GlobalValues.DrabetorGe, true);
                DataGridView_YingSunSet.setStyle(GlobalValues.DrabetorGe, true);

                //持仓合并
                dataGrid_HoldStockAM.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockHK.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldSpotGold.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldFuturesCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockKRX.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldINE.setStyle(GlobalValues.DrabetorGe, true);

                if (curClickControl != null)
                {
                    curClickControl.ForeColor = GlobalValues.MainSelectForeColor;
                    curClickControl.BackColor = GlobalValues.MainSelectBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Dispatches a message by InfoType. Unknown types are ignored, and any exception, such as
        /// a bad cast of Info, is logged rather than passed back to the sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // With the as cast, e is null when Info holds some other type, and the key
                    // handler then gets that null.
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    FormSearchGuaDan_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.TYP_SET_STYLE)
                {
                    // This restyle covers the Hong Kong, outer and inner futures, mainland and US
                    // grids; the spot-gold, KRX and INE grids are not touched here.
                    dataGrid_GuaDanStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_GuaDanFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_GuaDanStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_GuaDanFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_GuaDanStockAM.setSearchListStyle(GlobalValues.DrabetorGe);

                    dataGrid_FillStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_FillFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_FillFutures_TiaoQi.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_FillFuturesTotal.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_FillStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_FillStockAM.setSearchListStyle(GlobalValues.DrabetorGe);


                    dataGrid_HoldStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_HoldFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_HoldFuturesDetail.setSearchListStyle(GlobalValues.DrabetorGe);
                    DataGridView_YingSunSet.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_HoldStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_HoldFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    dataGrid_HoldStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    // Unboxing throws when Info is not a boxed int; the catch below logs it and no
                    // tab changes.
                    int type = (int)obj.Info;
                    if (InvokeRequired)
                    {
                        // Synchronous hand-off to the UI thread; the return stops
                        // changeTabDisplayByType from running again on the calling thread.
                        this.Invoke(new Action(() =>
                        {
                            changeTabDisplayByType(type);
                        }));
                        return;
                    }
                    changeTabDisplayByType(type);
                }
                else if(obj.InfoType == InfoType.Column_Head_Changed)
                {
                    // Matching uses string.Equals, an exact, case-sensitive compare, so a path
                    // differing only in case or separators matches no grid.
                    string strFilepath = obj.Info.ToString();
                    // The matches are copied to a list first, so the dictionary is not being
                    // enumerated while each grid rebuilds its columns. For example, if two grids
                    // are registered with the same file, both reload.
                    foreach (var dataGrid in viewColumnInitFileDic.Where(kv => kv.Value.Equals(strFilepath)).ToList())
                    {
                        dataGrid.Key.ResplaceColumns(strFilepath);
                    }
                }
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Inserts or overwrites, so the last file set for a grid wins. A null view throws inside
        /// the dictionary and is only logged.
        /// </summary>
        private void SetViewColumnInitFileConfig(DoubleBufferDataGridView view, string file)
        {
            try
            {
                if (viewColumnInitFileDic.ContainsKey(view))
                {
                    viewColumnInitFileDic[view] = file;
                }
                else
                {
                    viewColumnInitFileDic.Add(view, file);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FormSearchGuaDan.FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// The grids are built on first load rather than in the constructor, so the designer layout
        /// and handles exist before initData runs.
        /// </summary>
        private void FormSearchGuaDan_Load(object sender, EventArgs e)
        {
            try
            {
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The tradeType argument plays no part here; pages are removed only by the GlobalValues
        /// flags.
        /// </summary>
        private void initTabPage(string tradeType)
        {
            try
            {
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    this.tabControl_GuaDanSearch.TabPages.Remove(tabPageFutures);
                }

                if (!GlobalValues.CanUseINEFlag)
                {
                    // The INE page is removed by its own flag, from the nested futures tab control
                    // rather than from the top-level one.
                    this.tabControlEx_futures.TabPages.Remove(tabPage_INE);
                }

                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    this.tabControl_GuaDanSearch.TabPages.Remove(tabPageFuturesCN);
                }

                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    this.tabControl_GuaDanStockSearch.TabPages.Remove(tabPageStockHK);
                    this.tabControl_GuaDanStockSearch.TabPages.Remove(tabPageStockAM);
                }

                if (!GlobalValues.CanUseStockCNFlag)
                {
                    this.tabControl_GuaDanSearch.TabPages.Remove(tabPageStockCN);
                }

                if (!GlobalValues.CanUseSpotFlag)
                {
                    this.tabControl_GuaDanSearch.TabPages.Remove(tabPageSpotGold);
                }

                if(!GlobalValues.CanUseStockKRXFlag)
                {
                    this.tabControl_GuaDanStockSearch.TabPages.Remove(tabPageStockKRX);
                }

                // The stock container page goes when none of its sub-pages remain. For example,
                // with the HK/US and KRX flags both off, HK, US and KRX are removed, and if
                // nothing else is left the whole stock page goes.
                if (this.tabControl_GuaDanStockSearch.TabPages.Count == 0)
                {
                    this.tabControl_GuaDanSearch.TabPages.Remove(this.tabPageStock);
                }

                // hideWidth becomes the Cancel Selected button's X minus 100. For example, X = 350
                // gives 250; a value of 0 or less makes moveButtons do nothing.
                hideWidth = 100;
                hideWidth = this.button_Cancel_Selected.Location.X - hideWidth;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the action buttons into a row to the right of the tab headers, once only. moveFlag
        /// blocks repeats, and hideWidth must already be positive from initTabPage.
        /// </summary>
        public void moveButtons()
        {
            try
            {
                if (hideWidth > 0 && !moveFlag)
                {
                    moveFlag = true;
                    // The 50 pixels are extra space added after the switch menu before the first
                    // button.
                    int switchWidth = this.switchMenu1.Width + 50;
                    int tabHeadWidth = GlobalFunctions.getTabControlHeadWidth(this.tabControl_GuaDanSearch);
                    // When the app did not resize by DPI, the header width is scaled by SystemDpi.
                    // For example, 300 pixels at 1.5 becomes 450.
                    if (!GlobalValues.isResizeByDPI)
                    {
                        tabHeadWidth = (int)(tabHeadWidth * GlobalValues.SystemDpi);
                    }

                    // Buttons are laid out left to right with 20-pixel gaps, keeping each one's Y.
                    // For example, with a header of 300 and a switch menu of 120, startX is 470; a
                    // Cancel All width of 80 puts Cancel Selected at 570.
                    int startX = tabHeadWidth + switchWidth;
                    this.button_Cancel_All.Location = new Point(startX, this.button_Cancel_All.Location.Y);
                    this.button_Cancel_Selected.Location = new Point(startX + this.button_Cancel_All.Width + 20, this.button_Cancel_Selected.Location.Y);
                    this.button_Modify.Location = new Point(startX + this.button_Cancel_All.Width + 20 + this.button_Cancel_Selected.Width + 20, this.button_Modify.Location.Y);
                    // Each show button is placed from the previous button's new location and
                    // width, so the order of these lines matters.
                    this.btn_ShowRestingOrder.Location = new Point(this.button_Modify.Location.X + this.button_Modify.Width + 20, this.btn_ShowRestingOrder.Location.Y);
                    this.btn_ShowRestingFill.Location = new Point(this.btn_ShowRestingOrder.Location.X + this.btn_ShowRestingOrder.Width + 20, this.btn_ShowRestingFill.Location.Y);
                    this.btn_ShowRestingHold.Location = new Point(this.btn_ShowRestingFill.Location.X + this.btn_ShowRestingFill.Width + 20, this.btn_ShowRestingHold.Location.Y);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Set once by moveButtons and never reset in this class, so the buttons are placed only on
        /// the first eligible call.
        /// </summary>
        private bool moveFlag = false;

        private ContextMenuStrip MarketPopMenuNOModifyOrder;

        private ToolStripMenuItem toolStripMenuItem_FillRefresh;

        private ToolStripMenuItem toolStripMenuItem_SetColumnHead_Fill;

        private ToolStripMenuItem toolStripMenuItem_DataExport_Fill;

        private ToolStripMenuItem toolStripMenuItem_StyleSelf_Fill;

        private ContextMenuStrip MarketPopMenu_Fill;

        private ContextMenuStrip MarketPopMenuFilledTotal_Fill;

        public StockInfo stockInfo;

        /// <summary>
        /// Zero until initTabPage sets it, so moveButtons does nothing before the tab pages are set
        /// up.
        /// </summary>
        private int hideWidth;

        private ToolStripMenuItem toolStripMenuItem_Refresh;

        private ToolStripMenuItem toolStripMenuItem_LiquidationAll;

        private ToolStripMenuItem toolStripMenuItem_MarketClose;

        private ToolStripMenuItem toolStripMenuItem_CounterClose;

        private ToolStripMenuItem toolStripMenuItem_ConvertOpenMarket;

        private ToolStripMenuItem toolStripMenuItem_SetColumnHead_Hold;

        private ToolStripMenuItem toolStripMenuItem_SetYingSun_Hold;

        private ContextMenuStrip MarketPopMenuFutures_Hold;

        private ToolStripMenuItem toolStripMenuItem_ModifyYingSun_Hold;

        private ToolStripMenuItem toolStripMenuItem_DelYingSun_Hold;

        private ContextMenuStrip MarketPopMenuYingSunSet_Hold;

        private Dictionary<string, string> stockHoldHis;
        
        private int colorOffset = 20;

        private bool UnClick = true;

        /// <summary>
        /// The fields from here down are the designer-built controls. The grids come in GuaDan,
        /// Fill and Hold sets per market, with splitters between them that setFormColor recolours.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DoubleBufferDataGridView dataGrid_GuaDanStockCN;
        private DoubleBufferDataGridView dataGrid_GuaDanFuturesCN;
        private TabControlEx tabControl_GuaDanSearch;
        private TabPage tabPageStockCN;
        private TabPage tabPageFutures;
        private TabPage tabPageFuturesCN;
        private ZDButton button_Cancel_Selected;
        private ZDButton button_Cancel_All;
        private ZDButton button_Modify;
        private SwitchMenu switchMenu1;
        private Splitter splitter3;
        private DoubleBufferDataGridView dataGrid_FillStockCN;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private ZDButton btn_ShowRestingHold;
        private ZDButton btn_ShowRestingFill;
        private ZDButton btn_ShowRestingOrder;
        private TabControlEx tabControl_filledfutures;
        private TabPage tabPage_total;
        private DoubleBufferDataGridView dataGrid_FillFuturesTotal;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private TabPage tabPage_detail;
        private TabPage tabPage_tiaoqi;
        private DoubleBufferDataGridView dataGrid_FillFutures_TiaoQi;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private Splitter splitter5;
        private DoubleBufferDataGridView dataGrid_FillFuturesCN_Total;
        private DoubleBufferDataGridView dataGrid_HoldStockCN;
        private TabControlEx tabControl_hold;
        private TabPage tabPage_hold;
        private Panel pnl_Futures_Fill;
        private TabPage tabPage_holddetail;
        private DoubleBufferDataGridView dataGrid_HoldFuturesDetail;
        private TabPage tabPage_yingsun;
        private DoubleBufferDataGridView DataGridView_YingSunSet;
        private DoubleBufferDataGridView dataGrid_HoldFuturesCN;
        private TabPage tabPageSpotGold;
        private DoubleBufferDataGridView dataGrid_FillSpotGold;
        private Splitter splitter6;
        private DoubleBufferDataGridView dataGrid_GuaDanSpotGold;
        private DoubleBufferDataGridView dataGrid_HoldSpotGold;
        private TabPage tabPageStock;
        private TabControlEx tabControl_GuaDanStockSearch;
        private TabPage tabPageStockHK;
        private DoubleBufferDataGridView dataGrid_HoldStockHK;
        private DoubleBufferDataGridView dataGrid_FillStockHK;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private Splitter splitter1;
        private DoubleBufferDataGridView dataGrid_GuaDanStockHK;
        private TabPage tabPageStockAM;
        private DoubleBufferDataGridView dataGrid_HoldStockAM;
        private DoubleBufferDataGridView dataGrid_FillStockAM;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private Splitter splitter2;
        private DoubleBufferDataGridView dataGrid_GuaDanStockAM;
        private TabPage tabPageStockKRX;
        private DoubleBufferDataGridView dataGrid_GuaDanStockKRX;
        private DoubleBufferDataGridView dataGrid_HoldStockKRX;
        private DoubleBufferDataGridView dataGrid_FillStockKRX;
        private Splitter splitterKRX;
        private TabControlEx tabControlEx_futures;
        private TabPage tabPage_futures;
        private TabPage tabPage_INE;
        private DoubleBufferDataGridView dataGrid_FillFutures;
        private DoubleBufferDataGridView dataGrid_HoldFutures;
        private Splitter splitter4;
        private DoubleBufferDataGridView dataGrid_GuaDanFutures;
        private DoubleBufferDataGridView dataGrid_FillINE;
        private DoubleBufferDataGridView dataGrid_HoldINE;
        private Splitter splitter7;
        private DoubleBufferDataGridView dataGrid_GuaDanINE;
    }
}
