/*
 * Shows an option chain as a T-shaped quote grid. Three cascading pickers (exchange, product,
 * contract) narrow the global futures contract list, an option-type combo (week or month) and a
 * month combo then choose the options, and the chosen month's options are paired by strike into
 * StockOptionInfo rows bound to dgvOption. InitialCtrl must run before any of this: it fills the
 * product and exchange lists and sets up both grids, the menu and the pickers. isBusy and code1
 * carry state between Futures, the option-type handler and the month handler while the month combo
 * is refilled. Scrolling only raises needRequestMarket; AskMarketInfo later works out the visible
 * rows, switches their refresh flags and sends a market request through InfoHandler.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.Menu;
using BaseLib.ZDMenuTrip;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using BaseLib.Bean;

namespace FenneLio
{
    public partial class ZDOptionCtrl : UserControl
    {
        /// <summary>
		/// 报价列表是否加载完毕
		/// </summary>
		public bool IsLoaded = false;
        /// <summary>
        /// Carries outgoing messages: AskMarketInfo sends market requests through it and
        /// ShowOrHideFiveMarket sends the ten-level toggle, each passing the hosting form as
        /// sender; InitMenu also hands it to the skin menu item.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Raised by Dgv_CellDoubleClick on the underlying grid;
        /// dataGridView_MarketList_SelectionChanged also does nothing unless something subscribes
        /// to this event.
        /// </summary>
        public event EventHandler DataGridView_SelectionChange;
        public event DataGridViewCellEventHandler DataGridViewCell_Click;
        /// <summary>
        /// Raised right after DataGridView_SelectionChange when a data row of dgvDetail is
        /// double-clicked, with dgvDetail as sender.
        /// </summary>
        public event DataGridViewCellEventHandler DataGridViewCell_DblClick;
        /// <summary>
        /// Carries the StockInfo for the side of the chain row now chosen, or null when no row is
        /// selected; raised from clicks, mouse-down, selection changes, option-type changes and
        /// ReSelDgvSelection.
        /// </summary>
        public event Action<StockInfo> DataGridView_OptionSelectionChange;
        /// <summary>
        /// Raised by a single click (last argument false) and a double click (true) with the chosen
        /// side's StockInfo, the grid and the clicked column index; on a single click with no
        /// selected row the StockInfo is null.
        /// </summary>
        public event Action<StockInfo, DataGridView, int, bool> DataGridView_OptionClick;
        /// <summary>
        /// Column layout rows loaded in InitialCtrl from the futures quote column file and cut down
        /// there to the name, price, change and change-percent fields with measured widths.
        /// </summary>
        private List<ColumnDisplayInfo> itemLst = new List<ColumnDisplayInfo>();
        /// <summary>
        /// Option products, one per distinct FOptionCommodityNo among option contracts, filled once
        /// by LoadContractData; the product picker binds to the subset whose exchangeCode matches
        /// the chosen exchange.
        /// </summary>
        private List<Products> productLst = new List<Products>();
        /// <summary>
        /// Exchanges that own at least one product in productLst, each listed once; bound to the
        /// exchange picker, so a list index here is also a picker index, which Futures relies on.
        /// </summary>
        private List<JiaoYiSuoInfo> exchangeLst = new List<JiaoYiSuoInfo>();
        /// <summary>
        /// Every contract of type "O" with an option commodity number that LoadContractData walks
        /// past, in the order of GlobalValues.ContractListFutures.
        /// </summary>
        private List<UseContract> contractInExchangeLst = new List<UseContract>();
        /// <summary>
        /// Sorted distinct FOptionMonth strings for the current contract, rebuilt by Futures and by
        /// the option-type handler and copied into comboBox_YearMonth as its items.
        /// </summary>
        private List<string> yearMonthList = new List<string>();
        /// <summary>
        /// 同一标的下的所有证券列表
        /// </summary>
        private List<StockInfo> optionLst = new List<StockInfo>();
        /// <summary>
        /// T型报价查询列表
        /// </summary>
        private List<StockOptionInfo> optionTLst = new List<StockOptionInfo>();
        /// <summary>
        /// Checkable item whose Checked state mirrors GlobalValues.showTenMarket; InitMenu creates
        /// a new one on each call and RstMenuStatus resyncs it.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        /// <summary>
        /// 右键菜单：加入自选
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;
        /// <summary>
        /// 右键菜单：自动调整列宽
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        /// <summary>
        /// 右键菜单：设置列头
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        /// <summary>
        /// 右键菜单：设置皮肤
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetSkin;
        /// <summary>
        /// Code of the chain now shown; Futures and zdCMBContrat_EditValueChanged return early when
        /// asked for the same code. Futures stores the commodity number here, while the option-type
        /// handler stores the contract number.
        /// </summary>
        public string CurOptionCode = "";
        /// <summary>
        /// Exchange of the shown chain; AskMarketInfo uses it to pick the matching
        /// GlobalValues.hangqingInfoList entry when it builds the request string.
        /// </summary>
        public string CurOptionExchange = "";
        /// <summary>
        /// "1" when the left side of a row (its code) was last chosen, "2" for the right side
        /// (codeF). Set by clicks, mouse-down and SelCodeInDgv; read by the cell formatter for
        /// selection colours and wherever the selected row is resolved to a StockInfo.
        /// </summary>
        private string selOp = "1";
        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenuStrip MarketPopMenu;
        /// <summary>
        /// Start of the row window used by the last AskMarketInfo call; -1 means none yet, and
        /// SetDgvByYM resets it to -1 whenever a month is bound so every row counts as new.
        /// </summary>
        private int oldBeginRow = -1;
        /// <summary>
        /// End of that window, widened and clamped the same way; reset to -1 together with
        /// oldBeginRow.
        /// </summary>
        private int oldEndRow = -1;
        /// <summary>
        /// True while Futures or the option-type handler refills comboBox_YearMonth, so the
        /// intermediate index changes do not rebind the chain; both callers invoke the month
        /// handler themselves once the flag is cleared. Only the month handler's index -1 branch
        /// still runs while it is set.
        /// </summary>
        private bool isBusy = false;
        /// <summary>
        /// Two localised entries, week then month, added by InitCmb; throughout the class combo
        /// index 0 means the week series (commodity numbers ending in "_W") and index 1 the rest.
        /// </summary>
        private List<string> optionTypeList = new List<string>();
        /// <summary>
        /// Set when a data cell of dgvDetail is clicked and cleared when that grid loses focus;
        /// Dgv_RowPostPaint draws its frame in the selection colour only while it is true.
        /// </summary>
        private bool IsSelDgvDatailFlag = false;
        /// <summary>
        /// Raised by AskMarketInfoPre after a vertical scroll or a new month binding to mark that a
        /// market request is wanted.
        /// </summary>
        public bool needRequestMarket;
        /// <summary>
        /// Only builds the designer controls; InitialCtrl has to be called before the pickers, menu
        /// and grids are usable.
        /// </summary>
        public ZDOptionCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds nothing to the base behaviour; re-centring on resize happens in
        /// zdMarketGridViewContainer1_SizeChanged and Dgv_SizeChanged.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

        }
        /// <summary>
        /// Code last passed to Futures. When no month is available the month handler resolves this
        /// code, or the contract picker's text when it is empty, and the handler clears it on its
        /// first run outside a busy refill.
        /// </summary>
        private string code1 = "";
        /// <summary>
        /// Rebinds the chain for the chosen month. A real selection outside a busy refill goes to
        /// SetDgvByYM; an index of -1, even during a refill, empties the grid and the end-date
        /// label. The isBusy test stops the intermediate index changes of a refill from binding the
        /// grid more than once.
        /// </summary>
        private void comboBox_YearMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_YearMonth.SelectedIndex != -1 && !this.isBusy)
            {
                // An index with no item is treated like -1: the underlying is looked up and the
                // grid and end date are cleared.
                if (comboBox_YearMonth.SelectedItem == null)
                {
                    if (code1 == "")
                    {
                        // The StockInfo returned here is not kept; only the lookup call is made.
                        GlobalFunctions.getStockInfoFutures(zdCMBContrat.Text);
                    }
                    else
                    {
                        GlobalFunctions.getStockInfoFutures(code1);
                    }
                    lblEndDateVal.Text = "";
                    this.dgvOption.DataSource = null;
                }
                else
                {
                    // The item is one of the FOptionMonth strings copied from yearMonthList, so it
                    // filters optionLst directly.
                    string currYearMonth = comboBox_YearMonth.SelectedItem.ToString();
                    SetDgvByYM(currYearMonth);
                }
            }
            else if (comboBox_YearMonth.SelectedIndex == -1)
            {
                // Same clearing as above, taken even while isBusy is set, so a refill that starts
                // by setting index -1 always empties the grid first.
                if (string.IsNullOrEmpty(code1))
                {
                    GlobalFunctions.getStockInfoFutures(zdCMBContrat.Text);
                    lblEndDateVal.Text = "";
                    this.dgvOption.DataSource = null;
                }
                else
                {
                    GlobalFunctions.getStockInfoFutures(code1);
                    lblEndDateVal.Text = "";
                    this.dgvOption.DataSource = null;
                }

            }
            // code1 survives busy runs, so the -1 branch inside Futures' refill still sees it; it
            // is cleared by the explicit call Futures makes after the refill.
            if (!this.isBusy)
            {
                this.code1 = "";
            }

        }


        /// <summary>
        /// 合约切换时，重新加载候选证券列表
        /// </summary>
        /// <param name="code"></param>
        public void Futures(string code)
        {
            try
            {

                // Stored before the early return, so the month handler can still resolve this code
                // even when the chain is not rebuilt.
                this.code1 = code;
                // Skips the rebuild when the code equals CurOptionCode, which holds the commodity
                // number after a Futures call and the contract number after an option-type change.
                if (CurOptionCode != "" && CurOptionCode == code)
                {
                    return;
                }
                // Resolves the code to its StockInfo, whose exchange, commodity number and code
                // drive the three picker selections below.
                StockInfo futuresInfo = GlobalFunctions.getStockInfoFutures(code);
                if (futuresInfo != null)
                {
                    // The exchange handler is detached while the index is set, because it would
                    // rebuild the product list and select the first product; Futures rebuilds that
                    // list itself below and selects the matching product instead.
                    zdCMBExchange.EditValueChanged -= zdCMBExchange_EditValueChanged;
                    // Picker rows follow exchangeLst order, so the matching list index is used as
                    // the picker index; with no match the picker keeps its previous selection.
                    for (int i = 0; i < exchangeLst.Count; i++)
                    {
                        if (futuresInfo.jiaoyisuo == exchangeLst[i].code)
                        {
                            zdCMBExchange.SelectedIndex = i;
                            break;
                        }
                    }
                    zdCMBExchange.EditValueChanged += zdCMBExchange_EditValueChanged;

                    // Same pattern for the product picker: detached so its handler does not
                    // replace the contract list and select the first contract.
                    zdCMBProduct.EditValueChanged -= zdCMBProduct_EditValueChanged;
                    // Products are filtered to the resolved exchange before binding, matching what
                    // zdCMBExchange_EditValueChanged would have bound.
                    var tmpProduct = productLst.FindAll((k) => k.exchangeCode == futuresInfo.jiaoyisuo);
                    zdCMBProduct.DataSource = tmpProduct;

                    zdCMBProduct.ValueMember = "pCodeQihuo";
                    zdCMBProduct.DisplayMember = "nameAndcode";
                    for (int i = 0; i < tmpProduct.Count; i++)
                    {
                        if (futuresInfo.commodityNo == tmpProduct[i].pCodeQihuo)
                        {
                            zdCMBProduct.SelectedIndex = i;
                            break;
                        }
                    }
                    zdCMBProduct.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
                    // The popup width is the widest nameAndcode over all of productLst, not only
                    // this exchange, plus 25 passed through ToDpiSize, so the width does not
                    // change between exchanges.
                    zdCMBProduct.Properties.PopupWidth = productLst.Max(x => GlobalFunctions.GetFontWidth(x.nameAndcode, zdCMBProduct.Font)) + 25.ToDpiSize();
                    zdCMBProduct.EditValueChanged += zdCMBProduct_EditValueChanged;

                    // Reads the product actually selected, which is the matched one, or the
                    // previous selection when the loop found no match.
                    var selectValue = zdCMBProduct.SelectedItem as Products;
                    // Contracts of that exchange and option product, keeping the first entry per
                    // FOptionContractNo so each underlying contract number appears once. Example:
                    // entries with FOptionContractNo A, A, B give a two-item list, A then B.
                    var yearLst = GlobalValues.ContractListFutures.FindAll(l => l.FExchangeNo == futuresInfo.jiaoyisuo && l.FOptionCommodityNo == selectValue.pCodeQihuo)
                                                                                .GroupBy(x => x.FOptionContractNo)
                                                                                .Select(x => x.FirstOrDefault()).ToList();
                    zdCMBContrat.DataSource = yearLst;

                    zdCMBContrat.ValueMember = "FOptionContractNo";
                    zdCMBContrat.DisplayMember = "FOptionContractNo";
                    // Selects the contract whose FOptionContractNo equals the resolved code;
                    // otherwise the picker keeps what binding gave it.
                    for (int i = 0; i < yearLst.Count; i++)
                    {
                        if (futuresInfo.code == yearLst[i].FOptionContractNo)
                        {
                            zdCMBContrat.SelectedIndex = i;
                            break;
                        }
                    }
                    zdCMBContrat.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
                    // Popup width is the widest contract code plus 10 passed through ToDpiSize.
                    zdCMBContrat.Properties.PopupWidth = yearLst.Max(x => GlobalFunctions.GetFontWidth(x.code, zdCMBContrat.Font)) + 10.ToDpiSize();

                }
                // Takes every market entry sharing the commodity number, weekly and monthly alike,
                // unlike zdCMBContrat_EditValueChanged, which drops commodity numbers ending in
                // "_W".
                optionLst = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.FOptionCommodityNo == futuresInfo.commodityNo);
                // Months are the distinct FOptionMonth values of entries whose FOptionContractNo
                // equals the requested code, sorted as strings, so "2024-03" sorts before
                // "2024-10".
                yearMonthList = optionLst.Where(p => p.FOptionContractNo == code)
                                     .Select(p => p.FOptionMonth)
                                     .Distinct()
                                     .OrderBy(a => a).ToList();

                // isBusy keeps the index changes of this refill from binding; setting index -1
                // first still runs the clearing branch, so the old chain disappears before the new
                // items go in.
                this.isBusy = true;
                comboBox_YearMonth.Properties.Items.Clear();
                comboBox_YearMonth.SelectedIndex = -1;
                comboBox_YearMonth.Properties.Items.AddRange(yearMonthList.ToArray());
                comboBox_YearMonth.Text = "";
                comboBox_YearMonth.SelectedIndex = 0;
                this.isBusy = false;
                // Recorded only after the refill, so the early-return check at the top compares
                // against the previous chain while the refill runs.
                CurOptionCode = futuresInfo.commodityNo;
                CurOptionExchange = futuresInfo.jiaoyisuo;

                // One explicit call with isBusy false binds the first month through SetDgvByYM and
                // clears code1.
                this.comboBox_YearMonth_SelectedIndexChanged(comboBox_YearMonth, new EventArgs());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 右键菜单

        /// <summary>
        /// 是否显示十档行情
        /// 右键菜单：是否显示十档行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示十档行情操作");
                // CheckOnClick has already flipped Checked before Click runs, so the global flag
                // takes the new state, which ShowOrHideFiveMarket then broadcasts.
                if (this.toolStripMenuItem_ViewTenMarket.Checked)
                    GlobalValues.showTenMarket = true;
                else
                    GlobalValues.showTenMarket = false;

                //隐藏/显示5档行情，买卖队列，T字型行情
                ShowOrHideFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单：打开加入自选
        /// </summary> 
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("右键菜单打开加入自选操作");

                DataGridView dgv = this.dgvOption;
                // Requires a selected row; otherwise the no-selection message is shown and nothing
                // is added.
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // selOp decides which side must have a code: side 1 checks code, side 2 checks
                    // codeF; an empty side shows a message and adds nothing.
                    StockOptionInfo info = dgv.SelectedRows[0].DataBoundItem as StockOptionInfo;
                    if (selOp == "1")
                    {
                        if (string.IsNullOrEmpty(info.code))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100863"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(info.codeF))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100863"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    // Adds GlobalValues.currSelectedStockInfo, which the click and mouse-down
                    // handlers set for the chosen side, rather than re-resolving the row, passing
                    // the clicked submenu item's text.
                    StockInfo stockInfo = GlobalValues.currSelectedStockInfo;
                    GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, stockInfo, true);
                }
                else
                {
                    // Reached when no row is selected, for example before any underlying has been
                    // chosen.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单：打开设置列头
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开设置列头操作");
                ZDOptionTMarketGridView dgv = this.dgvOption;
                //行情窗体设置列头
                FormSetPropertyDisplay frm = new FormSetPropertyDisplay(dgv.strFilePath);
                // Only an OK from the column settings dialog reloads the columns from the same
                // file; Cancel leaves the grid and displayOptionList unchanged.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                dgv.InitColumns(dgv.strFilePath, false);


                // displayOptionList is rebuilt from scratch: the visible columns before the one
                // named "up", in column order, then "up" and "down". Example: visible A, hidden B,
                // visible C, then up gives [A, C, up, down].
                GlobalValues.displayOptionList.Clear();
                //重置列表
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (dgv.Columns[i].Name == "up")
                    {
                        break;
                    }
                    if (dgv.Columns[i].Visible)
                    {
                        GlobalValues.displayOptionList.Add(dgv.Columns[i].Name);
                    }
                }
                GlobalValues.displayOptionList.Add("up");
                GlobalValues.displayOptionList.Add("down");

                // Columns are laid out for the container width less 60, the grid is sized to its
                // visible columns plus 2 and centred. Example: container 995 wide and columns
                // totalling 700 give Width 702 and Left (995 - 702) / 2 = 146.
                this.dgvOption.ReSetViewColumns(this.zdMarketGridViewContainer1.Width - 60);
                this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Visible) + 2;
                this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单：打开自动调整列宽
        /// </summary> 
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单调整列宽操作");
                // Dgv_SizeChanged is detached for the whole resize so the Width changes made here
                // do not start another layout pass; it is reattached at the end of the try block.
                this.dgvOption.SizeChanged -= Dgv_SizeChanged;

                // IsOptionAutoFlag is raised only for the span of the automatic sizing calls and
                // lowered before the repaint.
                GlobalValues.IsOptionAutoFlag = true;
                DataGridView dgv = this.dgvOption;
                GlobalFunctions.ChangeGridViewColumnWidth(dgv, false);
                this.dgvOption.ReSetAutoColumnWith();
                // This first sizing counts Displayed columns, which stops adding once the running
                // sum reaches the current grid width; the second sizing below runs after the
                // columns are laid out again for the container.
                this.dgvOption.Width = GetColumnsWidth(dgv, DataGridViewElementStates.Displayed);

                this.dgvOption.ReSetDgvSizeChangeViewColumns(this.zdMarketGridViewContainer1.Width - 60);
                // Plus 2 and centring as in the other layout paths, so all of them leave the grid
                // in the same place.
                this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Displayed) + 2;
                this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;

                GlobalValues.IsOptionAutoFlag = false;
                this.dgvOption.Refresh();

                this.dgvOption.SizeChanged += Dgv_SizeChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 右键菜单：打开菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
                ContextMenuStrip cms = sender as ContextMenuStrip;
                if (cms == null)
                {
                    return;
                }
                // Shared menu preparation first; then the shared alarm item's Tag gets the stock
                // last chosen in this grid.
                GlobalFunctions.ContextMenuStripOpening(cms);

                GlobalValues.ToolStripMenuItem_SetAlarm.Tag = GlobalValues.currSelectedStockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 行情列表调整列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_MarketList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Width changes made while columns are being initialised are ignored, so only
                // later resizes are laid out and saved.
                if (GlobalValues.isInitColumns)
                {
                    return;
                }
                // SizeChanged is detached so setting Width below does not run Dgv_SizeChanged's
                // own layout pass on top of this one.
                this.dgvOption.SizeChanged -= Dgv_SizeChanged;
                this.dgvOption.ReSetColumnWidth(e.Column.Name);
                this.dgvOption.ReSetDgvSizeChangeViewColumns(this.zdMarketGridViewContainer1.Width - 60);
                this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Visible) + 2;
                this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;

                this.dgvOption.SizeChanged += Dgv_SizeChanged;

                // The config file for the grid's path is fetched before SaveColumnsHeadInfo writes
                // the new column widths.
                GlobalFunctions.GetConfigFileOrDefaultFile(this.dgvOption.strFilePath);
                this.dgvOption.SaveColumnsHeadInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 滚动后请求行情，当前选中行变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_MarketList_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // startReceiveMarketDataFlag is lowered for the handler's duration and raised
                // again on every exit path, including after a logged exception.
                GlobalValues.startReceiveMarketDataFlag = false;
                // Horizontal scrolling only repaints; vertical scrolling marks a market request as
                // needed because the visible rows have changed.
                if (e != null && e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    // 横向滚动条不需要处理
                    this.dgvOption.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }

                this.AskMarketInfoPre();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            GlobalValues.startReceiveMarketDataFlag = true;
        }

        /// <summary>
        /// 选中当前行变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_MarketList_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only when someone subscribes to DataGridView_SelectionChange and
            // NeedSynMarketInfo is set; the event it then raises is
            // DataGridView_OptionSelectionChange.
            if (null != DataGridView_SelectionChange)
            {
                if (!GlobalValues.NeedSynMarketInfo)
                {
                    return;
                }
                DataGridView dgv = sender as DataGridView;
                if (dgv != null && dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // Takes the last of the selected rows and resolves the side named by selOp;
                    // unlike the click handlers it does not update currSelectedStockInfo.
                    StockOptionInfo info = dgv.SelectedRows[dgv.SelectedRows.Count - 1].DataBoundItem as StockOptionInfo;
                    StockInfo selJdInfo = null;
                    if (selOp == "1")
                    {
                        selJdInfo = GlobalFunctions.getStockInfoFutures(info.code);
                    }
                    else
                    {
                        selJdInfo = GlobalFunctions.getStockInfoFutures(info.codeF);
                    }
                    if (DataGridView_OptionSelectionChange != null)
                        DataGridView_OptionSelectionChange(selJdInfo);
                }
                else if (DataGridView_OptionSelectionChange != null)
                    DataGridView_OptionSelectionChange(null);
            }
        }

        /// <summary>
        /// 当前行显示标的资料
        /// </summary> 
        private void dgvOption_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks (row -1) are ignored and raise nothing.
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridView dgv = sender as DataGridView;
                StockInfo stkInfo = null;
                if (dgv != null && dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    StockOptionInfo info = dgv.SelectedRows[dgv.SelectedRows.Count - 1].DataBoundItem as StockOptionInfo;
                    // Column 27 is split at its midpoint: e.X is relative to the cell, so e.X * 2
                    // <= width means its left half. Columns below 27 and that half select code
                    // (selOp 1); the right half and later columns select codeF (selOp 2). Example:
                    // a 60-pixel column 27 clicked at X 30 gives 60 <= 60, the left side.
                    if (e.ColumnIndex < 27 || (e.ColumnIndex == 27 && e.X * 2 <= this.dgvOption.Columns[e.ColumnIndex].Width))
                    {
                        stkInfo = GlobalFunctions.getStockInfoFutures(info.code);
                        selOp = "1";
                    }
                    else
                    {
                        // selOp becomes 2 before the codeF check, so clicking an empty right side
                        // still moves the selection colouring but leaves currSelectedStockInfo and
                        // the events untouched.
                        selOp = "2";
                        if (string.IsNullOrEmpty(info.codeF))
                        {
                            return;
                        }
                        stkInfo = GlobalFunctions.getStockInfoFutures(info.codeF);
                    }
                    // The shared current selection is what the add-to-self-defined item and the
                    // menu's alarm item later use.
                    GlobalValues.currSelectedStockInfo = stkInfo;

                    if (DataGridView_OptionSelectionChange != null)
                        DataGridView_OptionSelectionChange(stkInfo);
                }
                else if (DataGridView_OptionSelectionChange != null)
                    DataGridView_OptionSelectionChange(null);


                // Raised whether or not a row was selected, so subscribers can receive a null
                // StockInfo.
                if (null != DataGridView_OptionClick)
                {
                    DataGridView_OptionClick(stkInfo, dgv, e.ColumnIndex, false);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The finally block repaints on every path, including the early returns, so the
                // selection colours follow the new selOp at once.
                this.dgvOption.Refresh();
            }
        }

        /// <summary>
        /// 双击打开买卖界面
        /// </summary> 
        private void dgvOption_CellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridView dgv = sender as DataGridView;
            StockInfo stkInfo = null;
            // Resolves the side the same way as dgvOption_CellClick, then raises
            // DataGridView_OptionClick with true to mark a double click.
            StockOptionInfo info = dgv.SelectedRows[dgv.SelectedRows.Count - 1].DataBoundItem as StockOptionInfo;
            if (e.ColumnIndex < 27 || (e.ColumnIndex == 27 && e.X * 2 <= this.dgvOption.Columns[e.ColumnIndex].Width))
            {
                stkInfo = GlobalFunctions.getStockInfoFutures(info.code);
                selOp = "1";
            }
            else
            {
                selOp = "2";
                if (string.IsNullOrEmpty(info.codeF))
                {
                    return;
                }
                stkInfo = GlobalFunctions.getStockInfoFutures(info.codeF);
            }

            // Set before the event so subscribers that read the global selection see the
            // double-clicked side.
            GlobalValues.currSelectedStockInfo = stkInfo;
            if (null != DataGridView_OptionClick)
            {
                DataGridView_OptionClick(stkInfo, dgv, e.ColumnIndex, true);
            }
        }

        /// <summary>
        /// 格式化行情显示数据
        /// </summary> 
        private void dataGridView_MarketList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                string name = dgv.Columns[e.ColumnIndex].Name;
                DataGridViewRow row = dgv.Rows[e.RowIndex];
                // Each row is a StockOptionInfo; its code and codeF are resolved to live StockInfo
                // objects so colours follow the current quote, falling back to the row's own
                // colour fields when a side has no code or no match.
                StockOptionInfo info = row.DataBoundItem as StockOptionInfo;
                StockInfo selJdInfo = null;
                StockInfo selJdInfoF = null;
                if (!string.IsNullOrEmpty(info.code))
                {
                    selJdInfo = GlobalFunctions.getStockInfoFutures(info.code);
                }
                if (!string.IsNullOrEmpty(info.codeF))
                {
                    selJdInfoF = GlobalFunctions.getStockInfoFutures(info.codeF);
                }
                // Columns without the F suffix take their colour from the code side; upDown and
                // upDownPercent share one colour.
                if (name == "currPrice")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_currPrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_currPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "buyPrice")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_buyPrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_buyPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "salePrice")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_salePrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_salePrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "high")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_highPrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_highPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "low")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_lowPrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_lowPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "open")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_openPrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_openPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "close")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_closePrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_closePrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "upDown")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_upDown;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_upDown;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "upDownPercent")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_upDown;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_upDown;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "nominalPrice")
                {
                    if (selJdInfo == null)
                    {
                        e.CellStyle.ForeColor = info.Color_nominalPrice;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfo.Color_nominalPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "currPriceF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_currPriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_currPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "buyPriceF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_buyPriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_buyPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "salePriceF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_salePriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_salePrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "highF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_highPriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_highPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "lowF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_lowPriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_lowPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "openF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_openPriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_openPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "closeF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_closePriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_closePrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "upDownF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_upDownF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_upDown;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "upDownPercentF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_upDownF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_upDown;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "nominalPriceF")
                {
                    if (selJdInfoF == null)
                    {
                        e.CellStyle.ForeColor = info.Color_nominalPriceF;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = selJdInfoF.Color_nominalPrice;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "up" || name == "FOptionStrikePrice" || name == "down")
                {
                    e.CellStyle.ForeColor = GlobalValues.MarketHeaderForeColor;
                    e.CellStyle.BackColor = GlobalValues.MainBackColor;
                    e.CellStyle.SelectionBackColor = GlobalValues.MainBackColor;
                    e.CellStyle.SelectionForeColor = GlobalValues.MarketHeaderForeColor;
                }

                // A cell showing "—" falls back to the plain row fore colour in every column
                // except the strike column, overriding the colours chosen above.
                if (e.Value != null && e.Value.ToString().Trim() == "—" && name != "FOptionStrikePrice")
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                // Selection background appears only on the side selOp names: F columns highlight
                // when selOp is "2" and the row is selected, the other data columns when it is
                // "1"; otherwise the selection background equals the row background, so the other
                // half looks unselected.
                if (name.EndsWith("F"))
                {
                    if (selOp == "2" && row.Selected)
                    {
                        e.CellStyle.SelectionBackColor = GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                    }
                    else
                    {
                        e.CellStyle.SelectionBackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
                    }
                }
                if (!name.EndsWith("F") && name != "up" && name != "FOptionStrikePrice" && name != "down")
                {
                    if (selOp == "1" && row.Selected)
                    {
                        e.CellStyle.SelectionBackColor = GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                    }
                    else
                    {
                        e.CellStyle.SelectionBackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化相关控件
        /// </summary>
        public void InitialCtrl()
        {

            // Must run before InitCmb binds exchangeLst and before Futures searches productLst and
            // exchangeLst.
            LoadContractData();

            lblEndDateVal.Text = "";
            lblOptionTypeVal.Text = "";

            // Both grids are built from their column files before the size calls below, which
            // depend on the loaded columns.
            this.InitialDgv(this.dgvOption, GlobalValues.ColumnDisplayFile_SelectOptionYearMonth);
            this.InitDetailDgv(this.dgvDetail, GlobalValues.ColumnDisplayFile_SelectOptionContracts);
            // Container width less 60, the same margin every layout path uses.
            this.dgvOption.ReSetViewColumns(this.zdMarketGridViewContainer1.Width - 60);
            // Width and Left in one call: under Mono the Left that Dgv_SizeChanged sets while the Width is set
            // gives way to the place the Width's own move had, and the grid stays off centre.
            int width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Visible) + 2;
            // BoundsSpecified limits the change to X and Width, so the zero y and height are
            // ignored. Example: container 995 wide and columns totalling 700 give width 702 and x
            // 146.
            this.dgvOption.SetBounds((this.zdMarketGridViewContainer1.Width - width) / 2, 0, width, 0, BoundsSpecified.X | BoundsSpecified.Width);
            // Drives the column 27 header flyout; attached here, so calling InitialCtrl again
            // attaches it again.
            this.dgvOption.CellMouseMove += DgvOption_CellMouseMove;
            this.InitMenu(this.dgvOption);
            this.InitCmb();
            this.label_selectYearMonth.Text = GlobalFunctions.getTxtByKey("ZDOption_selectYearMonth");
            this.lblEndDate.Text = GlobalFunctions.getTxtByKey("ZDOption_LastTradeDate");
            this.label_target.Text = GlobalFunctions.getTxtByKey("ZDOption_label_target");
            // label_target is sized to its measured text so the localised string is not cut off.
            this.label_target.Width = GlobalFunctions.GetFontWidth(this.label_target.Text, this.label_target.Font);
            this.label_tag.Text = GlobalFunctions.getTxtByKey("ZDOption_label_tag");
            this.lblOptionType.Text = GlobalFunctions.getTxtByKey("ZDOption_lblOptionType");

            // Loaded from the futures quote column file and trimmed below to four fields.
            itemLst = GlobalFunctions.LoadColumnDisplayData(GlobalValues.ColumnDisplayFile_HangQing_Futures);
            List<string> displayFieldLst = new List<string>();
            displayFieldLst.Add("name");
            displayFieldLst.Add("currPrice");
            displayFieldLst.Add("upDown");
            displayFieldLst.Add("upDownPercent");
            this.zdMarketGridViewContainer1.MouseClick += ZdMarketGridViewContainer1_MouseClick;

            // Widths are measured once with MainFontYaHei: nine wide characters for name columns,
            // a six-character change string for upDownPercent and a ten-character price string for
            // the rest.
            Graphics gDpi = this.CreateGraphics();

            int NameWidth = (int)gDpi.MeasureString("国国国国国国国国国", GlobalValues.MainFontYaHei).Width;
            int TenWidth = (int)gDpi.MeasureString("-8.888", GlobalValues.MainFontYaHei).Width;
            int PriceWidth = (int)gDpi.MeasureString("8.88888888", GlobalValues.MainFontYaHei).Width;

            // Walks backward so RemoveAt does not skip entries. Kept fields get shunxu from their
            // position in displayFieldLst, as a string; for example upDown becomes "2" and name
            // "0".
            for (int i = itemLst.Count - 1; i >= 0; i--)
            {
                if (!displayFieldLst.Contains(itemLst[i].field))
                {
                    itemLst.RemoveAt(i);
                }
                else
                {
                    itemLst[i].shunxu = displayFieldLst.IndexOf(itemLst[i].field).ToString();
                    if (itemLst[i].field == "jiaoyisuo_name" || itemLst[i].field == "name")
                    {
                        itemLst[i].width = NameWidth.ToString();
                    }
                    else if (itemLst[i].field == "upDownPercent")
                    {
                        itemLst[i].width = TenWidth.ToString();
                    }
                    else
                    {
                        itemLst[i].width = PriceWidth.ToString();
                    }
                }

            }
            // The Graphics object is released once all three measurements are taken.
            gDpi.Dispose();
            this.IsLoaded = true;

            // Only direct Label children of the header panel, which is label_target, get top
            // padding that centres them vertically. With the designer sizes, (51 - 16) / 2 = 17
            // pixels.
            foreach (Control control in panel_SelectedByYearMonth.Controls)
            {
                if (control is Label)
                {
                    control.Padding = new Padding(0, (panel_SelectedByYearMonth.Height - control.Height) / 2, 0, 0);
                }
            }
        }



        /// <summary>
        /// Consumes one page flag per click: a set leftClickFlag pages the columns left and a set
        /// rightClickFlag pages them right, each clearing its flag and re-centring the grid with
        /// the same width-plus-2 rule.
        /// </summary>
        private void ZdMarketGridViewContainer1_MouseClick(object sender, MouseEventArgs e)
        {
            var p = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            if (GlobalValues.leftClickFlag)
            {
                GlobalValues.leftClickFlag = false;
                this.dgvOption.ReSetPageLeftViewColumns(this.zdMarketGridViewContainer1.Width - 60);
                this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Visible) + 2;
                this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;
            }
            if (GlobalValues.rightClickFlag)
            {
                GlobalValues.rightClickFlag = false;
                this.dgvOption.ReSetPageRightViewColumns(this.zdMarketGridViewContainer1.Width - 60);
                this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Visible) + 2;
                this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;
            }
        }

        /// <summary>
        /// Reapplies the current colour scheme to both grids and the container; InitMenu builds a
        /// new context menu so its renderer and texts follow the scheme.
        /// </summary>
        public void RstCtrlColor()
        {
            this.dgvOption.RefreshStyle();
            this.dgvOption.AllowUserToOrderColumns = false;
            this.dgvOption.Refresh();
            InitMenu(this.dgvOption);
            this.zdMarketGridViewContainer1.RefreshStyle(false);
            this.rstDetailDgv(this.dgvDetail);
        }

        /// <summary>
        /// 设置消息处理事件
        /// </summary>
        /// <param name="handler"></param>
        public void SetHoldInfoHander(InfoEvent.InfoEventHander handler)
        {
            // Assigning the event inside the class replaces every subscriber with this one
            // handler.
            InfoHandler = handler;
        }

        /// <summary>
        /// 刷新自选菜单
        /// </summary>
        public void GenerateSelfDefineSubMenu()
        {
            try
            {
                // The handler is passed by ref together with the add-to-self-defined item so the
                // shared helper can build that item's submenu with it.
                EventHandler eventHandler = new EventHandler(toolStripMenuItem_AddSelfDefine_Click);

                GlobalFunctions.generateSelfDefineSubMenu(ref toolStripMenuItem_AddSelfDefine, ref eventHandler);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新右键菜单
        /// </summary>
        public void RstMenuStatus()
        {
            // Guards against a call before InitMenu has created the item.
            if (toolStripMenuItem_ViewTenMarket != null)
            {
                toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;
            }
        }

        /// <summary>
        /// 请求可见范围内的证券行情
        /// </summary>
        public void AskMarketInfoPre()
        {
            // Only raises the flag; the request itself is built and sent by AskMarketInfo.
            this.needRequestMarket = true; ;
        }

        /// <summary>
        /// Works out the visible row window, turns refresh off for rows that left it and on, with a
        /// data refresh, for rows that entered it, records the window, fills optionSelectList with
        /// both sides of every row in it and sends a MARKET01 request through InfoHandler. Returns
        /// early without futures login or while data is loading.
        /// </summary>
        public void AskMarketInfo()
        {
            // The first visible row is estimated by dividing the scroll offset by the column
            // header height, treating rows as that tall. Example: offset 230 with header height 23
            // gives row 10.
            int beginRow = (this.dgvOption.VerticalScrollingOffset) / this.dgvOption.ColumnHeadersHeight;
            int endRow = beginRow + this.dgvOption.DisplayedRowCount(true);

            BindingList<StockOptionInfo> selectDataSource = this.dgvOption.DataSource as BindingList<StockOptionInfo>;
            if (selectDataSource != null)
            {
                int oldBeginRow = this.oldBeginRow;
                int oldEndRow = this.oldEndRow;
                // totalRow is the last row index, used to clamp the widened window.
                int totalRow = this.dgvOption.RowCount - 1;
                // The window is widened by one row on each side and its end clamped to the last
                // row. Example: rows 10 to 30 of 100 become 9 to 31; an end of 120 with 100 rows
                // becomes 99.
                if (beginRow > 0)
                {
                    beginRow -= 1;
                }
                if (endRow < totalRow)
                {
                    endRow += 1;
                }
                else if (endRow > totalRow)
                {
                    endRow = totalRow;
                }
                // Without a futures login the receive flag is lowered and nothing is switched,
                // recorded or requested.
                if (AccountManager.Futures.IsLoggedIn)
                {
                    GlobalValues.startReceiveMarketDataFlag = true;
                }
                else
                {
                    GlobalValues.startReceiveMarketDataFlag = false;
                    return;
                }

                // Scrolling down: rows from oldBeginRow - 1 up to the new begin stop refreshing,
                // and rows from oldEndRow - 2 through the new end refresh from their stored data.
                // Example: window 9 to 31 moving to 14 to 36 turns off rows 8 to 13 and refreshes
                // 29 to 36.
                if (beginRow > oldBeginRow)
                {
                    for (int i = oldBeginRow - 1; i < beginRow; i++)
                    {
                        if (i >= 0 && selectDataSource.Count > i)
                        {
                            // Each row's code side is tried first, codeF only when code is empty,
                            // so one StockInfo per row has its flag changed.
                            string code = selectDataSource[i].code;
                            if (string.IsNullOrEmpty(code))
                            {
                                code = selectDataSource[i].codeF;
                            }
                            StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(code);
                            stockInfo.needFreshFlag = false;  // 不在可见行范围内不用刷新
                        }
                    }
                    for (int i = oldEndRow - 2; i <= endRow; i++)// 等于时至进入可显示行，可显示行的列需要刷新
                    {
                        if (i >= 0 && selectDataSource.Count > i)
                        {
                            string code = selectDataSource[i].code;
                            if (string.IsNullOrEmpty(code))
                            {
                                code = selectDataSource[i].codeF;
                            }
                            StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(code);
                            if (stockInfo.marketData != null)
                            {
                                stockInfo.updateMarketData();
                            }
                            stockInfo.needFreshFlag = true;
                        }
                    }
                }
                else if (beginRow < oldBeginRow)
                {
                    // Scrolling up: rows from beginRow - 1 through oldBeginRow resume refreshing
                    // and rows after the new end through oldEndRow stop; an unchanged begin
                    // switches nothing.
                    for (int i = beginRow - 1; i <= oldBeginRow; i++)
                    {
                        if (i >= 0 && selectDataSource.Count > i)
                        {
                            string code = selectDataSource[i].code;
                            if (string.IsNullOrEmpty(code))
                            {
                                code = selectDataSource[i].codeF;
                            }
                            StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(code);
                            if (stockInfo.marketData != null)
                            {
                                stockInfo.updateMarketData();
                            }
                            stockInfo.needFreshFlag = true;
                        }
                    }
                    for (int i = endRow + 1; i <= oldEndRow; i++)
                    {
                        if (i >= 0 && selectDataSource.Count > i)
                        {
                            string code = selectDataSource[i].code;
                            if (string.IsNullOrEmpty(code))
                            {
                                code = selectDataSource[i].codeF;
                            }
                            StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(code);
                            stockInfo.needFreshFlag = false;
                        }
                    }
                }
                // The widened window is kept for the next call's comparison.
                this.oldBeginRow = beginRow;
                this.oldEndRow = endRow;


                GlobalFunctions.logOperation("期权选择行情列表滚动后请求行情，开始行：" + this.oldBeginRow + ";结束行" + this.oldEndRow + ";总行数：" + selectDataSource.Count);
                // optionSelectList is cleared and rebuilt with both sides of each row in the
                // window, and needAddOptionSelectList is raised.
                GlobalValues.needAddOptionSelectList = true;
                GlobalValues.optionSelectList.Clear();
                for (int i = beginRow; i <= endRow; i++)
                {
                    if (selectDataSource.Count > i)
                    {
                        if (!string.IsNullOrEmpty(selectDataSource[i].code))
                        {
                            var tmpJdInfo = GlobalFunctions.getStockInfoFutures(selectDataSource[i].code);
                            GlobalValues.optionSelectList.Add(tmpJdInfo);
                        }
                        if (!string.IsNullOrEmpty(selectDataSource[i].codeF))
                        {
                            var tmpJdInfo = GlobalFunctions.getStockInfoFutures(selectDataSource[i].codeF);
                            GlobalValues.optionSelectList.Add(tmpJdInfo);
                        }
                    }
                }

                if (GlobalValues.IsLoadingDataFlag)
                {
                    //加载行情数据地方屏蔽
                    return;
                }
                // The request string comes from generateMarketRequestStringByDataGridInfo using
                // the exchange's entry and the current selection; the underlying shown in
                // dgvDetail is appended and added to currRequestedMarketFuturesList once per code.
                NetInfo netObj = new NetInfo();
                netObj.code = CommandCode.MARKET01;
                var dgInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == this.CurOptionExchange);
                var optionInfo = GlobalValues.currSelectedStockInfo;
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(dgInfo, optionInfo);

                if (this.dgvDetail.DataSource != null)
                {
                    StockInfo optionStkInfo = this.dgvDetail.CurrentRow.DataBoundItem as StockInfo;

                    if (optionStkInfo != null)
                    {
                        string tmpHqStr = optionStkInfo.jiaoyisuo + "," + optionStkInfo.code;
                        GlobalFunctions.addMarketString(optionStkInfo.productType, tmpHqStr, ref GlobalValues.currMarketFuturesRequestStr, ref tmpHqStr);
                        if (GlobalValues.currRequestedMarketFuturesList.FirstOrDefault(p => p.code == optionStkInfo.code) == null)
                        {
                            GlobalValues.currRequestedMarketFuturesList.Add(optionStkInfo);
                        }
                    }
                }

                netObj.todayCanUse = "+T";
                // Without an InfoHandler the request is built but not sent or logged.
                if (InfoHandler != null)
                {
                    InfoData newInfo = new InfoData();
                    newInfo.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                    newInfo.Info = netObj;
                    InfoHandler(this.FindForm(), new InfoEvent(newInfo));
                    GlobalFunctions.logSended(netObj.MyToString());
                }
            }
        }

        /// <summary>
        /// Re-raises the selection event for the current selection and repaints, so subscribers and
        /// colours catch up after outside changes.
        /// </summary>
        public void RefreshDgv()
        {
            dataGridView_MarketList_SelectionChanged(this.dgvOption, new EventArgs());
            this.dgvOption.Refresh();
        }

        /// <summary>
        /// The total width of the grid's Visible columns, or of those Displayed (the visible ones that start within
        /// its width), as Columns.GetColumnsWidth gives it on Windows: Mono's answers 0 (which left the option grid
        /// 2 px wide), counts hidden columns as Visible and marks Displayed ones only as it paints.
        /// </summary>
        private static int GetColumnsWidth(DataGridView dgv, DataGridViewElementStates state)
        {
            // Columns are summed in display order. For Displayed, a column is added while the
            // running sum is below the grid width, so the last one counted may reach past the
            // edge. Example: widths 100, 100, 100 on a 150-pixel grid give 200.
            int width = 0;
            foreach (DataGridViewColumn col in dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
            {
                if (state == DataGridViewElementStates.Displayed && width >= dgv.Width)
                {
                    break;
                }
                width += col.Width;
            }
            return width;
        }

        public void ReSelDgvSelection()
        {
            // Before an underlying is chosen the chain has no rows, so none is selected.
            if (this.dgvOption.SelectedRows.Count == 0)
            {
                return;
            }
            // Re-raises the selection for the first selected row's code side, whatever selOp
            // holds.
            DataGridView_OptionSelectionChange(GlobalFunctions.getStockInfoFutures((this.dgvOption.SelectedRows[0].DataBoundItem as StockOptionInfo).code));
        }

        /// <summary>
        /// Points the three pickers at the stock's exchange, option product and contract, then
        /// looks for the stock's row in the chain; returns true only when a row holding its code on
        /// either side was found and selected.
        /// </summary>
        public bool SelStockInfo(StockInfo stkInfo)
        {
            if (this.zdCMBExchange.SelectedValue != stkInfo.jiaoyisuo)
            {
                this.zdCMBExchange.SelectedValue = stkInfo.jiaoyisuo;
            }
            if (this.zdCMBProduct.SelectedValue != stkInfo.FOptionCommodityNo)
            {
                this.zdCMBProduct.SelectedValue = stkInfo.FOptionCommodityNo;
            }
            if (this.zdCMBContrat.SelectedValue != stkInfo.FOptionContractNo)
            {
                this.zdCMBContrat.SelectedValue = stkInfo.FOptionContractNo;
            }



            return SelCodeInDgv(this.dgvOption, stkInfo.code);
        }

        public ZDGridBase GetDgv()
        {
            return this.dgvOption;
        }

        //获取报价列表可见的证券列表
        public List<StockInfo> GetViewMarketList()
        {
            // Same row estimate as AskMarketInfo but without widening: rows beginRow through
            // beginRow plus the displayed count, each adding its code side and codeF side when
            // present.
            List<StockInfo> lst = new List<StockInfo>();

            int beginRow = (this.dgvOption.VerticalScrollingOffset) / this.dgvOption.ColumnHeadersHeight;
            int endRow = beginRow + this.dgvOption.DisplayedRowCount(true);


            BindingList<StockOptionInfo> selectDataSource = this.dgvOption.DataSource as BindingList<StockOptionInfo>;
            if (selectDataSource != null && selectDataSource.Count > 0)
            {
                for (int i = beginRow; i <= endRow; i++)
                {
                    if (selectDataSource.Count > i)
                    {
                        if (!string.IsNullOrEmpty(selectDataSource[i].code))
                        {
                            var tmpJdInfo = GlobalFunctions.getStockInfoFutures(selectDataSource[i].code);
                            lst.Add(tmpJdInfo);
                        }
                        if (!string.IsNullOrEmpty(selectDataSource[i].codeF))
                        {
                            var tmpJdInfo = GlobalFunctions.getStockInfoFutures(selectDataSource[i].codeF);
                            lst.Add(tmpJdInfo);
                        }
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// 初始化显示所有列(设置列)
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="configFile"></param>
        private void InitialDgv(ZDGridBase dgv, string configFile)
        {
            // Columns are cleared and reloaded from the config file and the grid is switched to
            // VirtualMode; when the grid-line menu item shows its "show" text, cell borders are
            // removed and IsShowGridLine is toggled rather than set.
            dgv.Columns.Clear();
            dgv.DataSource = null;
            dgv.BorderStyle = BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.AllowDrop = false;
            dgv.InitColumns(configFile, false); //初始化列
            dgv.AutoGenerateColumns = false;
            dgv.RefreshStyle();
            dgv.DefaultCellStyle.SelectionBackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
            dgv.VirtualMode = true;
            //判断隔线是否显示
            if (GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet.Text == GlobalFunctions.getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1"))
            {
                dgv.GridColor = GlobalValues.MainBackColor;
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
                dgv.IsShowGridLine = !dgv.IsShowGridLine;
            }
            dgv.AllowUserToOrderColumns = false;
            //重置列表
            
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Appends to displayOptionList without clearing it first: the visible column names
                // before "up", then "up" and "down" after the loop.
                if (dgv.Columns[i].Name == "up")
                {
                    break;
                }
                if (dgv.Columns[i].Visible)
                {
                    GlobalValues.displayOptionList.Add(dgv.Columns[i].Name);
                }
            }

            // Handlers are attached on each call, so calling InitialDgv again on the same grid
            // attaches them again.
            dgv.SizeChanged += Dgv_SizeChanged;
            dgv.MouseDown += Dgv_MouseDown;

            GlobalValues.displayOptionList.Add("up");
            GlobalValues.displayOptionList.Add("down");
            // The grid is registered in the global MarketGridViewList.
            GlobalValues.MarketGridViewList.Add(dgv);
        }

        /// <summary>
        /// Picks the side from the pointer position over the whole grid: right of the middle of the
        /// visible column total is codeF (selOp "2"), left is code. Example: columns totalling 800
        /// and a press at X 420 give 840 &gt; 800, the right side.
        /// </summary>
        private void Dgv_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Presses in the header band are ignored.
                if (e.Y < this.dgvOption.ColumnHeadersHeight)
                {
                    return;
                }
                DataGridView dgv = sender as DataGridView;
                StockInfo stkInfo = null;

                StockOptionInfo info = dgv.SelectedRows[dgv.SelectedRows.Count - 1].DataBoundItem as StockOptionInfo;
                
                if (e.X * 2 > GetColumnsWidth(dgvOption, DataGridViewElementStates.Visible))
                {
                    selOp = "2";
                    stkInfo = GlobalFunctions.getStockInfoFutures(info.codeF);
                }
                else
                {
                    selOp = "1";
                    stkInfo = GlobalFunctions.getStockInfoFutures(info.code);
                }
                
                // A null lookup, such as an empty side, leaves currSelectedStockInfo and the event
                // untouched even though selOp has changed.
                if (stkInfo != null)
                {
                    GlobalValues.currSelectedStockInfo = stkInfo;
                    if (null != DataGridView_OptionSelectionChange)
                    {
                        DataGridView_OptionSelectionChange(stkInfo);
                    }
                }

                // Repaints when there is no current row or the press falls inside the current
                // row's band, computed with rows as tall as the header. Example: header 23 and
                // current row 2 give the band 69 to 92, both ends excluded.
                if (dgv.CurrentRow == null || (dgv.ColumnHeadersHeight + dgvOption.ColumnHeadersHeight * dgv.CurrentRow.Index < e.Y && e.Y < dgv.ColumnHeadersHeight + dgvOption.ColumnHeadersHeight * (dgv.CurrentRow.Index+1)))
                {
                    this.dgvOption.Refresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Lays the columns out for the container width less 60, sizes the grid to the Displayed
        /// column total plus 2 and centres it; handlers that set Width themselves detach this one
        /// first.
        /// </summary>
        private void Dgv_SizeChanged(object sender, EventArgs e)
        {
            this.dgvOption.ReSetDgvSizeByParent(this.zdMarketGridViewContainer1.Width - 60);
            this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Displayed) + 2;
            this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        /// <param name="dgv"></param>
        private void InitMenu(ZDGridBase dgv)
        {
            //加载右键菜单

            this.toolStripMenuItem_ViewTenMarket = new ToolStripMenuItem();
            // Every call creates new items and a new ZDContextMenuStrip, so the call from
            // RstCtrlColor replaces the menu on dgvOption.
            this.toolStripMenuItem_AddSelfDefine = new ToolStripMenuItem();
            this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
            this.toolStripMenuItem_AutoSizeColumnsWidth = new ToolStripMenuItem();
            // The skin item receives InfoHandler as it stands at this call.
            this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
            // 
            // ToolStripMenuItem_ViewTenMarket
            // 
            this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
            this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
            this.toolStripMenuItem_ViewTenMarket.Click += new EventHandler(this.toolStripMenuItem_ViewTenMarket_Click);
            this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
            this.toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;
            // Shown only when the multi-level market form allows hiding.
            this.toolStripMenuItem_ViewTenMarket.Visible = FormMarket.FormMarketMultiLevel.CanHide;
            // 
            // toolStripMenuItem_AddSelfDefine
            // 
            this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
            this.toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
            // This item gets no Click handler of its own; GenerateSelfDefineSubMenu gives its
            // submenu entries toolStripMenuItem_AddSelfDefine_Click.
            this.toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
            // 
            // toolStripMenuItem_SetColumnHead
            // 
            this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
            this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
            this.toolStripMenuItem_SetColumnHead.Click += new EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
            // 
            // ToolStripMenuItem_SetSkin
            // 
            this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
            this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            // 
            // toolStripMenuItem_AutoSizeColumnsWidth
            // 
            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
            // 加入右键菜单
            MarketPopMenu = new ZDContextMenuStrip();
            MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;// 右键菜单颜色方案

            // The menu is attached to dgvOption only; dgvDetail has none.
            this.dgvOption.ContextMenuStrip = MarketPopMenu;
            MarketPopMenu.Items.Add(this.toolStripMenuItem_ViewTenMarket);
            MarketPopMenu.Items.Add(this.toolStripMenuItem_AddSelfDefine);
            MarketPopMenu.Items.Add(this.toolStripMenuItem_SetColumnHead);
            // The shared alarm item is added here as well; MarketPopMenu_Opening sets its Tag each
            // time the menu opens.
            MarketPopMenu.Items.Add(GlobalValues.ToolStripMenuItem_SetAlarm);
            MarketPopMenu.Items.Add(this.toolStripMenuItem_AutoSizeColumnsWidth);
            MarketPopMenu.Opening += MarketPopMenu_Opening;
            this.GenerateSelfDefineSubMenu();
        }


        /// <summary>
        /// Scans GlobalValues.ContractListFutures once. Entries without an option commodity number
        /// are skipped; option contracts (type "O") go to contractInExchangeLst, each new option
        /// commodity number with a matching commodity entry yields one Products row, and that row's
        /// exchange is added to exchangeLst the first time it appears.
        /// </summary>
        private void LoadContractData()
        {
            for (int i = 0; i <= GlobalValues.ContractListFutures.Count - 1; i++)
            {
                var tmp = GlobalValues.ContractListFutures[i];
                if (GlobalFunctions.isNull(tmp.FOptionCommodityNo))
                {
                    continue;
                }
                if (tmp.FCommodityType == "O")
                {
                    contractInExchangeLst.Add(tmp);

                    if (productLst.Find(q => q.pCodeQihuo == tmp.FOptionCommodityNo) == null)
                    {
                        var findPCdInfo = GlobalValues.CommondityListFutures.FirstOrDefault(k => k.FCommodityNo == tmp.FOptionCommodityNo);
                        if (findPCdInfo !=null)
                        {
                            // pName is the commodity's full name with the futures-type text
                            // removed; pCode is the contract's own commodity number and pCodeQihuo
                            // the option commodity number used as the picker value.
                            productLst.Add(new Products()
                            {
                                pCode = tmp.FCommodityNo,
                                pName = findPCdInfo.CommodityFName.Replace(GlobalConstants.TRADE_HEYUE_TYPE_QIHUO, ""),
                                OF = tmp.FCommodityType,
                                exchangeCode = tmp.FExchangeNo,
                                pCodeQihuo = tmp.FOptionCommodityNo
                            });
                        


                            // An exchange is added only once, and only when
                            // GlobalValues.ExchangeList has it.
                            if (exchangeLst.FirstOrDefault(m => m.code == tmp.FExchangeNo) == null)
                            {
                                var tmpEchangeInfo = GlobalValues.ExchangeList.FirstOrDefault(n => n.code == tmp.FExchangeNo);
                                if (tmpEchangeInfo != null)
                                {
                                    exchangeLst.Add(tmpEchangeInfo);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets the contract picker's text and always reports success.
        /// </summary>
        private bool SelCodeInTreeViewNode(string code)
        {
            this.zdCMBContrat.Text = code;
            return true;
        }

        /// <summary>
        /// Scans rows in order and stops at the first whose code or codeF equals the code, setting
        /// selOp to the matching side (code wins when both match), selecting the row and scrolling
        /// it to the top.
        /// </summary>
        private bool SelCodeInDgv(ZDGridBase dgv, string code)
        {
            if (dgv.RowCount > 0)
            {
                StockOptionInfo info = null;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    info = row.DataBoundItem as StockOptionInfo;
                    if (info != null)
                    {
                        if (info.code == code || info.codeF == code)
                        {
                            if (info.code == code)
                            {
                                selOp = "1";
                            }
                            else
                            {
                                selOp = "2";
                            }
                            row.Selected = true;
                            this.dgvOption.FirstDisplayedScrollingRowIndex = row.Index;
                            dgvOption.HorizontalScrollingOffset = dgvOption.HorizontalScrollingOffset;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 隐藏/显示5档行情，买卖队列，T字型行情
        /// </summary>
        private void ShowOrHideFiveMarket()
        {
            // Sends Common_Send_ViewTenMarket through InfoHandler with "0" when showTenMarket is
            // set and "1" otherwise; without a handler nothing is sent.
            try
            {
                if (GlobalValues.showTenMarket)
                {
                    if (InfoHandler != null)
                    {
                        InfoData info = new InfoData();
                        info.Info = "0"; //显示十档
                        info.InfoType = InfoType.Common_Send_ViewTenMarket;
                        InfoHandler(this.FindForm(), new InfoEvent(info));
                    }
                }
                else
                {
                    if (InfoHandler != null)
                    {
                        InfoData info = new InfoData();
                        info.Info = "1"; //隐藏十档
                        info.InfoType = InfoType.Common_Send_ViewTenMarket;
                        InfoHandler(this.FindForm(), new InfoEvent(info));
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        /// Builds the chain for one month: filters optionLst by FOptionMonth, sorts by FOptionType
        /// descending then by numeric strike, pairs by strike in changeListT and binds a new
        /// BindingList over optionTLst. Example: R at 100 and 110 with F at 100 and 105 give rows
        /// 100, 110, 105, since rows follow first appearance.
        /// </summary>
        private void SetDgvByYM(string currYearMonth)
        {
            this.dgvOption.DataSource = null;

            var tmpContractInfoList = optionLst.Where(p => p.FOptionMonth == currYearMonth)
                                                     .OrderByDescending(x => x.FOptionType)
                                                     .ThenBy(x => x.FOptionStrikePrice.Decimal())
                                                     .ToList();
            this.changeListT(tmpContractInfoList);
            // The receive flag is lowered only while the DataSource is replaced.
            GlobalValues.startReceiveMarketDataFlag = false;
            this.dgvOption.DataSource = new BindingList<StockOptionInfo>(optionTLst);
            GlobalValues.startReceiveMarketDataFlag = true;

            // With rows: scroll to the top, reset the request window so the next AskMarketInfo
            // treats every row as new, show the first option's last trade day and ask for market
            // data; with none the end-date label keeps its previous text.
            if (this.dgvOption.RowCount > 0)
            {
                this.dgvOption.FirstDisplayedScrollingRowIndex = 0;
                this.dgvOption.DisplayedRowCount(true);
                this.dgvOption.Focus();
                this.oldBeginRow = -1;
                this.oldEndRow = -1;
                if (tmpContractInfoList != null && tmpContractInfoList.Count > 0)
                {
                    lblEndDateVal.Text = GlobalFunctions.getDateDisplay(tmpContractInfoList[0].FLastTradeDay);
                    Graphics gDpi = lblEndDateVal.CreateGraphics();
                    int Width = (int)gDpi.MeasureString(lblEndDateVal.Text, lblEndDateVal.Font).Width;
                    // The label is sized to the measured date text plus 5 pixels.
                    lblEndDateVal.Width = Width + 5;
                    gDpi.Dispose();
                    GlobalFunctions.getStockInfoFutures(tmpContractInfoList[0].FOptionContractNo);
                }
                this.AskMarketInfoPre();
            }
            else
            {
                GlobalFunctions.getStockInfoFutures(zdCMBContrat.Text);
            }
        }

        /// <summary>
        /// Fills the option-type combo with week and month and selects index 0, which runs the
        /// option-type handler; with no contract selected yet it only sets the month label. Then
        /// binds the exchange picker and gives each picker its value and display members and one
        /// lookup column.
        /// </summary>
        private void InitCmb()
        {
            try
            {
                optionTypeList.Add(GlobalFunctions.getTxtByKey("ZDOption_optionType_Week"));
                optionTypeList.Add(GlobalFunctions.getTxtByKey("ZDOption_optionType_Month"));
                //期权日期类型
                this.comboBox_OptionType.Properties.Items.Clear();
                this.comboBox_OptionType.Text = "";
                this.comboBox_OptionType.SelectedIndex = -1;
                this.comboBox_OptionType.Properties.Items.AddRange(optionTypeList.ToArray());
                comboBox_OptionType.SelectedIndex = 0;
                //交易所
                zdCMBExchange.DataSource = exchangeLst;
                zdCMBExchange.ValueMember = "code";
                zdCMBExchange.DisplayMember = "nameAndcode";
                zdCMBExchange.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(zdCMBExchange.DisplayMember));
                //具体产品
                zdCMBProduct.ValueMember = "pCodeQihuo";
                zdCMBProduct.DisplayMember = "nameAndcode";
                zdCMBProduct.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(zdCMBProduct.DisplayMember));
                //合约
                zdCMBContrat.ValueMember = "FOptionContractNo";
                zdCMBContrat.DisplayMember = "FOptionContractNo";
                zdCMBContrat.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(zdCMBContrat.DisplayMember));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebinds the product picker to the selected exchange's products and selects the first,
        /// which runs the product handler and so rebinds the contracts.
        /// </summary>
        private void zdCMBExchange_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var selectValue = zdCMBExchange.SelectedItem as JiaoYiSuoInfo;
                var tmpProduct = productLst.FindAll((k) => k.exchangeCode == selectValue.code);
                zdCMBProduct.DataSource = tmpProduct;
                zdCMBProduct.ValueMember = "pCodeQihuo";
                zdCMBProduct.DisplayMember = "nameAndcode";
                // With no products for the exchange the picker gets no selection.
                if (tmpProduct.Count > 0)
                {
                    zdCMBProduct.SelectedIndex = 0;
                }
                zdCMBProduct.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
                // Popup width is taken from all products, as in Futures.
                zdCMBProduct.Properties.PopupWidth = productLst.Max(x => GlobalFunctions.GetFontWidth(x.nameAndcode, zdCMBProduct.Font)) + 25.ToDpiSize();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebinds contracts for the selected product's exchange and option commodity number, one
        /// per FOptionContractNo, and selects the first, which runs the contract handler.
        /// </summary>
        private void zdCMBProduct_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var selectValue = zdCMBProduct.SelectedItem as Products;
                var yearLst = GlobalValues.ContractListFutures.FindAll(l => l.FExchangeNo == selectValue.exchangeCode && l.FOptionCommodityNo == selectValue.pCodeQihuo)
                                                                                .GroupBy(x => x.FOptionContractNo)
                                                                                .Select(x => x.FirstOrDefault()).ToList();
                zdCMBContrat.DataSource = yearLst;
                zdCMBContrat.ValueMember = "FOptionContractNo";
                zdCMBContrat.DisplayMember = "FOptionContractNo";
                if (yearLst.Count > 0)
                {
                    zdCMBContrat.SelectedIndex = 0;
                }
                zdCMBContrat.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
                // Popup width is the widest contract code plus 10 passed through ToDpiSize.
                zdCMBContrat.Properties.PopupWidth = yearLst.Max(x => GlobalFunctions.GetFontWidth(x.code, zdCMBContrat.Font)) + 10.ToDpiSize();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化标的合约表格
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="configFile"></param>
        private void InitDetailDgv(DoubleBufferDataGridView dgv, string configFile)
        {
            // Sets up dgvDetail, the one-row grid of the underlying: columns from the file, header
            // height matched to the exchange picker plus 2, the first column header in the main
            // colours, and a selection colour equal to the background so only the painted frame
            // marks selection.
            dgv.Columns.Clear();
            dgv.DataSource = null;
            dgv.BorderStyle = BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.AllowDrop = false;
            dgv.InitColumns(configFile, false); //初始化列
            dgv.AutoGenerateColumns = false;
            dgv.setStyle(GlobalValues.DrabetorGe, true); 
            dgv.VirtualMode = true;
            dgv.GridColor = GlobalValues.MainBackColor;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.BackgroundColor = GlobalValues.MainBackColor;
            dgv.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgv.ColumnHeadersHeight =  this.zdCMBExchange.Height + 2;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgv.Columns[0].HeaderCell.Style.ForeColor = GlobalValues.MainFontColor;
            dgv.Columns[0].HeaderCell.Style.BackColor = GlobalValues.MainBackColor;
            dgv.RowsDefaultCellStyle.SelectionBackColor = GlobalValues.MainBackColor;
            // Handlers are attached here only; rstDetailDgv restyles without attaching them again.
            dgv.CellClick += Dgv_CellClick;
            dgv.RowPostPaint += Dgv_RowPostPaint;
            dgv.CellDoubleClick += Dgv_CellDoubleClick;
            dgv.CellFormatting += Dgv_CellFormatting;
            dgv.Leave += Dgv_Leave;
        }

        private void Dgv_Leave(object sender, EventArgs e)
        {
            // Losing focus clears the flag and repaints, so the frame is drawn in the background
            // colour.
            this.IsSelDgvDatailFlag = false;
            this.dgvDetail.Refresh();
        }

        private void Dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Draws a 2-pixel frame just below the header: selection colour after a click on
            // dgvDetail, background colour otherwise, which paints over the earlier frame.
            Pen p = new Pen(GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor, 2);
            if (!IsSelDgvDatailFlag)
            {
                p = new Pen(GlobalValues.MainBackColor, 2);
            }
            // The frame is the grid width less 2 when the displayed columns reach past the grid,
            // otherwise the displayed column total.
            if(GetColumnsWidth(this.dgvDetail, DataGridViewElementStates.Displayed) > this.dgvDetail.Width)
            {
                e.Graphics.DrawRectangle(p, 1, this.dgvDetail.ColumnHeadersHeight, this.dgvDetail.Width - 2, this.dgvDetail.rowHeight - 3);
            }
            else
            {
                e.Graphics.DrawRectangle(p, 1, this.dgvDetail.ColumnHeadersHeight, GetColumnsWidth(this.dgvDetail, DataGridViewElementStates.Displayed), this.dgvDetail.rowHeight - 3);
            }
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header double-clicks and an empty grid, then raises both events with
            // dgvDetail as sender.
            if (this.dgvDetail.DataSource == null || e.RowIndex < 0)
            {
                return;
            }
            if (DataGridView_SelectionChange != null)
            {
                DataGridView_SelectionChange(sender, e);
            }

            if (DataGridViewCell_DblClick != null)
            {
                DataGridViewCell_DblClick(sender, e);//触发双击事件
            }
        }

        private void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                string name = dgv.Columns[e.ColumnIndex].Name;

                // Colours dgvDetail cells from the bound StockInfo; rows bound to anything else
                // are left alone.
                StockInfo info = dgv.Rows[e.RowIndex].DataBoundItem as StockInfo;

                if (info == null)
                {
                    return;
                }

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
                else if (name == "nominalPrice")
                {
                    e.CellStyle.ForeColor = info.Color_nominalPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (name == "UpDownFlag")
                {
                    // UpDownFlag shares the upDown colour.
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                
                // When the current price is "—" and its colour is none of the buy, sell or plain
                // row colours, every cell of the row falls back to the plain row colour; name is
                // handled afterwards, so it keeps the title colour and the 10-point font.
                if (info.currPrice == "—" && info.Color_currPrice != GlobalValues.buyForeColor && info.Color_currPrice != GlobalValues.saleForeColor && info.Color_currPrice != GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor)
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }

                if (name == "name")
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    e.CellStyle.Font = ZDFontConfig.FontDefault.Font10;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and an empty grid leave the frame state unchanged.
            if (this.dgvDetail.DataSource == null || e.RowIndex < 0)
            {
                return;
            }
            this.IsSelDgvDatailFlag = true;
            this.dgvDetail.Refresh();
        }

        /// <summary>
        /// On a new contract, chooses between week and month series: when the contract's commodity
        /// number ends in "W" after its last "_" and the product has no entries outside "_W", the
        /// week type is chosen, otherwise month. If that type is already selected the handler is
        /// called directly, since setting the same index raises no change.
        /// </summary>
        private void zdCMBContrat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var selectValue = zdCMBContrat.SelectedItem as UseContract;
                string code = selectValue.FOptionContractNo;
                // The same-code check uses CurOptionCode, which the option-type handler sets to
                // the contract number.
                if (CurOptionCode != "" && CurOptionCode == code)
                {
                    return;
                }
                GlobalFunctions.getStockInfoFutures(code);
                // Only entries whose commodity number does not end in "_W" are kept here; the
                // option-type handler rebuilds optionLst with all of them.
                optionLst = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.FOptionCommodityNo == selectValue.FOptionCommodityNo && p.commodityNo.Substring(p.commodityNo.Length - 2) != "_W");

                string[] arrCode = selectValue.FCommodityNo.Split('_');

                if (arrCode[arrCode.Length - 1] == "W" && optionLst.Count == 0)
                {
                    if (comboBox_OptionType.SelectedIndex == 0)
                    {
                        // Direct call with null sender and arguments; the handler reads neither.
                        comboBox_OptionType_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        comboBox_OptionType.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (comboBox_OptionType.SelectedIndex == 1)
                    {
                        comboBox_OptionType_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        comboBox_OptionType.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reapplies InitDetailDgv's styling without reloading columns or attaching handlers; the
        /// column-0 header colours are set only when columns exist.
        /// </summary>
        private void rstDetailDgv(DoubleBufferDataGridView dgv)
        {
            dgv.BorderStyle = BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.AllowDrop = false;
            dgv.AutoGenerateColumns = false;
            dgv.setStyle(GlobalValues.DrabetorGe, true); //风格
            dgv.VirtualMode = true;
            dgv.GridColor = GlobalValues.MainBackColor;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.BackgroundColor = GlobalValues.MainBackColor;
            dgv.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgv.ColumnHeadersHeight = this.zdCMBExchange.Height + 2;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            if (dgv.Columns.Count > 0)
            {
                dgv.Columns[0].HeaderCell.Style.ForeColor = GlobalValues.MainFontColor;
                dgv.Columns[0].HeaderCell.Style.BackColor = GlobalValues.MainBackColor;
            }
            dgv.RowsDefaultCellStyle.SelectionBackColor = GlobalValues.MainBackColor;
        }

        /// <summary>
        /// Pairs options by strike text: one StockOptionInfo per distinct FOptionStrikePrice, in
        /// order of first appearance, updated from the first "R" entry and then the first "F"
        /// entry, each of which gets a back-reference to the row. Example: R@100, R@110, F@100 give
        /// row 100 with both sides and row 110 with R only.
        /// </summary>
        private void changeListT(List<StockInfo> list)
        {
            IEnumerable<IGrouping<string, StockInfo>> joins = list.GroupBy(x => x.FOptionStrikePrice);
            // optionTLst is cleared and refilled in place, and SetDgvByYM wraps this same list in
            // its BindingList.
            optionTLst.Clear();
            foreach (IGrouping<string, StockInfo> joinLst in joins)
            {
                StockOptionInfo sInfo = new StockOptionInfo();
                optionTLst.Add(sInfo);
                StockInfo RInfo = joinLst.FirstOrDefault(x => x.FOptionType == "R");
                if (RInfo != null)
                {
                    RInfo.StockOptionInfo = sInfo;
                    sInfo.Update(RInfo);
                }

                StockInfo FInfo = joinLst.FirstOrDefault(x => x.FOptionType == "F");
                if (FInfo != null)
                {
                    FInfo.StockOptionInfo = sInfo;
                    sInfo.Update(FInfo);
                }
            }
        }

        private void zdMarketGridViewContainer1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Container resizes reuse Dgv_SizeChanged to lay the columns out again and
                // re-centre the grid.
                this.Dgv_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Like Dgv_SizeChanged but sizes the grid to all Visible columns rather than the Displayed
        /// ones.
        /// </summary>
        public void ReSetSizechange()
        {
            try
            {
                this.dgvOption.ReSetDgvSizeByParent(this.zdMarketGridViewContainer1.Width - 60);
                this.dgvOption.Width = GetColumnsWidth(this.dgvOption, DataGridViewElementStates.Visible) + 2;
                this.dgvOption.Left = (this.zdMarketGridViewContainer1.Width - this.dgvOption.Width) / 2;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DgvOption_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // On the column 27 header, the popup shows only while the pointer is in a 16-pixel
            // band just inside the cell's right edge, more than 2 pixels from its top and bottom,
            // and only while canTradeOptionFlag is set. Anywhere else it is hidden.
            if (e.ColumnIndex == 27 && e.RowIndex < 0)
            {
                if (e.X > this.dgvOption.Columns[e.ColumnIndex].Width - 18 && e.X < this.dgvOption.Columns[e.ColumnIndex].Width-2 && e.Y < this.dgvOption.ColumnHeadersHeight-2 && e.Y > 2 && GlobalValues.canTradeOptionFlag)
                {
                    this.SetPopFormData();
                    Point p = this.PointToScreen(Control.MousePosition);
                    this.flyoutPanel1.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Left;  //控制飘出层位置在左边
                    // The flyout's x is half the sum of this control's width and column 27's
                    // width, y is 5 pixels below the converted pointer. Example: a control 998
                    // wide and a 60-pixel column give x 529.
                    int x = (this.Width + this.dgvOption.Columns[e.ColumnIndex].Width) / 2;
                    int y = p.Y +5;
                    this.flyoutPanel1.ShowBeakForm(new Point(x, y), true);
                }
                else
                {
                    if(this.flyoutPanel1 != null)
                    {
                        this.flyoutPanel1.HidePopup(true);
                    }
                }
            }
            else
            {
                if (this.flyoutPanel1 != null)
                {
                    this.flyoutPanel1.HidePopup(true);
                }
            }
        }

        /// <summary>
        /// Sets the five value labels of the flyout before DgvOption_CellMouseMove shows it.
        /// </summary>
        public void SetPopFormData()
        {
            label7.Text = "aaaaa";
            label8.Text = "bbbbb";
            label9.Text = "cccc";
            label10.Text = "dd";
            label11.Text = "e";
            
        }

        /// <summary>
        /// Rebuilds the month list for the selected contract: index 0 keeps entries whose commodity
        /// number ends in "_W", other indexes the rest, both limited to the contract's
        /// FOptionContractNo. Then it refills the month combo under isBusy, records contract and
        /// exchange, shows the exercise style, binds the underlying to dgvDetail, rebinds the chain
        /// and re-raises the selection.
        /// </summary>
        private void comboBox_OptionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_OptionType.SelectedIndex == 0)
                {
                    label_selectYearMonth.Text = GlobalFunctions.getTxtByKey("ZDOption_lbl_Week");
                }
                else
                {
                    label_selectYearMonth.Text = GlobalFunctions.getTxtByKey("ZDOption_selectYearMonth");
                }
                // Returns after updating the label when no contract is selected, as happens during
                // InitCmb.
                var selectValue = zdCMBContrat.SelectedItem as UseContract;
                if (selectValue == null)
                {
                    return;
                }
                string code = selectValue.FOptionContractNo;
                GlobalFunctions.getStockInfoFutures(code);
                optionLst = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.FOptionCommodityNo == selectValue.FOptionCommodityNo);

                if (comboBox_OptionType.SelectedIndex == 0)
                {
                    yearMonthList = optionLst.Where(p => p.FOptionContractNo == code && p.commodityNo.Substring(p.commodityNo.Length - 2) == "_W")
                                         .Select(p => p.FOptionMonth)
                                         .Distinct()
                                         .OrderBy(a => a).ToList();
                }
                else
                {
                    yearMonthList = optionLst.Where(p => p.FOptionContractNo == code && p.commodityNo.Substring(p.commodityNo.Length - 2) != "_W")
                                        .Select(p => p.FOptionMonth)
                                        .Distinct()
                                        .OrderBy(a => a).ToList();
                }


                // Same busy refill as in Futures: clearing and setting -1 empties the grid, and
                // index 0 is selected without binding.
                this.isBusy = true;
                comboBox_YearMonth.Properties.Items.Clear();
                comboBox_YearMonth.Text = "";
                comboBox_YearMonth.SelectedIndex = -1;
                comboBox_YearMonth.Properties.Items.AddRange(yearMonthList.ToArray());
                comboBox_YearMonth.SelectedIndex = 0;
                this.isBusy = false;
                // CurOptionCode now holds the contract number; CurOptionExchange comes from the
                // first entry of optionLst.
                this.CurOptionCode = code;
                this.CurOptionExchange = optionLst.FirstOrDefault().jiaoyisuo;
                // Exercise style "A" and "E" each map to a localised text; any other value leaves
                // the label empty.
                if (selectValue.FOptionStyle == "A")
                {
                    this.lblOptionTypeVal.Text = GlobalFunctions.getTxtByKey("ZDOption_OptionStytle1");
                }
                else if (selectValue.FOptionStyle == "E")
                {
                    this.lblOptionTypeVal.Text = GlobalFunctions.getTxtByKey("ZDOption_OptionStytle2");
                }
                else
                {
                    this.lblOptionTypeVal.Text = "";
                }

                // dgvDetail is cleared first so it stays empty when the underlying cannot be
                // resolved.
                this.dgvDetail.DataSource = null;
                var underlyingProductInfo = GlobalFunctions.getStockInfoFutures(code);
                if (underlyingProductInfo != null)
                {
                    List<StockInfo> sList = new List<StockInfo>();
                    sList.Add(underlyingProductInfo);
                    this.dgvDetail.DataSource = new BindingList<StockInfo>(sList);
                }


                // The explicit call binds the first month now that isBusy is false, and clears
                // code1 if it was set.
                this.comboBox_YearMonth_SelectedIndexChanged(comboBox_YearMonth, new EventArgs());

                StockInfo selJdInfo = null;
                // Re-resolves the selected row for selOp's side after rebinding; an empty right
                // side ends here without raising the event.
                if (dgvOption != null && dgvOption.SelectedRows != null && dgvOption.SelectedRows.Count > 0)
                {
                    StockOptionInfo info = dgvOption.SelectedRows[dgvOption.SelectedRows.Count - 1].DataBoundItem as StockOptionInfo;
                    if (selOp == "1")
                    {
                        selJdInfo = GlobalFunctions.getStockInfoFutures(info.code);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(info.codeF))
                        {
                            return;
                        }
                        selJdInfo = GlobalFunctions.getStockInfoFutures(info.codeF);
                    }
                    GlobalValues.currSelectedStockInfo = selJdInfo;
                    if (DataGridView_OptionSelectionChange != null)
                        DataGridView_OptionSelectionChange(selJdInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 内部类
        /// <summary>
        /// One option product for the product picker; pCodeQihuo is the picker value and
        /// nameAndcode the displayed text.
        /// </summary>
        public class Products
        {
            /// <summary>
            /// 产品名
            /// </summary>
            public string pName { get; set; }
            /// <summary>
            /// 普通产品代码
            /// </summary>
            public string pCode { get; set; }
            /// <summary>
            /// 指示为 期权 还是期货
            /// </summary>
            public string OF { get; set; }
            /// <summary>
            /// 交易所代码
            /// </summary>
            public string exchangeCode { get; set; }
            /// <summary>
            /// 期权代码
            /// </summary>
            public string pCodeQihuo { get; set; }

            /// <summary>
            /// Display text for pickers and popup widths. Example: pName "Gold" with pCodeQihuo
            /// "GC" gives "Gold[GC]".
            /// </summary>
            public string nameAndcode
            {
                get
                {
                    return pName + "[" + pCodeQihuo + "]";
                }
            }


        }
        #endregion
    }
}
