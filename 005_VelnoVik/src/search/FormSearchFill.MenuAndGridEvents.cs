/*
 * Handles the right-click menu, grid events and cross-window linkage of FormSearchFill, the form
 * that lists trade fills by market. Menu handlers work out which grid is in front from the nested
 * tab controls, or from the menu that raised the click, and then open a modal dialog, refresh,
 * resize columns or export to an Excel file. Cell-formatting handlers color the buySale, okNumber
 * and addReduce cells from each row's bound object. Double-click handlers turn the row's code into
 * a StockInfo and pass it on through the InfoHandler event. The three Synchro methods raise
 * InfoHandler under a GlobalValues flag that is cleared while listeners run and set again
 * afterwards, even when a listener throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid;
using BaseLib;
using CommonClassLib;
using FenneLio;
using WeifenLuo.WinFormsUI.Docking;
using System.Runtime.InteropServices;
using GroupTradeLib;
using DevExpress.XtraPrinting;
using System.IO;

namespace VelnoVik.search
{
    public partial class FormSearchFill : DummyDoc, FormInterface
    {
        #region 右键菜单

        //============================================= 右键菜单设置列头 ===========================================
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体右键菜单设置列头显示操作");
                DoubleBufferDataGridView dataGridViewTemp = null;
                // dataGridViewTemp and fileString stay null and empty unless one branch below
                // matches, and the check after the branches needs both to be set before any dialog
                // opens.
                String fileString = "";
                // The grid is chosen by comparing tab captions as text: the outer tab's caption,
                // the inner stock tab's caption, and the captions of each known page.
                String selectTab = tabControl_FillSearch.SelectedTab.Text;
                String stockTypeSelectTab = tabControl_FillStockSearch.SelectedTab.Text;
                String futuresTypeSelectTab = tabControl_filledfutures.SelectedTab.Text;
                String stockHK = tabPageStockHK.Text;
                String futures = tabPageFutures.Text;
                String stockCN = tabPageStockCN.Text;
                String futuresCN = tabPageFuturesCN.Text;
                String stockAM = tabPageStockAM.Text;
                String spotGold = tabPageSpotGold.Text;
                String stockKRX = tabPageStockKRX.Text;

                // The stock tab holds its own tab control of markets, so a stock grid matches only
                // when both the outer caption and the inner caption agree; HK, AM and KRX are each
                // tested this way in separate branches.
                if (selectTab == tabPageStock.Text && stockTypeSelectTab == stockHK)
                {
                    // Each branch pairs a grid with the GlobalValues path of its column-display
                    // file, and the pair must stay matched because the dialog and the later notice
                    // both use the file string.
                    fileString = GlobalValues.ColumnDisplayFile_Fill_StockHK;
                    dataGridViewTemp = dataGrid_FillStockHK;
                }
                else if (selectTab == futures)
                {
                    // Inside the futures tab the inner page object, not its caption, picks the
                    // total, detail, tiaoqi or INE grid; if no page matches, both values stay
                    // unset and nothing opens.
                    if (tabControl_filledfutures.SelectedTab == tabPage_total)
                    {
                        fileString = GlobalValues.ColumnDisplayFile_Fill_FuturesTotal;
                        dataGridViewTemp = dataGrid_FillFuturesTotal;
                    }
                    else if (tabControl_filledfutures.SelectedTab == tabPage_detail)
                    {
                        fileString = GlobalValues.ColumnDisplayFile_Fill_Futures;
                        dataGridViewTemp = dataGrid_FillFutures;
                    }
                    else if (tabControl_filledfutures.SelectedTab == tabPage_tiaoqi)
                    {
                        fileString = GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi;
                        dataGridViewTemp = dataGrid_FillFutures_TiaoQi;
                    }
                    else if (tabControl_filledfutures.SelectedTab == tabPage_INE)
                    {
                        fileString = GlobalValues.ColumnDisplayFile_Fill_INE;
                        dataGridViewTemp = dataGrid_FillINE;
                    }
                }
                else if (selectTab == stockCN)
                {
                    // Domestic stock is matched on the outer caption alone, unlike the HK, AM and
                    // KRX pages, which sit inside the stock tab.
                    fileString = GlobalValues.ColumnDisplayFile_Fill_StockCN;
                    dataGridViewTemp = dataGrid_FillStockCN;
                }
                else if (selectTab == futuresCN)
                {
                    // This branch chooses by the menu that was opened: the total grid has its own
                    // menu (MarketPopMenuFilledTotal), and the detail grid has the shared one.
                    if (((ToolStripItem)sender).Owner == MarketPopMenuFilledTotal)
                    {
                        fileString = GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal;
                        dataGridViewTemp = dataGrid_FillFuturesCN_Total;
                    }
                    else
                    {
                        fileString = GlobalValues.ColumnDisplayFile_Fill_FuturesCN;
                        dataGridViewTemp = dataGrid_FillFuturesCN;
                    }
                   
                }
                else if(selectTab == tabPageStock.Text && stockTypeSelectTab == stockAM)
                {
                    // The AM and KRX branches come after the futures branches, but each needs the
                    // stock caption on the outer tab, so they cannot overlap with the futures
                    // cases.
                    fileString = GlobalValues.ColumnDisplayFile_Fill_StockAM;
                    dataGridViewTemp = dataGrid_FillStockAM;
                }
                else if (selectTab == spotGold)
                {
                    fileString = GlobalValues.ColumnDisplayFile_Fill_SpotGold;
                    dataGridViewTemp = dataGrid_FillSpotGold;
                }
                else if (selectTab == tabPageStock.Text && stockTypeSelectTab == stockKRX)
                {
                    fileString = GlobalValues.ColumnDisplayFile_Fill_StockKRX;
                    dataGridViewTemp = dataGrid_FillStockKRX;
                }

                // A tab that matched none of the branches falls through silently, with no dialog
                // and no notice.
                if (dataGridViewTemp != null && fileString != "")
                {
                    // The dialog gets this form's key from GetFromKey together with the chosen
                    // file and grid. Only an OK result leads to the notification, so cancelling
                    // sends nothing.
                    FormSetColumnHead tempSetColumn = new FormSetColumnHead(GetFromKey(), fileString, dataGridViewTemp);
                    if (tempSetColumn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (InfoHandler != null)
                        {
                            //设置某个列头，需通知主界面
                            InfoData tempInfoData = new InfoData();
                            tempInfoData.InfoType = InfoType.Column_Head_Changed;
                            // The payload is the column-display file path, so a listener can tell
                            // which layout changed; the sending form is passed separately as this.
                            tempInfoData.Info = fileString;
                            InfoHandler(this, new InfoEvent(tempInfoData));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a tab control with no selected tab making SelectedTab.Text
                // throw, is only logged and the user sees no message.
                GlobalFunctions.logException(ex);
            }
        }

        //============================================= 右键菜单刷新菜单 ===========================================
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the refresh button's click handler, passing null for both sender and
                // args, so what that handler does here cannot depend on them.
                button_Frush_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //============================================= 右键菜单调整列宽菜单 ===========================================
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单调整列宽操作");

                // The handler walks from the clicked item to the ContextMenuStrip that owns it,
                // then to the control the menu was opened over. Each check returns quietly if the
                // chain breaks, for example when the item sits in a non-context menu or the menu
                // was opened over something other than a DataGridView.
                if(!(sender is ToolStripMenuItem))
                    return;
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
                if (!(tsmi.GetCurrentParent() is ContextMenuStrip)) return;
                ContextMenuStrip cms = tsmi.GetCurrentParent() as ContextMenuStrip;
                if (!(cms.SourceControl is System.Windows.Forms.DataGridView)) return;
                // This resizes the grid the menu was opened over, not the grid picked by the tabs,
                // so it works for any grid that shares this menu.
                GlobalFunctions.ChangeGridViewColumnWidth(cms.SourceControl as System.Windows.Forms.DataGridView, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 查询历史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SearchHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates to the search-history button handler with null sender and args. The
                // item is offered only on futures pages other than INE, as MarketPopMenu_Opening
                // arranges.
                this.button_searchHistory_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DataExport_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体右键菜单数据导出操作");

                String fileName = "";
                SaveFileDialog fileDialog = new SaveFileDialog();
                // The dialog starts at the C: drive root and offers only .xlsx files.
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                fileDialog.InitialDirectory = "C://";
                fileDialog.Filter = "excel files (*.xlsx)|*.xlsx";
                fileDialog.FilterIndex = 1;
                fileDialog.RestoreDirectory = true;
                String defaultName = "";
                // The default name follows the UI language: simplified and traditional Chinese
                // each get their own prefix, and any other language gets the English one. Each
                // prefix is followed by today's date as yyyyMMdd.
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    defaultName = "成交明细_" + DateTime.Now.ToString("yyyyMMdd");
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    defaultName = "成交明細_" + DateTime.Now.ToString("yyyyMMdd");
                }
                else
                {
                    defaultName = "Filldetail_" + DateTime.Now.ToString("yyyyMMdd");
                }
                int i = 1;
                // File.Exists is given a relative name, so it looks in the process's current
                // working directory. On a clash a counter is appended: if Filldetail_<date>.xlsx
                // and Filldetail_<date>_1.xlsx both exist, the loop tries _1, then _2, and stops
                // on _2 with i at 3.
                while (File.Exists(defaultName + ".xlsx"))
                {
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        defaultName = "成交明细_" + DateTime.Now.ToString("yyyyMMdd") + "_" + i;
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        defaultName = "成交明細_" + DateTime.Now.ToString("yyyyMMdd") + "_" + i;
                    }
                    else
                    {
                        defaultName = "Filldetail_" + DateTime.Now.ToString("yyyyMMdd") + "_" + i;
                    }
                    i++;
                }
                // The proposed name is the free name found above plus .xlsx, and the user can
                // still type or pick any other path.
                fileDialog.FileName = defaultName +  ".xlsx";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = fileDialog.FileName;
                }
                else
                {
                    // Cancelling returns before anything is deleted or written.
                    return;
                }
                try
                {
                    // An existing file at the chosen path is deleted before the export, so the
                    // export always writes to an empty path; the dialog's overwrite prompt, on by
                    // default, has already asked the user.
                    if (File.Exists(fileName))
                    {
                       File.Delete(fileName);
                    }
                }
                catch (Exception e0)
                {
                    // If the delete fails, for example because the file is locked by another
                    // program, a message looked up by key is shown and the export stops without
                    // writing anything.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100419")); 
                    GlobalFunctions.logException(e0);
                    return;
                }
                // outportFilledDetailDataList is handed the chosen path. The success message
                // appears only if it returns without throwing; otherwise the outer catch shows the
                // exception text and logs it.
                outportFilledDetailDataList(fileName);
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100055"));
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 系统设置菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体右键菜单打开选项窗体操作");
                // The settings dialog's InfoHandler is chained to this form's handler, so events
                // it raises reach the listeners attached at this moment. isSearchStyleFlag is set
                // before the modal dialog opens and is not cleared in this method.
                FormSetting myStyleSelf = new FormSetting();
                myStyleSelf.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
                GlobalValues.isSearchStyleFlag = true;
                // ShowDialog blocks until the settings window closes, and its result is not
                // checked.
                myStyleSelf.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 菜单被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体打开右键菜单操作");

                // This runs each time a grid menu wired to this handler opens; the menu being
                // opened arrives as the sender.
                ContextMenuStrip cms = sender as ContextMenuStrip;
                // A sender that is not a ContextMenuStrip ends the handler without changing any
                // menu.
                if (cms == null) return;
                Object sourceControl = cms.SourceControl;
                // Refresh and auto-size are single shared ToolStripItem instances. Adding an item
                // to a strip takes it away from any strip that held it before, so each opening
                // moves them into the menu being shown: Refresh at the top, auto-size at the
                // bottom.
                cms.Items.Insert(0, toolStripMenuItem_Refresh); //刷新菜单
                cms.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);

                // Search history is offered only when the outer tab is futures and the inner page
                // is not INE. In every other case it is taken out of this menu if it is there, so
                // it does not linger from an earlier opening.
                if (tabControl_FillSearch.SelectedTab == tabPageFutures
                    && tabControl_filledfutures.SelectedTab != tabPage_INE)
                {
                    cms.Items.Add(toolStripMenuItem_SearchHistory); //查询历史
                }
                else
                {
                    if (cms.Items.Contains(toolStripMenuItem_SearchHistory))
                    {
                        cms.Items.Remove(toolStripMenuItem_SearchHistory); //查询历史
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 右键菜单


        #region 数据Grid的RowAdd事件

        //============================================= 港股 ===========================================
        private void dataGrid_FillStockHK_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // All five RowsAdded handlers make the same call for their own grid, passing 0 to
                // displayDataGridRow. Any exception is logged and does not reach the grid.
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //============================================= 国内股票 ===========================================
        private void dataGrid_FillStockCN_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //============================================= 国内期货 ===========================================
        private void dataGrid_FillFutures_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //============================================= 国内期货 ===========================================
        private void dataGrid_FillFuturesCN_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //============================================= 国际股票 ===========================================
        private void dataGrid_FillStockAM_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion 数据Grid的RowAdd事件

        #region 数据Grid的行选中事件
        /// <summary>
        /// datagrid 选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillStockCN_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_FillStockHK_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_FillFutures_SelectionChanged(object sender, EventArgs e) { }

        #endregion 数据Grid的行选中事件


        #region 联动

        /// <summary>
        /// 同步查询/成交窗体
        /// </summary>
        public void SynchroSearchForm()
        {
            try
            {
                // linkageFlag switches all cross-window syncing off; while it is false, none of
                // the three Synchro methods raise anything.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (InfoHandler != null && GlobalValues.needSynSearchWin)
                {
                    // needSynSearchWin is a shared reentrancy guard. It is cleared while listeners
                    // run, so a listener that calls back into SynchroSearchForm finds it false and
                    // returns instead of looping.
                    GlobalValues.needSynSearchWin = false;

                    InfoData tempInfoData = new InfoData();
                    tempInfoData.InfoType = InfoType.Common_ActiveSearchTab;
                    // The payload is this form's key from GetFromKey, which identifies the form
                    // that asked for its search tab to be activated.
                    tempInfoData.Info = this.GetFromKey();
                    InfoHandler(this, new InfoEvent(tempInfoData));

                    // The flag is set again only after every listener returns. If one throws, the
                    // catch below sets it instead, so the guard cannot stay stuck off.
                    GlobalValues.needSynSearchWin = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynSearchWin = true;
            }
        }

        /// <summary>
        /// 同步所有窗体
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    // This follows the same guard pattern with needSynForm: a nested call made
                    // while listeners run returns early, and the flag is restored even when a
                    // listener throws.
                    GlobalValues.needSynForm = false;

                    InfoData tempInfoData = new InfoData();
                    tempInfoData.InfoType = InfoType.Common_SynchroForm;
                    tempInfoData.Info = this.GetFromKey();
                    InfoHandler(this, new InfoEvent(tempInfoData));

                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }
        /// <summary>
        /// 同步个股信息   
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // This follows the same pattern with needSynMarketInfo. The payload is the
                    // globally stored currSelectedStockInfo, not a parameter, so a caller must
                    // store the stock first, as sendStockInfo does.
                    GlobalValues.needSynMarketInfo = false;

                    InfoData tempInfoData = new InfoData();
                    tempInfoData.InfoType = InfoType.Common_SynchroStockInfo;
                    tempInfoData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(tempInfoData));

                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// 发送行情信息 
        /// </summary>
        /// <param name="stock"></param>
        public void sendStockInfo(StockInfo stock)
        {
            try
            {
                // While IsLoadingDataFlag is set, nothing is sent and the stored selection is left
                // unchanged.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                // A null stock or no attached listener also leaves the stored selection unchanged.
                if (stock != null && InfoHandler != null)
                {
                    // The stock is stored globally first because SynchroStockInfo reads it from
                    // GlobalValues. The store happens even when linkage is off, since the
                    // linkageFlag check is inside SynchroStockInfo.
                    GlobalValues.currSelectedStockInfo = stock;
                    SynchroStockInfo();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 联动
        #region no used code
        private void DataGridView_FillFuturesTotal_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_FillFuturesCN_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_FillFuturesCNTotal_SelectionChanged(object sender, EventArgs e) { }

        private void DataGrid_FillStockAM_SelectionChanged(object sender, EventArgs e) { }
        #endregion 未用的内容
        #region 详情

        /// <summary>
        /// 表格单元格格式化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillStockHK_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // Detail grids are bound to BaseLib.Bean.ChengJiaoDetailInfo, and the total grids below
                // are bound to ChengJiaoInfo.
                BaseLib.Bean.ChengJiaoDetailInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                // Only the buySale and okNumber columns are restyled, and every other cell keeps
                // the grid's style. buySale takes the configured buy or sale color, and a value
                // matching neither constant keeps the default color.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // okNumber is parsed to an integer by PaseInt, and any value above zero turns
                    // the text red. For example, 3 shows red, while 0 or a negative value keeps
                    // the default color.
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 表格单元格格式化事件,国内股票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillStockCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // The same two rules as the HK grid apply here: buy/sale color on buySale, and red
                // when okNumber parses above zero.
                BaseLib.Bean.ChengJiaoDetailInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if(GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 表格单元格格式化事件,国内期货-详情/条期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // This handler serves the futures detail grid with the same buySale and okNumber
                // rules as the stock grids.
                BaseLib.Bean.ChengJiaoDetailInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 表格单元格格式化事件,国内期货-调期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFutures_TiaoQi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // The tiaoqi grid is also bound to detail rows and colors them by the same two
                // rules.
                BaseLib.Bean.ChengJiaoDetailInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 表格单元格格式化事件,国内期货-总成交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFuturesTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // Total grids bind ChengJiaoInfo rows, so the cast targets that type; an as-cast
                // gives null for an object of any other type.
                ChengJiaoInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if((temp as ChengJiaoInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as ChengJiaoInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // The okNumber rule matches the detail grids: red when the parsed value is
                    // above zero.
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 表格单元格格式化事件,国内期货-详情/条期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // The domestic futures detail grid adds an addReduce rule to the buySale and
                // okNumber rules.
                BaseLib.Bean.ChengJiaoDetailInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // addReduce is always colored: the TRADE_KAIPING_KAICANG value takes the buy
                    // color, and every other value, empty included, takes the sale color. buySale,
                    // by contrast, leaves unknown values alone.
                    if (temp.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG) 
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else 
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 表格单元格格式化事件,国内期货-总成交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFuturesCNTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // The domestic futures total grid binds ChengJiaoInfo and applies the same three
                // column rules as its detail grid.
                ChengJiaoInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as ChengJiaoInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as ChengJiaoInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // As in the detail grid, the open value takes the buy color and any other
                    // value the sale color.
                    if (temp.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 表格单元格格式化事件,国际股票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillStockAM_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                int columnNum = e.ColumnIndex;

                // The AM stock grid uses the detail-row rules for buySale and okNumber only.
                BaseLib.Bean.ChengJiaoDetailInfo temp = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if ((temp as BaseLib.Bean.ChengJiaoDetailInfo).buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(temp.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 双击一条数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillStockHK_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体双击一条港股成交数据操作");

                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Header double-clicks give RowIndex -1 and are skipped by the range check, as are
                // rows past the end.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGridView.Rows.Count)
                {
                    BaseLib.Bean.ChengJiaoDetailInfo t = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                    // A row whose bound object is not a detail row, or whose code is null or
                    // empty, does nothing.
                    if (t != null && !String.IsNullOrEmpty(t.code))
                    {
                        // The code is looked up with getStockInfoStockHK, and a null result or no
                        // listener ends the action. sendStockInfo then stores the stock and syncs,
                        // unless data is loading or linkage is off.
                        StockInfo si = GlobalFunctions.getStockInfoStockHK(t.code);
                        if (si != null && InfoHandler != null)
                        {
                            sendStockInfo(si);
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
        /// 双击一条数据 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillStockCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体双击一条国内股票成交数据操作");

                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGridView.Rows.Count)
                {
                    BaseLib.Bean.ChengJiaoDetailInfo t = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                    if (t != null && !String.IsNullOrEmpty(t.code))
                    {
                        StockInfo si = GlobalFunctions.getStockInfoStockHK(t.code);
                        if (si != null && InfoHandler != null)
                        {
                            // Instead of going through sendStockInfo, this grid raises
                            // SelectMarket_Send_StockInfo straight to InfoHandler with the
                            // looked-up StockInfo. That skips the loading check, the linkage
                            // switch and the needSynMarketInfo guard, and leaves
                            // currSelectedStockInfo unchanged.
                            InfoData tempInfoData = new InfoData();
                            tempInfoData.InfoType = InfoType.SelectMarket_Send_StockInfo;
                            tempInfoData.Info = si;
                            InfoHandler(this, new InfoEvent(tempInfoData));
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
        /// 双击一条数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体双击一条期货成交明细数据操作");

                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGridView.Rows.Count)
                {
                    BaseLib.Bean.ChengJiaoDetailInfo t = dataGridView.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.ChengJiaoDetailInfo;

                    if (t != null && !String.IsNullOrEmpty(t.code))
                    {
                        // Futures rows turn the code into a StockInfo through getStockInfoFutures
                        // and then take the same sendStockInfo path as the HK grid.
                        StockInfo si = GlobalFunctions.getStockInfoFutures(t.code);
                        if (si != null && InfoHandler != null)
                        {
                            sendStockInfo(si);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 详情
    }
}
