/*
 * Sets up three parts of a market form: the search panel, the quote grid for the current tab, and
 * that grid's right-click menu. InitialSearchPnl2 sizes the search rows from measured text, fills
 * the stock-code lookup and the publisher list, then resets the search conditions.
 * RstFrmByCurrentMarket reads Exchange from the current tab and redraws the main panel. For
 * non-option markets, RstDgvByExchange binds the grid using Exchange and DgvConfig and then calls
 * InitMenu. InitMenu builds a fresh menu whose items depend on MarketType and Exchange.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Menu;
using BaseLib.UITools;
using BaseLib.DraraVio;
using CommonFunction;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TelnoRio.Common;
using FenneLio.FormMarket;
using BaseLib.TelnoRio.Controls;

namespace FenneLio
{
    public partial class FormAllMarket : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// 设置搜索界面
        /// </summary>
        private void InitialSearchPnl2()
        {
            try
            {
                // Layout is suspended while many sizes change so the controls are laid out once at
                // ResumeLayout; the early return below resumes layout before leaving.
                this.SuspendLayout();
                // When the global init flag is false, nothing on the search panel is sized or
                // filled.
                if (!GlobalValues.canInitFormDataFlag)
                {
                    this.ResumeLayout();
                    return;
                }

                // Six wide characters in the main font set one width for every label so they line
                // up; the text height plus padding sets every row's height.
                var labelSize = this.CreateGraphics().MeasureString("国国国国国国", GlobalValues.MainFontYaHeiNomal);

                // The casts drop the fractional part before padding is added; a measure of 90.6 by
                // 20.4 gives labels 95 wide and rows 27 high.
                int labelWidth = (int)labelSize.Width + 5;
                int height = (int)labelSize.Height + 7;

                lbl_exchange.Width = labelWidth;
                lblSearchHint.Width = labelWidth;
                lblPublisher.Width = labelWidth;
                lblEndDate.Width = labelWidth;
                lblStrikePrice.Width = labelWidth;
                lblStrikeRate.Width = labelWidth;
                lblReceivePrice.Width = labelWidth;
                lblTotalNumber.Width = labelWidth;

                // Each condition row panel gets the same height so the rows stack evenly.
                pnlStockCode.Height = height;
                pnlType.Height = height;
                pnlPublisher.Height = height;
                pnlEndDate.Height = height;
                pnlStrikePrice.Height = height;
                pnlStrikeRate.Height = height;
                pnlReceivePrice.Height = height;
                pnlTotalNumber.Height = height;

                // The reset button is centred in pnlBtn, with search 10 px to its left; with
                // pnlBtn 300 wide and 80-wide buttons, reset sits at 110, search at 20 and close
                // at 200.
                btnResetSearch.Left = (this.pnlBtn.Width - this.btnResetSearch.Width) / 2;
                btnSearch.Left = btnResetSearch.Left - btnSearch.Width - 10;
                btnCloseSearch.Left = btnResetSearch.Left + btnSearch.Width + 10;

                // strikeCommodityDic is emptied here and nothing in this method refills it.
                strikeCommodityDic.Clear();
                // nxzD is the entry whose exchangeNo is StockHKWLNXZCode, an underscore and the
                // selected value; hkD is the entry whose exchangeNo is the selected value alone.
                var nxzD = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode + "_" + this.comboBox_exchange_WLNXZ.SelectedValue);
                var hkD = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == comboBox_exchange_WLNXZ.SelectedValue.ToString());
                // The join keeps each hkD item whose commodityNo equals some nxzD item's
                // FStrikeCommodityNo, one output per matching pair, so an hkD item matched by two
                // nxzD items appears twice.
                var joinData = from s1 in nxzD.StockDataCollection
                               join s2 in hkD.StockDataCollection on s1.FStrikeCommodityNo equals s2.commodityNo
                               select s2;
                // ToList runs the join now, so the lookup gets a list built at this moment.
                this.txtStockCode.Properties.DataSource = joinData.ToList();

                // The publisher list is rebuilt from scratch on every call.
                cmbPublisher.Properties.Items.Clear();
                // Sorting is on the raw Fpublisher value, and trimming happens afterwards. Blank
                // names are skipped and the Contains check drops repeats, so each publisher
                // appears once.
                foreach (var item in nxzD.StockDataCollection.OrderBy(x => x.Fpublisher))
                {
                    string Fpublisher = GlobalFunctions.nvl(item.Fpublisher).Trim();
                    if (!string.IsNullOrEmpty(Fpublisher) && !cmbPublisher.Properties.Items.Contains(Fpublisher))
                    {
                        cmbPublisher.Properties.Items.Add(Fpublisher);
                    }
                }
                // The "all" entry is inserted at index 0 after the loop, so it stays first
                // whatever the sort order.
                cmbPublisher.Properties.Items.Insert(0, GlobalFunctions.getTxtByKey("Common_All", null));//全部

                // The code lookup shows the "all" text whenever no stock code is chosen.
                this.txtStockCode.Properties.NullText = GlobalFunctions.getTxtByKey("Common_All");//全部

                // The conditions are reset only after the lookup source and both "all" entries
                // exist.
                ResetSearchCondition(); //调用搜索条件的初始化

                // The 2 px padding matches the button's 2 px offsets and the height reduced by
                // 2*2, so the button fits inside the padded area.
                pnlLinkHA.Padding = new Padding(2);
                btnShowCondition.Dock = DockStyle.Left;
                btnShowCondition.Left = 2;
                btnShowCondition.Top = 2;
                btnShowCondition.Height = btnShowCondition.Parent.Height - 2 * 2;
                btnShowCondition.BackColor = GlobalValues.MainMouseEnterBackColor;
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller carries on.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重新设置当前颜色
        /// </summary>
        private void RstFrmByCurrentMarket()
        {
            // The tab header is rebuilt first so the lookup of the current tab sees the current
            // tabs.
            InitTabCtrlHeader(true);//初始化tab页面
            var currentTabCtrl = GetCurTabCtrlByMarket();
            // With no tab for this market, Exchange keeps its previous value and nothing is
            // redrawn.
            if (currentTabCtrl == null) return;
            // Exchange set here is what RstDgvByExchange and InitMenu later read.
            Exchange = GetExchagneFromTAB(currentTabCtrl);
            // The selection handler is called directly with empty EventArgs so the main panel is
            // redrawn for the grid's current row without a real selection event.
            dataGrid_HangQing_SelectionChanged(GetCurDgvByMarket(), new EventArgs());//重绘mainpanel
            // Only the two futures market types rebuild the footer.
            if (MarketType == ZDEnumCls.MarketType.Futures || MarketType == ZDEnumCls.MarketType.FuturesCN)
                InitTabCtrlFooter();//主界面
        }

        /// <summary>
        /// 切换品种纸板的交易所重置列表（行情列表）
        /// </summary>
        private void RstDgvByExchange()
        {
            // Option markets use the ZDOptionInfo control and return early, so InitMenu and
            // SetBtnRegMarketVisible are not called on this path.
            if (MarketType == ZDEnumCls.MarketType.Option)
            {
                // Handlers are attached only while IsLoaded is false, which keeps them from being
                // attached again once the control reports itself loaded.
                if (!ZDOptionInfo.IsLoaded)
                {
                    ZDOptionInfo.DataGridView_SelectionChange += dataGrid_HangQing_SelectionChanged;
                    ZDOptionInfo.DataGridView_OptionSelectionChange += dataGrid_OptionHangQing_SelectionChanged;
                    ZDOptionInfo.DataGridView_OptionClick += DoOptionDgvClick;
                    ZDOptionInfo.DataGridViewCell_Click += dataGrid_CellClick;
                    ZDOptionInfo.DataGridViewCell_DblClick += dataGrid_CellDoubleClick;
                    ZDOptionInfo.InitialCtrl();
                }
                ZDOptionInfo.Visible = true;
                ZDOptionInfo.Dock = DockStyle.Fill;
                // The option grid is refreshed on every call, not only on first load.
                ZDOptionInfo.RefreshDgv();
                return;
            }
            object dataCollection = null;

            // The grid info and DgvConfig are both looked up for the current exchange and read
            // together below.
            DataGridInfo dg = GetCurrentDataGridInfo();
            DgvConfig = GetCurrentDataGridColConfigInfo();

            //自选日志和自选设置为空时,默认添加“合约名称，最新”两列
            if (winMarketType == ZDEnumCls.MarketType.MarketSelf && dg == null)
            {
                GlobalFunctions.initMarketDataDisplaySelfDefine(Exchange);
                dg = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == Exchange);
            }
            if (dg != null)
            {
                // dataCollection stays null when no grid info was found, which sends control to
                // the else branch.
                dataCollection = dg.GetDataCollection(this);
            }

            var dgv = GetCurDgvByMarket();
            // Rows are bound only when there is both data and a non-empty column config.
            if (dataCollection != null && !string.IsNullOrEmpty(DgvConfig))
            {
                // For EXCHANGE_WOLUN the grid is built with no data source, and
                // ShowDataByCondition supplies the rows from the search conditions.
                if (EXCHANGE_WOLUN == Exchange)
                {
                    this.InitDataGrid(dgv, DgvConfig, null);
                    this.ShowDataByCondition();
                }
                else
                {
                    this.InitDataGrid(dgv, DgvConfig, dataCollection);

                    // Only BrowsingHistory and HoldStock allow selecting several rows.
                    if (Exchange == "BrowsingHistory" || Exchange == "HoldStock")
                    {
                        dgv.MultiSelect = true;
                    }
                }
                // After binding, the grid gets focus, the row count display is refreshed, and the
                // grid events are attached again for this grid.
                dgv.Focus();
                RefreshMarketTabDisplayRows();
                RstDgvEvent(dgv);
            }
            else
            {
                // Columns are cleared first; if DgvConfig.IsNull() is false, columns and events
                // are rebuilt from it, but DataSource is set to null afterwards so the grid shows
                // no rows.
                dgv.Columns.Clear();

                if (!DgvConfig.IsNull())
                {
                    this.InitDataGrid(dgv, DgvConfig, dataCollection);
                    RstDgvEvent(dgv);
                }
                dgv.DataSource = null;
            }

            // The menu is rebuilt after binding so the new context menu goes on the current grid
            // and reflects the current Exchange.
            InitMenu();

            SetBtnRegMarketVisible();
        }


        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void InitMenu()
        {
            #region 初始化主界面标签右击菜单
            // Every call creates new item objects, so the Click handlers attached below belong to
            // the new items.
            toolStripMenuItem_ViewTenMarket = new ToolStripMenuItem();
            toolStripMenuItem_ViewHoldInfo = new ToolStripMenuItem();
            toolStripMenuItem_AddSelfDefine = new ToolStripMenuItem();
            toolStripMenuItem_ReLoadConfig = new ToolStripMenuItem();
            toolStripMenuItem_SelectHeYue = new ToolStripMenuItem();
            toolStripMenuItem_DeleteSelfDefine = new ToolStripMenuItem();
            toolStripMenuItem_DeleteAllSelfDefine = new ToolStripMenuItem();
            toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
            toolStripMenuItem_AutoSizeColumnsWidth = new ToolStripMenuItem();
            // The skin item is a SetSkinMenu built with InfoHandler and this form.
            toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
            toolStripMenuItem_ViewContract = new ToolStripMenuItem();
            toolStripMenuItem_PicKLine = new ToolStripMenuItem();
            toolStripMenuItem_PicTicks = new ToolStripMenuItem();
            toolStripMenuItem_PicMinute = new ToolStripMenuItem();
            toolStripMenuItem_FrushStockMarket = new ToolStripMenuItem();
            toolStripMenuItem_RelatedOptions = new ToolStripMenuItem();
            toolStripMenuItem_RelatedWlnx = new ToolStripMenuItem();

            // Each item gets a name, a 120 by 22 size, localized text looked up by key, and
            // usually a Click handler.
            toolStripMenuItem_ViewHoldInfo.Name = "toolStripMenuItem_ViewHoldInfo";
            toolStripMenuItem_ViewHoldInfo.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_ViewHoldInfo.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowHoldCtrl");
            toolStripMenuItem_ViewHoldInfo.Click += toolStripMenuItem_ShowHoldInfo_Click;
            // This item toggles its own check on click and starts from ZDHoldInfoControl.IsShow;
            // it is visible only when CanUseHoldTotal is true.
            toolStripMenuItem_ViewHoldInfo.CheckOnClick = true;
            toolStripMenuItem_ViewHoldInfo.Checked = ZDHoldInfoControl.IsShow;
            toolStripMenuItem_ViewHoldInfo.Visible = GlobalValues.CanUseHoldTotal;

            toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
            toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
            toolStripMenuItem_ViewTenMarket.Click += toolStripMenuItem_ViewTenMarket_Click;
            toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
            toolStripMenuItem_ViewTenMarket.Checked = BaseForm.handler.MultiLevelVisible;
            // The ten-level item is visible only on the default layout form and when
            // FormMarketMultiLevel.CanHide is true.
            toolStripMenuItem_ViewTenMarket.Visible = BaseForm.IsDefaultLayoutForm && FormMarketMultiLevel.CanHide;

            toolStripMenuItem_SelectHeYue.Name = "toolStripMenuItem_SelectHeYue";
            toolStripMenuItem_SelectHeYue.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_SelectHeYue.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SelectHeYue_1");
            toolStripMenuItem_SelectHeYue.Click += toolStripMenuItem_SelectHeYue_Click;

            toolStripMenuItem_DeleteSelfDefine.Name = "toolStripMenuItem_Delete";
            toolStripMenuItem_DeleteSelfDefine.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_DeleteSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Delete_1");
            toolStripMenuItem_DeleteSelfDefine.Click += toolStripMenuItem_Delete_Click;

            toolStripMenuItem_DeleteAllSelfDefine.Name = "toolStripMenuItem_DeleteAll";
            toolStripMenuItem_DeleteAllSelfDefine.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_DeleteAllSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteAll_1");
            toolStripMenuItem_DeleteAllSelfDefine.Click += toolStripMenuItem_DeleteAll_Click;

            // AddSelfDefine and SetSkin are the only items that get no Click handler in this
            // method.
            toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
            toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");

            toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
            toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
            toolStripMenuItem_SetColumnHead.Click += toolStripMenuItem_SetColumnHead_Click;

            toolStripMenuItem_ReLoadConfig.Name = "toolStripMenuItem_ReLoadConfig";
            toolStripMenuItem_ReLoadConfig.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_ReLoadConfig.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ReLoadConfig_1");
            toolStripMenuItem_ReLoadConfig.Click += toolStripMenuItem_ReLoadConfig_Click;

            #region 组织架构--契约

            toolStripMenuItem_ViewContract.Name = "toolStripMenuItem_ViewContract";
            toolStripMenuItem_ViewContract.Size = new System.Drawing.Size(120, 22);
            // The contract item is hidden when the language is Japanese.
            toolStripMenuItem_ViewContract.Visible = GlobalValues.Language != CultureLanguage.Japanese;
            toolStripMenuItem_ViewContract.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewContract_1");
            toolStripMenuItem_ViewContract.Click += toolStripMenuItem_ViewContract_Click;

            #endregion

            toolStripMenuItem_RelatedOptions.Name = "toolStripMenuItem_RelatedOptions";
            toolStripMenuItem_RelatedOptions.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_RelatedOptions.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_RelatedOptions_1");
            toolStripMenuItem_RelatedOptions.Click += toolStripMenuItem_RelatedOptions_Click;

            toolStripMenuItem_RelatedWlnx.Name = "toolStripMenuItem_RelatedWlnx";
            toolStripMenuItem_RelatedWlnx.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_RelatedWlnx.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_RelatedWlnx_1");
            toolStripMenuItem_RelatedWlnx.Click += toolStripMenuItem_RelatedWlnx_Click;    

            toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
            toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");//皮肤

            toolStripMenuItem_PicKLine.Name = "toolStripMenuItem_PicKLine";
            toolStripMenuItem_PicKLine.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_PicKLine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicKLine_1");
            toolStripMenuItem_PicKLine.Click += toolStripMenuItem_PicKLine_Click;

            toolStripMenuItem_PicTicks.Name = "toolStripMenuItem_PicTicks";
            toolStripMenuItem_PicTicks.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_PicTicks.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1");
            toolStripMenuItem_PicTicks.Click += toolStripMenuItem_PicTicks_Click;

            toolStripMenuItem_PicMinute.Name = "toolStripMenuItem_PicMinute";
            toolStripMenuItem_PicMinute.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_PicMinute.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicMinute_1");
            toolStripMenuItem_PicMinute.Click += toolStripMenuItem_PicMinute_Click;

            toolStripMenuItem_FrushStockMarket.Name = "toolStripMenuItem_FrushStockMarket";
            toolStripMenuItem_FrushStockMarket.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_FrushStockMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_FrushStockMarket_1");
            toolStripMenuItem_FrushStockMarket.Click += toolStripMenuItem_FrushStockMarket_Click;

            toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            toolStripMenuItem_AutoSizeColumnsWidth.Click += toolStripMenuItem_AutoSizeColumnsWidth_Click;

            // A new menu is assigned to the current grid on each call, replacing the grid's
            // previous context menu.
            MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
            GetCurDgvByMarket().ContextMenuStrip = MarketPopMenu;

            // The renderer comes from the system colour config, so the menu follows the current
            // colours.
            MarketPopMenu.Renderer = (ToolStripRenderer)GlobalValues.SystemColorConfig.DefaultMenuRender;

            MarketPopMenu.Items.Add(toolStripMenuItem_PicKLine);
            MarketPopMenu.Items.Add(toolStripMenuItem_PicTicks);
            MarketPopMenu.Items.Add(toolStripMenuItem_PicMinute);
            // The alarm item is one shared instance from GlobalValues, unlike the items created
            // above.
            MarketPopMenu.Items.Add(GlobalValues.ToolStripMenuItem_SetAlarm);

            // The related item is added only for option markets.
            if (MarketType == ZDEnumCls.MarketType.Option)
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_RelatedWlnx);
            }
            MarketPopMenu.Items.Add(new ToolStripSeparator());

            // Inside self-select, BrowsingHistory and HoldStock get only the add item; other
            // self-select lists get selection, delete, delete-all, contract and reload items.
            if (MarketType == ZDEnumCls.MarketType.MarketSelf)
            {
                if (Exchange == "BrowsingHistory" || Exchange == "HoldStock")
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_AddSelfDefine);
                }
                else
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_SelectHeYue);
                    MarketPopMenu.Items.Add(toolStripMenuItem_DeleteSelfDefine);
                    MarketPopMenu.Items.Add(toolStripMenuItem_DeleteAllSelfDefine);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ViewContract);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ReLoadConfig);
                }
            }
            else if (MarketType == ZDEnumCls.MarketType.Futures)
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_AddSelfDefine);
                MarketPopMenu.Items.Add(toolStripMenuItem_ViewContract);
                MarketPopMenu.Items.Add(toolStripMenuItem_RelatedOptions);
            }
            else
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_AddSelfDefine);
            }

            // Separators split the menu into chart, list, column and display groups.
            MarketPopMenu.Items.Add(new ToolStripSeparator());

            MarketPopMenu.Items.Add(toolStripMenuItem_SetColumnHead);
            MarketPopMenu.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
            MarketPopMenu.Items.Add(new ToolStripSeparator());
            MarketPopMenu.Items.Add(toolStripMenuItem_ViewTenMarket);
            MarketPopMenu.Items.Add(toolStripMenuItem_FrushStockMarket);

            // The Opening handler is attached to the new menu, and the self-define submenu is
            // generated last, after all items are in place.
            MarketPopMenu.Opening += MarketPopMenu_Opening;
            GenerateSelfDefineSubMenu();
            #endregion
        }
    }
}
