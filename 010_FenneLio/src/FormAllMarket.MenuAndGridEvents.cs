/*
 * Event handlers for a market-quotes form: they filter the futures grid by plate, and act on menu
 * commands that add, delete or clear entries in a per-exchange .cfg file. Other commands open
 * charts, contract PDFs, option views or column settings, and the grid handlers track selection,
 * start drags and save column widths. Most handlers read the active grid through GetCurDgvByMarket
 * and keep the selection in GlobalValues.currSelectedStockInfo and the form's currentStockInfo.
 * The handler object on BaseForm gets the selection too. After a change to the self-defined list
 * they raise GlobalEvents.OnMarketListItemChanged, and nearly all of them log exceptions rather
 * than letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.UITools;
using BaseLib.DraraVio;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using FenneLio.FormMarket;
using System.ComponentModel;
using NewsLib;

namespace FenneLio
{
    #region 综合行情窗体
    //综合行情窗体
    public partial class FormAllMarket : FormMarketBaseForm, FormInterface
    {
        #region 实例变量及构造函数
        /// <summary>
        /// 期货过滤
        /// </summary>
        void FilterCommodity(PlateCommodityInfo plate)
        {
            try
            {
                // The full collection for the current exchange is looked up first, because every
                // branch either binds it directly or filters it. If no entry matches Exchange,
                // reading StockDataCollection throws; the catch logs it and the finally still
                // refreshes the displayed rows.
                var allstock = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == Exchange).StockDataCollection;
                // A null plate or the "Common_All" plate means no filter.
                if (plate == null || plate.FPlateId == "Common_All")
                {
                    // Rebinding the same collection is skipped, but the early return still passes
                    // through the finally block, so the displayed rows are refreshed either way.
                    if (dgvFutures.DataSource == allstock)
                        return;
                    dgvFutures.DataSource = allstock;
                    // prvFuturesMain holds the key of whatever collection is bound: the exchange
                    // here, the synthetic plate key in the other branch.
                    prvFuturesMain = Exchange;
                }
                else
                {
                    List<StockInfo> currentStock = null;
                    DataGridInfo item = null;
                    if (plate.FPlateId == "stockFuture")
                    {
                        // Stock futures get a fixed cache key, the main-contract prefix followed
                        // by "_stockFuture".
                        var ExchangeCode = GlobalConstants.TRADE_HEYUE_TYPE_MAIN + "_stockFuture";
                        // Filtered collections are cached in GlobalValues.hangqingInfoList under
                        // their synthetic key. Only the first request for a plate builds one, and
                        // later requests reuse it.
                        item = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == ExchangeCode);
                        if (item == null)
                        {
                            // A stock is kept only if its commodityNo is in
                            // CommondityDataDicFutures and that entry's FisSFuture is "1". Stocks
                            // missing from the dictionary are dropped rather than throwing.
                            currentStock = allstock.Where(x => GlobalValues.CommondityDataDicFutures.ContainsKey(x.commodityNo) && GlobalValues.CommondityDataDicFutures[x.commodityNo].FisSFuture == "1").ToList();
                            item = new DataGridInfo();
                            item.exchangeNo = ExchangeCode;
                            // The cached collection is built from allstock as it is at this
                            // moment. Stocks added to allstock later do not appear in it, because
                            // the key then already exists and this block is skipped.
                            item.StockDataCollection = new BindingCollection<StockInfo>(currentStock);
                            GlobalValues.hangqingInfoList.Add(item);
                        }
                    }
                    else
                    {
                        // The key joins the prefix, group id and plate id with underscores. For
                        // example, group "G1" and plate "P2" give prefix + "_G1_P2", so the same
                        // plate id in two groups gets two cache entries.
                        var ExchangeCode = GlobalConstants.TRADE_HEYUE_TYPE_MAIN + "_" + plate.FPlateGroupId + "_" + plate.FPlateId;
                        item = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == ExchangeCode);
                        if (item == null)
                        {
                            // Only the plate-list rows matching both the group and the plate id
                            // are used as the membership list for the filter.
                            var plateList = GlobalValues.plateListFutures.Where(x => x.FPlateGroupId == plate.FPlateGroupId && x.FPlateId == plate.FPlateId).ToList();

                            // A stock is kept when any row of that membership list has the same
                            // commodity number. This is a linear search per stock, so the cost
                            // grows with stocks times plate rows.
                            currentStock = allstock.Where(x => plateList.FirstOrDefault(y => y.FComodityNo == x.commodityNo) != null).ToList();
                            item = new DataGridInfo();
                            item.exchangeNo = ExchangeCode;
                            item.StockDataCollection = new BindingCollection<StockInfo>(currentStock);
                            GlobalValues.hangqingInfoList.Add(item);
                        }
                    }
                    // Reached with item set in both branches, whether it was just built or found
                    // in the cache.
                    prvFuturesMain = item.exchangeNo;
                    dgvFutures.DataSource = item.StockDataCollection;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Runs on success, on the early return and after a logged exception, so the
                // visible-row refresh always follows a filter request.
                RefreshMarketTabDisplayRows();
            }
        }
        #endregion

        public void ResetGridViewScrollBarSize()
        {
            try
            {
                // The grid is cast to Control only to reach Height.
                var ctrl = (Control)GetCurDgvByMarket();
                // Shrinking and restoring the height by one pixel makes two resizes, so the grid
                // lays itself out again and recalculates its scroll bars without any net change in
                // size.
                ctrl.Height -= 1;
                ctrl.Height += 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 界面事件
        private void spMarketAll_Panel1_SizeChanged(object sender, EventArgs e)
        {

        }

        //是否显示持仓提示
        private void toolStripMenuItem_ShowHoldInfo_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示持仓表示操作");
                // The static IsShow flag follows the menu item's checked state, which was already
                // toggled before Click fires. A sender that is not a ToolStripMenuItem throws here
                // and is only logged.
                if ((sender as ToolStripMenuItem).Checked)
                {
                    ZDHoldInfoControl.IsShow = true;
                }
                else
                {
                    ZDHoldInfoControl.IsShow = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //是否显示十档
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示十档行情操作");
                // The check state is read from the named menu item, not from sender, and is handed
                // to the shared handler on BaseForm.
                base.BaseForm.handler.MultiLevelVisible = toolStripMenuItem_ViewTenMarket.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 右键菜单事件
        //选择合约
        private void toolStripMenuItem_SelectHeYue_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开设置合约操作");
                FormSelectHeYue formSelectHeYue = new FormSelectHeYue(Exchange);
                // The dialog forwards its info events to DummyDoc.TriggerEvent, the same channel
                // the chart commands below use.
                formSelectHeYue.InfoHandler += DummyDoc.TriggerEvent;
                GlobalFunctions.AddForm(formSelectHeYue);
                // ShowDialog blocks until the dialog closes. The list-changed event that follows
                // is then raised whatever the dialog result was.
                formSelectHeYue.ShowDialog();

                GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, Exchange);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //删除自选行情
        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单删除所选操作");

                var dgv = GetCurDgvByMarket();
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    List<string> lstconten = new List<string>();
                    string typeName = Exchange;
                    // The self-defined list for this exchange lives in SelfConfigPath, named
                    // SelfDefineMarketListNameStart + exchange + ".cfg".
                    string parentFileName = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + typeName + ".cfg";
                    // Only the first selected row is deleted, even if several rows are selected.
                    var curdata = dgv.SelectedRows[0].DataBoundItem as StockInfo;
                    //用户操作添加罗马数字标识，不允许操作行情数据列
                    if (!GlobalFunctions.isDataCanDel(curdata))
                    {
                        // A row that isDataCanDel rejects ends the command with a message before
                        // the file is read, so nothing is changed.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", curdata.code), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    if (File.Exists(parentFileName))
                    {
                        string[] fileContent = GlobalFunctions.getFileContent(parentFileName);
                        // The loop starts at index 1, so the file's first line is never copied
                        // into the list passed to SaveAddSelfDefineDetail.
                        for (int i = 1; i < fileContent.Length; i++)
                        {
                            string strDetailValue = fileContent[i];
                            // A line is dropped only when its code field equals the code.
                            string[] fields = strDetailValue.Split('@');
                            // Lines with fewer than two fields are kept as they are. For example,
                            // "X@CL@..." is dropped when curdata.code is "CL", while "CL" on its
                            // own is kept.
                            if (fields.Length < 2 || fields[1] != curdata.code)
                            {
                                lstconten.Add(strDetailValue);
                            }
                        }
                        GlobalFunctions.SaveAddSelfDefineDetail(lstconten, typeName);
                        // The row is removed from the grid only after the file has been saved, and
                        // only when the file exists. A missing file leaves the grid unchanged.
                        // It goes from the bound list, as Rows.Remove takes it on Windows; Mono's leaves the list as it was.
                        ((System.Collections.IList)dgv.DataSource).RemoveAt(dgv.SelectedRows[0].Index);

                        // Raised only on the path that saved the file and removed the row.
                        GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, Exchange);
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100001"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        //删除全部自选行情
        private void toolStripMenuItem_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单删除全部操作");
                var dgv = GetCurDgvByMarket();

                // An empty grid shows a message instead of asking for confirmation.
                if (dgv.Rows.Count > 0)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"),
                    MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        List<string> lstconten = new List<string>();
                        string typeName = Exchange;
                        string parentFileName = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + typeName + ".cfg";
                        //用户操作添加罗马数字标识，不允许操作行情数据列
                        for (int i = 0; i < dgv.Rows.Count; i++)
                        {
                            var curdata = dgv.Rows[i].DataBoundItem as StockInfo;
                            //用户操作添加罗马数字标识，不允许操作行情数据列
                            if (!GlobalFunctions.isDataCanDel(curdata))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", curdata.code), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                return;
                            }
                        }

                        if (File.Exists(parentFileName))
                        {
                            // Saving the still-empty lstconten list empties the detail part of the
                            // file. Its lines are not read at all in this handler.
                            GlobalFunctions.SaveAddSelfDefineDetail(lstconten, typeName);
                            // The rows go from the bound list, as Rows.Clear takes them on Windows; Mono's leaves the list as it was.
                            ((System.Collections.IList)dgv.DataSource).Clear();

                            GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, Exchange);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100001"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100002"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        //设置列头
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开设置列头操作");
                var dgv = GetCurDgvByMarket();
                // The column dialog edits the same layout file, strFilePath, that the grid later
                // rereads.
                FormSetPropertyDisplay formPropertyDisplay = new FormSetPropertyDisplay(dgv.strFilePath);

                //显示为对话框
                DialogResult dr = formPropertyDisplay.ShowDialog();
                if (dr != DialogResult.OK)
                    return;
                //刷新界面
                dgv.InitColumns(dgv.strFilePath, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //默认排序
        /// <summary>
        /// 重新加载配置文件，重设列头
        /// </summary>
        private void toolStripMenuItem_ReLoadConfig_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开默认排序操作");
                //重新加载表头配置文件
                GlobalFunctions.initMarketDataDisplaySelfDefine(Exchange);
                // The grid is reset only after the header configuration for this exchange has been
                // reloaded.
                RstDgvByExchange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 查看合约定义
        /// </summary>
        private void toolStripMenuItem_ViewContract_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开合约定义操作");
                var dgv = GetCurDgvByMarket();
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // The selected row's bound StockInfo supplies the commodity number used to
                    // build the PDF path.
                    StockInfo stock = dgv.SelectedRows[0].DataBoundItem as StockInfo;
                    // The path is built from the working directory. For example, commodityNo "CL"
                    // gives "<dir>\CommodityInfo\CL.PDF".
                    string filePath = GlobalFunctions.getCurrentDirectory() + "\\CommodityInfo\\" + stock.commodityNo + ".PDF";
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                                return;
                            // Process.Start opens the file with the program associated with PDF on
                            // the system. If that fails, the inner catch shows a message instead
                            // of logging, so the outer handler is not reached.
                            Process.Start(filePath);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormViewContract_NotPDFRead"));
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormViewContract_NotExists"));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 黄金版
        private void toolStripMenuItem_RelatedOptions_Click(object sender, EventArgs e)
        {
            // This handler has no try/catch, so any exception leaves it unlogged.
            if (dgvFutures.CurrentRow == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            // The market type is switched before the tab headers are rebuilt, and both happen
            // before the option data is requested.
            MarketType = ZDEnumCls.MarketType.Option;
            InitTabCtrlHeader(true);
            // The code is taken from the first cell of the futures grid's current row.
            var comodityNo = dgvFutures.CurrentRow.Cells[0].Value.ToString();
            ZDOptionInfo.Futures(comodityNo);
        }

        SearchInfo GetDgvStockSearchCondition()
        {
            // Assumes CurrentRow is not null, which its caller checks before calling. The stock
            // code is taken from the first cell.
            return new SearchInfo { stockCode = dataGrid_HangQing.CurrentRow.Cells[0].Value.ToString() };
        }

        private void toolStripMenuItem_RelatedWlnx_Click(object sender, EventArgs e)
        {
            if (dataGrid_HangQing.CurrentRow == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            MarketType = ZDEnumCls.MarketType.WarrantNXZ;
            // The search condition is stored in the field before ShowDataByCondition runs, because
            // that method takes no arguments.
            condition = GetDgvStockSearchCondition();
            ShowDataByCondition();
        }
        #endregion

        /// <summary>
        /// K线图
        /// </summary>
        private void toolStripMenuItem_PicKLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开K线图操作");
                InfoData info = new InfoData();
                // The chart handlers send only an info type through DummyDoc.TriggerEvent, with
                // this form as sender. No stock is attached to the event.
                info.InfoType = InfoType.Market_Send_Message_OpenPicKLine;
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 闪电图
        /// </summary>
        private void toolStripMenuItem_PicTicks_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开闪电图操作");
                InfoData info = new InfoData();
                info.InfoType = InfoType.Market_Send_Message_OpenPicTicks;
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 分时图
        /// </summary>
        private void toolStripMenuItem_PicMinute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开分时图操作");
                InfoData info = new InfoData();
                info.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新实时行情
        /// </summary>
        private void toolStripMenuItem_FrushStockMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单刷新实时行情操作");
                // The loading flag is cleared before the real-time request is sent again.
                GlobalValues.IsLoadingDataFlag = false;
                SendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单调整列宽操作");
                // Adjusts the widths of whichever grid GetCurDgvByMarket returns for the current
                // market.
                GlobalFunctions.ChangeGridViewColumnWidth(GetCurDgvByMarket(), false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //加入自选品种
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("右键菜单打开加入自选操作");
                var dgv = GetCurDgvByMarket();
                //如果有选中的行
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // Every selected row is added. The clicked menu item's Text is passed to
                    // addSelftDefine along with each row's StockInfo.
                    for (int i = 0; i < dgv.SelectedRows.Count; i++)
                    {
                        var curSelectStockInfo = dgv.SelectedRows[i].DataBoundItem as StockInfo;
                        //通用添加自选函数
                        GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, curSelectStockInfo, true);
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_SetAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单设置预警操作");
                InfoData info = new InfoData();
                // The info type is given as a plain number here, not as a named InfoType constant
                // like the chart commands use.
                info.InfoType = 2022;
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
                ContextMenuStrip sen = sender as ContextMenuStrip;
                if (sen == null)
                { return; }
                // Common preparation of the menu is done first, then any extra items in
                // AppendToolStripItemList are added to MarketPopMenu.
                GlobalFunctions.ContextMenuStripOpening(sen);
                //将新加菜单项添加进来
                if (AppendToolStripItemList != null)
                {
                    MarketPopMenu.Items.AddRange(AppendToolStripItemList);
                }
                // Opening the menu marks this form's dock panel as the active container on
                // BaseForm.
                BaseForm.ActiveContainer = ContainerDockPanel;
                // The shared alarm menu item carries the current selection in its Tag, captured
                // when the menu opens.
                GlobalValues.ToolStripMenuItem_SetAlarm.Tag = GlobalValues.currSelectedStockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 表格事件

        //单击行情表格的一行
        private void dataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体单击一条委托数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // RowIndex -1 is the header row and is ignored. A click also needs an existing
                // selection before DoDgvClick runs.
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0 && e.RowIndex != -1 && e.RowIndex <= dataGridView.RowCount)
                {
                    DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                    // The last argument, false, marks a single click. The double-click handler
                    // passes true to the same method.
                    DoDgvClick(dataGridView, row, e.ColumnIndex, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region Helper
        /// <summary>
        /// 选择框选择变化
        /// </summary>
        private void dataGrid_HangQing_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // When NeedSynMarketInfo is off, selection changes update nothing: not the global
                // selection, the footer or the handler.
                if (!GlobalValues.NeedSynMarketInfo)
                {
                    return;
                }
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    // With several rows selected, the last entry of SelectedRows becomes the
                    // current stock.
                    StockInfo tag = dataGridView.SelectedRows[dataGridView.SelectedRows.Count - 1].DataBoundItem as StockInfo;
                    if (tag != null)
                    {
                        //设置当前选择的信息
                        GlobalValues.currSelectedStockInfo = tag;
                    }
                    else
                    {
                        GlobalValues.currSelectedStockInfo = null;
                    }
                    // currentStockInfo gets tag even when it is null, matching the global value
                    // set just above.
                    currentStockInfo = tag;
                    //设置操作界面表尾信息
                    SetTabFooter(tag);

                    //设置当前合约
                    //这一个的处理主要是为了和交易面板配合，当在交易面板有改动的时候，修改行情面板的当前选择合约，
                    //从而触发行情面板的此事件但又不发生  合约选择变化  时触发的 ，除非 当前的合约 和 交易面板已经选择的合约不一致

                    /*事件被遍历，所以最后一个的时候先将事件从外头移除，到了循环最后再绑定上去*/
                    base.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                    // The form's own listener is detached while the handler's
                    // CurrSelectedStockInfo is set, so this assignment does not call back into
                    // Handler_SelectedStockInfoChanged. It is attached again right after.
                    base.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                    base.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;

                    // While Ctrl or Shift is held, as during multi-select, the selection is not
                    // synchronised to other panels.
                    bool ctrl = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                    bool shift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
                    // isAskedToSyn also suppresses synchronisation.
                    if (!isAskedToSyn && !ctrl && !shift)
                    {
                        SynchroStockInfo();
                    }
                }
                else
                {
                    // With no selection, both the form's and the global current stock are cleared.
                    // The handler is then updated with the listener detached, as above.
                    currentStockInfo = null;
                    GlobalValues.currSelectedStockInfo = null;
                    /*事件被遍历，所以最后一个的时候先将事件从外头移除，到了循环最后再绑定上去*/
                    base.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                    base.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                    base.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;

                    // Unlike the branch above, modifier keys are not checked here. Only
                    // isAskedToSyn stops the sync.
                    if (!isAskedToSyn)
                    {
                        SynchroStockInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HangQing_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling changes which rows are visible, so the displayed-row set is refreshed on
            // every scroll event.
            RefreshMarketTabDisplayRows();
        }

        private void dataGrid_HangQing_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Every drag entering the grid is accepted as a move, whatever data it carries.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //单元格单击鼠标按下
        private void dataGrid_HangQing_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The press point is stored for the mouse-move handler to measure drag distance. The
            // coordinates come from DataGridViewCellMouseEventArgs, which are relative to the cell
            // under the pointer.
            mouseDownPosition = new Point(e.X, e.Y);
        }

        //单元格单击鼠标移动
        private void dataGrid_HangQing_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Moves over header rows or the header cell, where RowIndex is below 0, never
                // start a drag.
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridView dataGridView = sender as DataGridView;
                if (e.Button == MouseButtons.Left && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0 && e.Clicks < 2)
                {
                    // A drag starts only after the pointer moves more than 10 pixels on either
                    // axis. For example, from (5,5) to (5,16) is 11 and starts a drag, while
                    // (15,15) is exactly 10 and does not.
                    if (Math.Abs(mouseDownPosition.X - e.X) > 10 || Math.Abs(mouseDownPosition.Y - e.Y) > 10)
                    {
                        // The dragged StockInfo is stored in GlobalValues.dragData before
                        // DoDragDrop. DoDragDrop blocks until the drop ends, so a drop target can
                        // read the data from there.
                        GlobalValues.dragData = (StockInfo)dataGridView.SelectedRows[0].DataBoundItem;

                        dataGridView.AllowDrop = true;
                        dataGridView.DoDragDrop(dataGridView.SelectedRows[0], DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 表格单元格事件
        //表格单元格双击
        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("综合市场行情列表窗体双击一条委托数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // The row index is bounds-checked against Rows.Count before the row is read.
                // Header double-clicks, at -1, are ignored.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGridView.Rows.Count)
                {
                    DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                    DoDgvClick(dataGridView, row, e.ColumnIndex, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //表格单元格格式化
        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
        //表格列头宽度改变
        private void dataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Width changes raised while columns are being initialised are not saved.
                // Otherwise building the columns would overwrite the stored layout.
                if (GlobalValues.isInitColumns)
                    return;
                // The config file, or its default, is prepared before the grid saves its column
                // header info.
                GlobalFunctions.GetConfigFileOrDefaultFile(DgvConfig);
                (sender as ZDGridBase).SaveColumnsHeadInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //表格添加行
        private void dataGrid_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // Each time rows are added, displayDataGridRow is called on the sending grid with
                // 0.
                GlobalFunctions.displayDataGridRow(sender as ZDGridBase, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
    #endregion




}
