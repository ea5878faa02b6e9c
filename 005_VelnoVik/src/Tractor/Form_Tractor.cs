/*
 * Hosts the group-trading screen: a left tab pair for leader-account orders and group-strategy
 * orders, and a right side for exception orders, member data and log access. Event subscriptions,
 * initial titles and the start or stop state are all set up in initData, which runs on Load. Trade
 * start and stop events from the shared controller switch every block between ToStart (load data)
 * and ToStop (clear data). Selection events are routed between blocks: group lists drive their
 * summaries and trade blocks, and member selections drive block_Trade3 and block_Data2. Stock and
 * market messages come in through SendInfoToFrom and reach all three trade blocks, while stock
 * picks in the data grids go out through InfoHandler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using BaseLib;

namespace VelnoVik.Tractor
{
    public partial class Form_Tractor : DummyDoc, FormInterface
    {


        /// <summary>
        /// Returned by GetFromKey as the fixed key of this form type.
        /// </summary>
        public const int FORM_KEY = 1056;

        /// <summary>
        /// Holds the value passed to setAddKey; it stays -1 until that is called.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// The last futures-out stock accepted by SendInfoToFrom; every later market update is sent
        /// with it, so updates before the first accepted stock carry null.
        /// </summary>
        public StockInfo stockInfo;

        #region .gifnoc
        /// <summary>
        /// Settings are written to XmlPath + leader ID + Suffix, giving one file per leader
        /// account.
        /// </summary>
        const string Suffix = ".gifnoc";
        static readonly string XmlPath = GlobalValues.SelfConfigPath;
        #endregion

        /// <summary>
        /// Only UI construction happens here; all wiring and data loading wait for the Load event.
        /// </summary>
        public Form_Tractor()
        {
            InitializeComponent();
            winlanguage = GlobalValues.currentLanguage;//初使化当前的语言
            this.Load += this.Form_Tractor_Load;
        }

        /// <summary>
        /// Subscribes to the form, tab, global and controller events, then brings the blocks into
        /// line with the current stock, trade state, titles and group selections; any exception is
        /// logged and the remaining steps are skipped.
        /// </summary>
        public void initData()
        {
            try
            {
                this.Activated += this.Form_Tractor_Activated;

                tabControlEx1.SelectedIndexChanged += this.tabControlEx1_SelectedIndexChanged;
                GlobalValues.FuturesLoginOut += this.GlobalValues_FuturesLoginOut;
                GroupTradeLib.UIController.TradeUIController.OnTradeStarted += this.TradeUIController_OnTradeStarted;
                GroupTradeLib.UIController.TradeUIController.OnTradeStopped += this.TradeUIController_OnTradeStopped;
                GroupTradeLib.UIController.GroupUIController.OnSettingsUpdated += this.GroupUIController_OnSettingsUpdated;

                block_Groups1.OnComponentCouldEditChanged += this.block_Groups1_OnComponentCouldEditChanged;
                block_Groups2.OnComponentCouldEditChanged += this.block_Groups2_OnComponentCouldEditChanged;

                block_Groups1.OnSelectedGroupChanged += this.block_Groups1_OnSelectedGroupChanged;
                block_Groups2.OnSelectedGroupChanged += this.block_Groups2_OnSelectedGroupChanged;

                block_ExceptionMembers1.OnSelectedChanged += this.block_ExceptionMembers1_OnSelectedChanged;

                block_CurrentUser1.OnSelectedMemberChanged += this.block_CurrentUser1_OnSelectedMemberChanged;
                block_Data1.OnSelectStockChanged += this.block_Data1_OnSelectStockChanged;
                block_Data2.OnSelectStockChanged += this.block_Data2_OnSelectStockChanged;

                // Tag "1" is the state in which block_Trade3 trading is on; btnToTrade_Click flips
                // between "1" and "0".
                btnToTrade.Image = BaseLib.Properties.GlobalResources.tractor_closeTrade;
                btnToTrade.Tag = "1";
                btnToTrade.Text = GlobalFunctions.getTxtByKey("panel_tractor_log_close", null);
                // Uses the same futures-out filter as SendInfoToFrom, so the trade blocks only
                // ever receive that market type.
                var curStock = GlobalValues.currSelectedStockInfo;
                if (curStock != null && curStock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    this.SetTradeStock(curStock);
                }
                // OnTradeStarted and OnTradeStopped only report later changes, so the state at
                // load time is applied here directly.
                if (GroupTradeLib.UIController.TradeUIController.IsTradeRunning)
                {
                    this.ToStart();
                }
                else
                {
                    this.ToStop();
                }

                block_Data1.Title = GlobalFunctions.getTxtByKey("panel_tractor_blockData_labTitle_main", null);
                block_Data2.Title = GlobalFunctions.getTxtByKey("panel_tractor_blockData_labTitle_relation", null);

                block_Groups1.Title = GlobalFunctions.getTxtByKey("Block_Groups_labTitle1", null);
                block_Groups2.Title = GlobalFunctions.getTxtByKey("Block_Groups_labTitle2", null);

                // Group list 1 drives its summary; group list 2 drives both its summary and
                // block_Trade2 in style 2.
                if (block_Groups1.SelectedGroupID != null) block_GroupSummary1.SetGroupID(block_Groups1.SelectedGroupID);

                if (block_Groups2.SelectedGroupID != null)
                {
                    block_GroupSummary2.SetGroupID(block_Groups2.SelectedGroupID);
                    block_Trade2.SetStyle(2, new string[] { this.block_Groups2.SelectedGroupID });
                }

                FitStyle();

                // Form_AllMembers is a single shared instance, added to the host form only when
                // the host has been set before Load.
                if (this.Container != null)
                {
                    this.Container.Controls.Add(Form_AllMembers.Instance);
                }

                // Widens the label by 15 and moves it left by 15, so its right edge stays in place
                // for the longer English text.
                if (GlobalValues.currentLanguage == "en-US")
                {
                    btnToTrade.Width += 15;
                    btnToTrade.Location = new Point(btnToTrade.Location.X - 15, btnToTrade.Location.Y);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Keeps the floating log window above this form whenever it is shown.
        /// </summary>
        void Form_Tractor_Activated(object sender, EventArgs e)
        {
            if (Form_Logs.Instance.Visible)
            {
                Form_Logs.Instance.BringToFront();
            }
        }

        /// <summary>
        /// The style strings match the strategy pairs the designer gives the group blocks: tab 1
        /// uses "1,4", tab 2 uses "2,3".
        /// </summary>
        void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlEx1.SelectedTab == tabPage1)
            {
                block_CurrentUser1.SetStyle("1,4");
            }
            else if (tabControlEx1.SelectedTab == tabPage2)
            {
                block_CurrentUser1.SetStyle("2,3");
            }
        }

        /// <summary>
        /// Only a futures logout matters here; the check and the stop run on the UI thread through
        /// Invoke.
        /// </summary>
        void GlobalValues_FuturesLoginOut(BaseLib.TradeType type, string leaderUser)
        {
            if (type == TradeType.Futures)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (GroupTradeLib.UIController.TradeUIController.IsTradeRunning)
                    {
                        CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Form_Tractor FuturesLoginOut. leader:{0}", leaderUser);
                        GroupTradeLib.UIController.RunningManagement.Stop();
                    }
                }));
            }
        }

        /// <summary>
        /// Controller events can arrive off the UI thread; Invoke needs a window handle, so events
        /// before the handle exists are dropped.
        /// </summary>
        void TradeUIController_OnTradeStopped()
        {
            if (!this.IsHandleCreated) return;
            this.Invoke(new MethodInvoker(() =>
            {
                this.ToStop();
            }));
        }

        void TradeUIController_OnTradeStarted()
        {
            if (!this.IsHandleCreated) return;
            this.Invoke(new MethodInvoker(() =>
            {
                this.ToStart();
            }));
        }

        /// <summary>
        /// Clears every block and both shared forms, and disables the trade toggle; the toggle's
        /// Tag and text keep their last state.
        /// </summary>
        void ToStop()
        {
            block_Data1.ClearData();
            block_Data2.ClearData();
            block_Trade1.ClearData();
            block_Trade2.ClearData();
            block_Trade3.ClearData();
            block_CurrentUser1.ClearData();
            block_ExceptionMembers1.ClearData();
            block_Groups1.ClearData();
            block_Groups2.ClearData();
            block_GroupSummary1.ClearData();
            block_GroupSummary2.ClearData();
            Form_AllMembers.Instance.ClearData();
            Form_Logs.Instance.ClearData();

            btnToTrade.Enabled = false;
        }

        /// <summary>
        /// Group selections are reapplied after InitData so the summaries and block_Trade2 pick up
        /// whatever selection was just loaded.
        /// </summary>
        void ToStart()
        {
            block_Trade1.SetStyle(4, new string[] { GroupTradeLib.UIController.GroupUIController.GetLeaderID() });
            block_Data1.SetUser(GroupTradeLib.UIController.GroupUIController.GetLeaderID());
            block_Groups1.InitData();
            block_Groups2.InitData();
            block_GroupSummary1.SetCouldEdit(true);
            block_GroupSummary2.SetCouldEdit(true);
            block_CurrentUser1.InitData();
            if (block_Groups1.SelectedGroupID != null) block_GroupSummary1.SetGroupID(block_Groups1.SelectedGroupID);

            if (block_Groups2.SelectedGroupID != null)
            {
                block_GroupSummary2.SetGroupID(block_Groups2.SelectedGroupID);
                block_Trade2.SetStyle(2, new string[] { this.block_Groups2.SelectedGroupID });
            }
            Form_AllMembers.Instance.InitData();

            btnToTrade.Enabled = true;
        }

        private void Form_Tractor_Load(object sender, System.EventArgs e)
        {
            initData();
        }

        /// <summary>
        /// Group list 2 has no edit-dependent behaviour, so this handler does nothing.
        /// </summary>
        void block_Groups2_OnComponentCouldEditChanged()
        {
        }

        /// <summary>
        /// In edit mode block_Trade1 gets style 4 with no IDs; otherwise it gets style 1 with the
        /// multi-selection string as its only element, and summary 1 follows the same edit flag.
        /// </summary>
        void block_Groups1_OnComponentCouldEditChanged()
        {
            if (block_Groups1.IsCouldEdit)
            {
                block_Trade1.SetStyle(4, new string[] { });
            }
            else
            {
                block_Trade1.SetStyle(1, new string[] { block_Groups1.MutilSelectedGroupIDs });
            }
            block_GroupSummary1.SetCouldEdit(block_Groups1.IsCouldEdit);
            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Form_Tractor block_Groups1_OnComponentCouldEditChanged.");
        }

        /// <summary>
        /// Overwrites the leader's settings file with the UTF-8 bytes of the string; no exception
        /// is caught here, so I/O errors go back to the event raiser.
        /// </summary>
        void GroupUIController_OnSettingsUpdated(string settingStr)
        {
            System.IO.File.WriteAllBytes(XmlPath + GroupTradeLib.UIController.GroupUIController.GetLeaderID() + Suffix, System.Text.Encoding.UTF8.GetBytes(settingStr));
        }

        /// <summary>
        /// Strategy "1" or "4" selects tab 1 and "2" or "3" selects tab 2; any other value leaves
        /// the tab unchanged.
        /// </summary>
        void block_ExceptionMembers1_OnSelectedChanged(string memberID, string groupID)
        {
            var sStragegy = GroupTradeLib.UIController.GroupUIController.GetGroupStrategy(groupID).ToString();
            if (sStragegy == "1" || sStragegy == "4")
            {
                // A tab change raises SelectedIndexChanged, which sets block_CurrentUser1's style
                // before SetUser runs below.
                this.tabControlEx1.SelectTab(tabPage1);
            }
            else if (sStragegy == "2" || sStragegy == "3")
            {
                this.tabControlEx1.SelectTab(tabPage2);
            }
            block_CurrentUser1.SetUser(memberID, groupID);
            // Leader members are not loaded into the right-hand trade and data blocks.
            if (!GroupTradeLib.UIController.GroupUIController.IsLeader(memberID))
            {
                block_Trade3.SetStyle(3, new string[] { memberID, groupID });
                block_Data2.SetUser(memberID);
            }
            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Form_Tractor block_ExceptionMembers1_OnSelectedChanged. memberID:{0} groupID:{1}", memberID, groupID);
        }

        /// <summary>
        /// An empty MemberID clears block_Trade3 and block_Data2 instead of loading them.
        /// </summary>
        void block_CurrentUser1_OnSelectedMemberChanged()
        {
            if (!string.IsNullOrEmpty(block_CurrentUser1.MemberID))
            {
                block_Trade3.SetStyle(3, new string[] { block_CurrentUser1.MemberID, block_CurrentUser1.GroupID });
                block_Data2.SetUser(block_CurrentUser1.MemberID);
            }
            else
            {
                block_Trade3.ClearData();
                block_Data2.ClearData();
            }
            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Form_Tractor block_CurrentUser1_OnSelectedMemberChanged. memberID:{0}", block_CurrentUser1.MemberID);
        }

        /// <summary>
        /// Same edit-mode split as the edit-change handler, except non-edit mode passes
        /// SelectedGroupID instead of the multi-selection string.
        /// </summary>
        void block_Groups1_OnSelectedGroupChanged(string groupID)
        {
            if (block_Groups1.IsCouldEdit)
            {
                block_Trade1.SetStyle(4, new string[] { });
            }
            else
            {
                block_Trade1.SetStyle(1, new string[] { block_Groups1.SelectedGroupID });
            }
            block_GroupSummary1.SetGroupID(groupID);

            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Form_Tractor block_Groups1_OnSelectedGroupChanged. groupID:{0}", groupID);
        }

        /// <summary>
        /// Tab 2 always uses style 2 for the selected group, whatever the edit state.
        /// </summary>
        void block_Groups2_OnSelectedGroupChanged(string groupID)
        {
            block_Trade2.SetStyle(2, new string[] { block_Groups2.SelectedGroupID });
            block_GroupSummary2.SetGroupID(groupID);

            CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "Form_Tractor block_Groups2_OnSelectedGroupChanged. groupID:{0}", groupID);
        }

        /// <summary>
        /// Tag "0" turns block_Trade3 trading on and sets Tag to "1"; Tag "1" turns it off and sets
        /// "0"; any other Tag does nothing.
        /// </summary>
        private void btnToTrade_Click(object sender, EventArgs e)
        {
            if (btnToTrade.Tag.ToString() == "0")
            {
                btnToTrade.Image = BaseLib.Properties.GlobalResources.tractor_closeTrade;
                btnToTrade.Tag = "1";
                btnToTrade.Text = GlobalFunctions.getTxtByKey("panel_tractor_log_close", null);
                block_Trade3.SetEnableTrade(true);
            }
            else if (btnToTrade.Tag.ToString() == "1")
            {
                btnToTrade.Image = BaseLib.Properties.GlobalResources.tractor_openTrade;
                btnToTrade.Tag = "0";
                btnToTrade.Text = GlobalFunctions.getTxtByKey("panel_tractor_log_open", null);
                block_Trade3.SetEnableTrade(false);
            }
        }

        /// <summary>
        /// 设置行情
        /// </summary>
        private void SetTradeMarket(CommonClassLib.MarketInfo market, StockInfo stock)
        {
            // All three trade blocks get the same market and stock.
            block_Trade1.SetMarket(market, stock);
            block_Trade2.SetMarket(market, stock);
            block_Trade3.SetMarket(market, stock);
        }

        /// <summary>
        /// 设置合约
        /// </summary>
        private void SetTradeStock(StockInfo stock)
        {
            block_Trade1.SetStock(stock);
            block_Trade2.SetStock(stock);
            block_Trade3.SetStock(stock);
        }

        /// <summary>
        /// Both data grids forward stock picks through the same path.
        /// </summary>
        void block_Data2_OnSelectStockChanged(string stock)
        {
            this.SynchroStockInfo(stock);
        }

        void block_Data1_OnSelectStockChanged(string stock)
        {
            this.SynchroStockInfo(stock);
        }

        /// <summary>
        /// Floats the shared log form at its current size over the main panel with docking
        /// disabled.
        /// </summary>
        private void btnShowLog_Click(object sender, EventArgs e)
        {
            GlobalValues.MainPanel.DefaultFloatWindowSize = new Size(Form_Logs.Instance.Width, Form_Logs.Instance.Height);
            Form_Logs.Instance.AllowEndUserDocking = false;
            Form_Logs.Instance.Show(GlobalValues.MainPanel, WeifenLuo.WinFormsUI.Docking.DockState.Float);
            Form_Logs.Instance.BringToFront();
        }

        #region FormInterface 成员

        /// <summary>
        /// Set by the host; initData adds Form_AllMembers to it.
        /// </summary>
        public Form Container { get; set; }

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// The message types are checked in three separate ifs; the early returns in the first two
        /// leave the whole method.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == InfoType.MarketList_Send_StockInfo)//合约变化
            {
                var curStock = obj.Info as StockInfo;
                if (curStock == null) return;
                if (curStock.MarketType != GlobalConstants.MarketType_FuturesOut) return;
                this.stockInfo = curStock;
                this.SetTradeStock(curStock);
            }
            if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)//行情
            {
                var market = obj.Info as CommonClassLib.MarketInfo;
                if (market == null) return;
                CommonClassLib.Log.LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.DEBUG, "market received. buyPrice:{0} salePrice:{1}", market.buyPrice, market.salePrice);
                // Uses the stored stockInfo, which is null until a futures-out stock has arrived.
                this.SetTradeMarket(market, this.stockInfo);
            }
            // For type -899 the layout is docked to None and then Fill again on the UI thread,
            // which forces it to recompute its layout.
            if (obj.InfoType == -899)
            {
                ThreadPool.QueueUserWorkItem((o) =>
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.layout_main.Dock = DockStyle.None;
                        this.layout_main.Dock = DockStyle.Fill;
                    }));

                });
            }
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        public int GetFromKey()
        {
            return Form_Tractor.FORM_KEY;
        }
        #endregion

        /// <summary>
        /// After a skin change the base colours are applied first, then every block is restyled.
        /// </summary>
        public override void changeFormSkinNo()
        {
            base.changeFormSkinNo();
            this.FitStyle();
        }

        /// <summary>
        /// Converts a stock code to futures stock info, stores it globally and raises InfoHandler;
        /// it does nothing when linkage is off.
        /// </summary>
        public void SynchroStockInfo(string stockCode)
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                    return;
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // needSynMarketInfo is false while the event is raised, so a synchronisation
                    // that loops back here is ignored instead of re-raising.
                    GlobalValues.needSynMarketInfo = false;
                    GlobalValues.currSelectedStockInfo = GlobalFunctions.getStockInfoFutures(stockCode);
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            finally
            {
                // Reset even after an exception, so a failed synchronisation cannot block every
                // later one.
                GlobalValues.needSynMarketInfo = true;//不管怎们都得设成TRUE，以免其它变不了
            }
        }
        /// <summary>
        /// Pushes the current skin to the shared GoldenLabel colour, every block, both shared forms
        /// and the log button, then repaints.
        /// </summary>
        private void FitStyle()
        {
            GoldenLabel.SetColor(GlobalValues.TitlebarColor);
            block_Trade1.SetDisplayStyle();
            block_Trade2.SetDisplayStyle();
            block_Trade3.SetDisplayStyle();
            block_Data1.SetDisplayStyle();
            block_Data2.SetDisplayStyle();
            block_CurrentUser1.SetDisplayStyle();
            block_Groups1.SetDisplayStyle();
            block_Groups2.SetDisplayStyle();
            block_GroupSummary1.SetDisplayStyle();
            block_GroupSummary2.SetDisplayStyle();
            block_ExceptionMembers1.SetDisplayStyle();
            Form_AllMembers.Instance.SetDisplayStyle();
            Form_Logs.Instance.SetDisplayStyle();
            btnShowLog.RefreshColor();
            this.Refresh();
        }

        #region Paint Event
        /// <summary>
        /// DrawBorder takes left, top, right and bottom in that order, so only a bottom line is
        /// drawn; row 2, the group area, gets none.
        /// </summary>
        private void layout_left_tab1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2)
                return;

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Draws only a right edge on column 0, separating the group list from its summary.
        /// </summary>
        private void layout_left_tab1_bottom_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Column == 1)
                return;

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.Solid,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None);
        }

        /// <summary>
        /// Only the trade row gets a bottom line; row 1 is the group area.
        /// </summary>
        private void layout_left_tab2_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 1)
                return;

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.Solid);
        }

        private void layout_left_page2_bottom_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Column == 1)
                return;

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.Solid,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None);
        }

        /// <summary>
        /// Every right-side cell gets a bottom line.
        /// </summary>
        private void layout_right_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Only the title row gets a bottom line.
        /// </summary>
        private void layout_right_top_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 1)
                return;

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.None,
                                      GlobalValues.DataGridGridColor, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// The bottom-right cells get no border.
        /// </summary>
        private void layout_right_bottom_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
        }

        /// <summary>
        /// With font scaling, the fixed-height rows are switched to AutoSize so they can grow with
        /// the font, and the two buttons are placed again.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (this.AutoScaleMode == AutoScaleMode.Font)
            {
                this.layout_left_tab1.RowStyles[0].SizeType = SizeType.AutoSize;
                this.layout_left_tab2.RowStyles[0].SizeType = SizeType.AutoSize;

                this.layout_right_top.RowStyles[1].SizeType = SizeType.AutoSize;
                // RowStyle.Height keeps its stored value after the switch to AutoSize, so with the
                // designer values this gives 22 + 120 = 142.
                this.layout_right.RowStyles[0].Height = this.layout_right_top.RowStyles[0].Height + this.layout_right_top.RowStyles[1].Height;
                float width = this.btnToTrade.CreateGraphics().MeasureString(btnToTrade.Text, this.btnToTrade.Font).Width;
                if (btnToTrade.Image != null)
                {
                    // The width is image width + 1 + measured text width, so the right-aligned
                    // text sits beside the image.
                    btnToTrade.Width = btnToTrade.Image.Width + 1 + (int)width;
                }
                this.btnToTrade.TextAlign = ContentAlignment.MiddleRight;
                // Right-aligns with a 1-pixel margin; for example, a parent 130 wide and a button
                // 75 wide give Left 54.
                this.btnToTrade.Left = this.btnToTrade.Parent.Width - btnToTrade.Width - 1;

                this.btnShowLog.Left = this.btnShowLog.Parent.Width - btnShowLog.Width - 1;
                // Puts the log button 1 pixel below the trade toggle.
                this.btnShowLog.Top = this.btnToTrade.Top + this.btnToTrade.Height + 1;
            }
        }
        #endregion
    }
}
