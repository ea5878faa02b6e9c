/*
 * Connects the strategy trading form to shared lists in GlobalValues, sends requests to its owner,
 * opens strategy setup dialogs and fills the order panel from the selected strategy. Grids are
 * bound to GlobalValues collections. Some of those collections are refilled in place, so a grid
 * bound to one keeps the same reference. Requests go out by raising InfoHandler with an InfoData
 * whose numeric InfoType picks the action and whose Info carries the payload. Global flags such as
 * IsLoadingDataFlag, linkageFlag, needSynMarketInfo and isStrategyOnLocalFlag decide whether a
 * request is sent or which dialog opens. Most methods catch exceptions and log them through
 * GlobalFunctions.logException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using System.Security.Cryptography;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using BaseLib.Bean;


namespace VelnoVik
{
    /// <summary>
    /// 套利交易窗体
    /// </summary>
    public partial class FormStrategy3 : DummyDoc, FormInterface
    {
        /// <summary>
        /// 持仓行情单击事件
        /// </summary>
        private void Dgv_HoldList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The click is logged first, so the operation log records it even when the lookup
                // below fails.
                GlobalFunctions.logOperation("持仓查询窗体单击一条国际期货持仓数据操作");
                // The handler expects sender to be a DoubleBufferDataGridView; otherwise dgv is
                // null and the catch below logs the exception.
                var dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // A selected row bound to anything other than ChiCangInfo gives null and is
                    // skipped.
                    ChiCangInfo row = dgv.SelectedRows[0].DataBoundItem as ChiCangInfo;
                    if (row != null)
                    {
                        // Passes the holding's code to SelectMarketByStockInfo, which moves the
                        // selection in dgv_StrategyList to the strategy row with the same code.
                        SelectMarketByStockInfo(row.code);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 主动发送行情请求
        /// </summary>
        private void sendMarketDataRequestMessageReal()
        {
            try
            {
                // While data is still loading, no request is built or sent.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                NetInfo info = new NetInfo();
                info.code = CommandCode.MARKET01;

                // Called with both arguments null; its result is not stored in info.
                GlobalFunctions.generateMarketRequestStringByDataGridInfo((DataGridInfo)null, (StockInfo)null);
                info.todayCanUse = "+T";
                // With no subscriber, nothing is sent and nothing is logged.
                if (InfoHandler != null)
                {
                    InfoData data = new InfoData();
                    data.InfoType = 2026;//请求个股行情列表
                    // The owner dispatches on InfoType; Info carries the NetInfo built above.
                    data.Info = info;
                    InfoHandler(this, new InfoEvent(data));

                    // Logged only after the handler returned without throwing.
                    GlobalFunctions.logSended("请求策略行情：");
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送绑定整个行情列表请求
        /// </summary>
        public void BindMarketDataList()
        {
            try
            {
                try
                {
                    // InfoHandler is not checked for null here; with no subscriber the call
                    // throws, and the inner catch logs it.
                    InfoData data = new InfoData();
                    data.InfoType = 1231;//填充整个行情list
                    InfoHandler(this, new InfoEvent(data));
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Refills the displayed order collection from GlobalValues.WeiTuoDataListStrategy and
        /// binds dgv_OrderList to it if it is not bound yet.
        /// </summary>
        public void bindWeituoDataList()
        {
            try {
                // ToList copies the source into a local list before the switch to the UI thread,
                // so the loops below work on a fixed snapshot.
                List<WeiTuoInfo> l = GlobalValues.WeiTuoDataListStrategy.ToList();
                // From a non-UI thread, the refill runs on the UI thread through Invoke, because
                // the target collection may be a grid's DataSource; the else branch runs the same
                // steps directly.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        // Clearing and re-adding keeps the same collection instance, so the
                        // binding that BindData set up on dgv_OrderList stays valid.
                        GlobalValues.WeiTuoDataListStrategyShow.Clear();
                        if (l.Count > 0)
                        {
                            foreach (WeiTuoInfo ss in l)
                            {
                                GlobalValues.WeiTuoDataListStrategyShow.Add(ss);
                            }
                        }
                        
                        // DataSource is assigned only when the grid is unbound, so a grid already
                        // bound is not rebound on every refresh.
                        if(dgv_OrderList.DataSource==null)dgv_OrderList.DataSource = GlobalValues.WeiTuoDataListStrategyShow;
                        
                    }));
                }
                else {
                    GlobalValues.WeiTuoDataListStrategyShow.Clear();
                    if (l.Count > 0)
                    {
                        foreach (WeiTuoInfo ss in l)
                        {
                            GlobalValues.WeiTuoDataListStrategyShow.Add(ss);
                        }
                    }

                    if (dgv_OrderList.DataSource == null) dgv_OrderList.DataSource = GlobalValues.WeiTuoDataListStrategyShow;
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the detail entries of the order selected in dgv_OrderList in dgv_OrderListDetail;
        /// when checkBox_showOrderDeatilOnly is checked, only entries that pass ShowOrderOnly are
        /// listed.
        /// </summary>
        public void bindWeituoDetailDataList() {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        // With no selection this branch returns before clearing, so the detail
                        // grid keeps its previous rows; the non-Invoke branch clears first and
                        // ends empty.
                        if (dgv_OrderList == null || dgv_OrderList.SelectedRows.Count == 0)
                        {
                            return;
                        }
                        WeiTuoInfo info = dgv_OrderList.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                        // Unbinding first makes the grid rebuild even when the same list instance
                        // is assigned again.
                        dgv_OrderListDetail.DataSource = null;
                        if (checkBox_showOrderDeatilOnly.Checked)
                        {
                        // ToList turns the filtered sequence into a list, because
                        // DataGridView.DataSource needs an IList or IListSource, not a lazy
                        // IEnumerable.
                        dgv_OrderListDetail.DataSource = info.WeiTuoDataList.Where(x => ShowOrderOnly(x)).ToList();
                        }
                        else
                        {
                            dgv_OrderListDetail.DataSource =  info.WeiTuoDataList;
                        }

                        // The column exists only if the bound item type produced it, and the guard
                        // avoids an indexer exception. The column is visible only when
                        // hasInnerContract is true for the order's strategy.
                        if (dgv_OrderListDetail.Columns.Contains("addReduce"))
                        {
                            dgv_OrderListDetail.Columns["addReduce"].Visible = GlobalFunctions.hasInnerContract(info.strategyInfo);
                        }
                    }));
                }
                else {
                    // Cleared before the selection checks, so when nothing is selected or the row
                    // is not a WeiTuoInfo, the detail grid is left empty.
                    dgv_OrderListDetail.DataSource = null;
                    if (dgv_OrderList == null || dgv_OrderList.SelectedRows.Count == 0)  return;
                    WeiTuoInfo info = dgv_OrderList.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    // A selected row not bound to WeiTuoInfo ends the method with the grid already
                    // cleared.
                    if (info == null) return;
                    if (checkBox_showOrderDeatilOnly.Checked)
                    {
                        dgv_OrderListDetail.DataSource = info.WeiTuoDataList.Where(x => ShowOrderOnly(x)).ToList();
                    }
                    else
                    {
                        dgv_OrderListDetail.DataSource = info.WeiTuoDataList;
                    }
                    if (dgv_OrderListDetail.Columns.Contains("addReduce"))
                    {
                        dgv_OrderListDetail.Columns["addReduce"].Visible = GlobalFunctions.hasInnerContract(info.strategyInfo);
                    }
                }
               
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向DATAGRIDVIEW控件中填充行情列表数据
        /// </summary>
        public void BindData()
        {
            try
            {

                // Each grid receives a reference to a shared GlobalValues collection. Changes made
                // to that same instance, such as bindWeituoDataList's refill or the Remove in
                // DeleteStrategyCallbackHandle, act on the bound list.
                dgv_StrategyList.DataSource = GlobalValues.StrategyMarketDataList;
                dgv_OrderList.DataSource = GlobalValues.WeiTuoDataListStrategyShow;
                dgv_HoldList.DataSource = GlobalValues.StrategyHoldDataList;
                dgv_FillList.DataSource = GlobalValues.StrategyFillDataList;

                // The remaining grids bind the holding and fill lists in their in, spot and out
                // variants, each to its own GlobalValues list.
                dgv_holdList_in.DataSource = GlobalValues.ChiCangDataCNList;
                dgv_holdList_spot.DataSource = GlobalValues.ChiCangDetailDataListSpot;
                dgv_holdList_out.DataSource = GlobalValues.ChiCangDataList;
                dgv_fill_in_total.DataSource = GlobalValues.ChengJiaoDataListFuturesCN;
                dgv_fill_in_detail.DataSource = GlobalValues.ChengJiaoDetailDataListFuturesCN;
                dgv_FillList_spot.DataSource = GlobalValues.ChengJiaoDetailDataListSpot;
                dgv_fill_out_total.DataSource = GlobalValues.ChengJiaoDataList;
                dgv_fill_out_detail.DataSource = GlobalValues.ChengJiaoDetailDataList;
                dgv_RunLog.DataSource = GlobalValues.StrategyRunLogList;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求策略数据
        /// </summary>
        private void RequestStrategyData(TradeType tradeType)
        {
            try {
            InfoData data = new InfoData();
            // InfoHandler is raised without a null check, so the call throws when no handler is
            // attached and the catch logs it; the trade type rides in Info.
            data.InfoType = 1230;
            data.Info = tradeType;
            InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出策略
        /// </summary>
        private void LogOutStrategyData(TradeType tradeType)
        {
            try
            {
                InfoData data = new InfoData();
                // Same pattern as RequestStrategyData, with its own InfoType and the trade type as
                // payload.
                data.InfoType = 1233;
                data.Info = tradeType;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据选中的stockinfo，找到行情列表中对应的数据
        /// </summary>
        /// <param name="stock"></param>
        public void SelectMarketByStockInfo(StockInfo stock)
        {
            try
            {
                // Rows are scanned in order and the search stops at the first row whose code
                // matches; with no match the selection is unchanged.
                foreach (DataGridViewRow row in dgv_StrategyList.Rows)
                {
                    // Each row is expected to hold a StockInfo; a row that does not, or a null
                    // stock, throws and ends the search through the catch.
                    if ((row.DataBoundItem as StockInfo).code == stock.code)
                    {
                        row.Selected = true;
                        GlobalFunctions.displayDataGridRow(dgv_StrategyList, row.Index);
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 根据选中的stockinfo，找到行情列表中对应的数据
        /// </summary>
        /// <param name="strategyCode"></param>
        public void SelectMarketByStockInfo(string strategyCode)
        {
            try
            {
                // Turns the code into a StockInfo with GetStockInfoStrategy, then reuses the
                // code-based row search of the other overload.
                StockInfo stock = GlobalFunctions.GetStockInfoStrategy(strategyCode);
                SelectMarketByStockInfo(stock);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 根据指定类型加载对应的数据
        /// </summary>
        /// <param name="type"></param>
        public void ChangeSelectedStockInfoByType(string type)
        {
            try
            {
                // Same loading guard as sendMarketDataRequestMessageReal: nothing changes while
                // data is loading.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                GlobalFunctions.ChangeSelectedStockInfoByType(type, dgv_StrategyList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Sends GlobalValues.currSelectedStockInfo to the owner so other windows can follow the
        /// selection, but only when linkage is on.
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

                    // Clearing needSynMarketInfo during the call acts as a re-entry guard, so a
                    // call that loops back here sees false and does nothing.
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = 1169;//同步列表窗口数据
                    data.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(data));

                    // Set back after the handler returns; the catch also sets it, so a throwing
                    // handler does not leave syncing turned off.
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
        /// 新增策略
        /// </summary>
        private void linkLabel_AddStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                // Type 1 opens the dialog empty, for a new strategy.
                OpenStrategySetForm(1);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 修改策略
        /// </summary>
        private void linkLabel_ModifyStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {


                // Type 2 opens the dialog on the strategy selected in dgv_StrategyList.
                OpenStrategySetForm(2);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开策略设置窗体 //type ：1新增策略 #2 修改策略#3复制策略
        /// </summary>
        private void OpenStrategySetForm(int type)
        {
            try
            {
                // isStrategyOnLocalFlag picks the FormStrategyCreateNew dialog; otherwise
                // FormStrategyCreateSimple opens. The form writes the flag to settings when it
                // closes.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    OpenStrategySetFormFullTest(type);
                }
                else
                {
                    OpenStrategySetFormSimple(type);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Type 1 creates an empty dialog; any other type needs a selected strategy row, and the
        /// second constructor argument is true only for type 3.
        /// </summary>
        private void OpenStrategySetFormFull(int type)
        {
            try
            {

                FormStrategyCreate f = null;
                if (type == 1)
                {
                    f = new FormStrategyCreate(null, false);//新增
                }
                else
                {
                    // Without a selected row it returns silently and no dialog opens.
                    if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0) return;
                    StrategyCombination info = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    // A selected row whose StockInfo has no strategyInfo also opens no dialog.
                    if (info == null) return;

                    f = new FormStrategyCreate(info, type == 3);
                }
                // `+=` adds the delegates InfoHandler holds right now, so the dialog's requests
                // reach the same receivers; handlers added to this form later are not included.
                f.InfoHandler += InfoHandler;

                // The dialog is registered with AddForm before ShowDialog, which blocks until the
                // user closes it.
                GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same selection rules as OpenStrategySetFormFull, using FormStrategyCreateNew; type 3
        /// passes true as the second argument.
        /// </summary>
        private void OpenStrategySetFormFullTest(int type)
        {
            try
            {

                FormStrategyCreateNew f = null;
                if (type == 1)
                {
                    f = new FormStrategyCreateNew(null, false);//新增
                }
                else
                {
                    if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0) return;
                    StrategyCombination info = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (info == null) return;

                    f = new FormStrategyCreateNew(info, type == 3);
                }
                f.InfoHandler += InfoHandler;

                GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same selection rules, using FormStrategyCreateNew2, and it also loads the strategy's
        /// saved time sessions into the dialog.
        /// </summary>
        private void OpenStrategySetFormFullTest2(int type)
        {
            try
            {

                FormStrategyCreateNew2 f = null;
                if (type == 1)
                {
                    f = new FormStrategyCreateNew2(null, false);//新增
                }
                else
                {
                    if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0) return;
                    StrategyCombination info = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (info == null) return;

                    f = new FormStrategyCreateNew2(info, type == 3);
                    // Cleared first, so the dialog holds only the sessions stored on this
                    // strategy. A null or empty PersistTimeSettings leaves the dialog with none.
                    f.ClearTimeSettings();
                    if (info.PersistTimeSettings != null && info.PersistTimeSettings.Count > 0)
                    {
                        foreach (TimeSpanSession o in info.PersistTimeSettings)
                        {
                            f.AddTimeSettings(o);
                        }
                    }
                }
                f.InfoHandler += InfoHandler;

                GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same selection rules, using FormStrategyCreateSimple, which opens when
        /// isStrategyOnLocalFlag is false.
        /// </summary>
        private void OpenStrategySetFormSimple(int type)
        {
            try
            {

                FormStrategyCreateSimple f = null;
                if (type == 1)
                {
                    f = new FormStrategyCreateSimple(null, false);//新增
                }
                else
                {
                    if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0) return;
                    StrategyCombination info = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (info == null) return;

                    f = new FormStrategyCreateSimple(info, type == 3);
                }
                f.InfoHandler += InfoHandler;

                GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        private void FormStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略窗体关闭操作");
                // The settings of six grids are each saved with SavehangqingheadInfo, using the
                // file from GetConfigFileOrDefaultFile and the grid's own strFilePath.
                GlobalFunctions.SavehangqingheadInfo(dgv_StrategyList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_StrategyList.strFilePath), dgv_StrategyList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_OrderList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_OrderList.strFilePath), dgv_OrderList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_OrderListDetail, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_OrderListDetail.strFilePath), dgv_OrderListDetail.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_HoldList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_HoldList.strFilePath), dgv_HoldList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_FillList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_FillList.strFilePath), dgv_FillList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_RunLog, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_RunLog.strFilePath), dgv_RunLog.strFilePath);
                // Writes the inverted flag: local (true) is stored as "0" and not local as "1",
                // under common_strategy_server_type_flag in SelfParamSetConfig.
                GlobalFunctions.updateDictionaryValue("common", "common_strategy_server_type_flag", GlobalValues.isStrategyOnLocalFlag ? "0" : "1", GlobalValues.SelfParamSetConfig, true);

                // It shares the try with the saves above, so an exception in any save skips the
                // flag write and this removal.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示友好提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void ShowMsg(string msg)
        {
        }

        /// <summary>
        /// 删除策略后得到服务器返回得信息
        /// </summary>
        public void DeleteStrategyCallbackHandle(string userId, string fCode, bool success = true)
        {
            try
            {
                // Matches on both userId and fCode and takes the first hit. An item whose
                // strategyInfo is null throws inside the predicate, and the catch logs it.
                StockInfo info = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode).FirstOrDefault();
                // An unknown strategy returns silently, with no message even when success is
                // false.
                if (info == null) return;
                if (success)
                {
                    GlobalFunctions.logOperation(string.Format("策略删除成功userId={0}，fcode={1}", info.strategyInfo.userId, info.strategyInfo.fCode));
                    // Removing from StrategyMarketDataList changes the collection that BindData
                    // bound to dgv_StrategyList.
                    GlobalValues.StrategyMarketDataList.Remove(info);
                }
                else
                {
                    GlobalFunctions.logOperation(string.Format("策略删除失败userId={0}，fcode={1}", info.strategyInfo.userId, info.strategyInfo.fCode));
                    // On failure the list is left unchanged and a modal message box is shown.
                    MessageBox.Show("删除失败");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The buy button only hands off to DoOrderBuy; its exceptions are logged here.
        /// </summary>
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The sell button only hands off to DoOrderSale; its exceptions are logged here.
        /// </summary>
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdNumericUpDown1_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the operation is logged; no price field is changed here.
                GlobalFunctions.logOperation("策略交易窗体委托价格上下变动操作");
                if (sender is ZDNumericUpDown)
                {
                    var control = zdTextBoxBack2;
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdNumericUpDown2_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the operation is logged; the quantity is read elsewhere.
                GlobalFunctions.logOperation("策略交易窗体委托数量上下变动操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the order panel from currentStockInfo's strategy: direction, default price and
        /// quantity, the price formula label, the visibility of the setting markers, and each leg's
        /// code, side and quantity.
        /// </summary>
        public void fillOrderData()
        {
            try
            { 
                // Without a current item, a code or a strategy, the panel is left unchanged.
                if (currentStockInfo == null||GlobalFunctions.isNull(currentStockInfo.code))
                {
                    return;
                }
                if (currentStockInfo.strategyInfo == null)
                {
                    return;
                }
                GlobalValues.currMouseDoubleClickFlag = true;
                StrategyCombination info = currentStockInfo.strategyInfo;
                // The open/close label and combo box are shown only when hasInnerContract is true
                // for this strategy.
                bool innerFlag= GlobalFunctions.hasInnerContract(info);
                label_OpenClose.Visible = innerFlag;
                comboBox_KaiPing_type1.Visible = innerFlag;
                label_strategyName.Text = currentStockInfo.name;
                GlobalFunctions.fillDirect(zdTextBoxBack3);
                // The price comes from the opposite side: a buy takes currentStockInfo.salePrice
                // and a sell takes buyPrice, each passed through getMarketHideData.
                if (zdTextBoxBack3.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    zdTextBoxBack2.Text = GlobalFunctions.getMarketHideData(currentStockInfo.salePrice);
                }
                else
                {
                    zdTextBoxBack2.Text = GlobalFunctions.getMarketHideData(currentStockInfo.buyPrice);
                }
              
                // The quantity resets to 1 and the open/close combo to its first item, which must
                // exist or SelectedIndex throws.
                zdTextBoxBack1.Text = "1";
                comboBox_KaiPing_type1.SelectedIndex = 0;
               
                // priceTypeReal 1 picks PRICETYPE_CHAJIA; any other value picks PRICETYPE_BIJIA.
                label_difference.Text = info.priceTypeReal == 1 ? GlobalConstants.PRICETYPE_CHAJIA : GlobalConstants.PRICETYPE_BIJIA;
                string priceStr = label_difference.Text + " " + info.priceFormula;
                // The wrap width is the panel width minus the label's left and right padding; for
                // example, 300 minus 5 and 5 gives 290 pixels.
                label_difference.Text = FormStrategy3.CalWrap(priceStr, panel_FormStrategy1.Width - label_difference.Padding.Left - label_difference.Padding.Right, label_difference.Font);
                // The height allows 16 pixels per wrapped line plus 4; for example, 3 lines give
                // 3*16+4 = 52.
                int height = label_difference.Text.Split(new string[]{ "\r\n" }, StringSplitOptions.None).Length * 16 + 4;
                SetPanelHeight(height);

                // label2 shows when the sum of the three settings is positive; for example,
                // SuportQuantity 0, safeDeep 0 and mainRange 3 give 3, so it shows.
                if (((currentStockInfo.strategyInfo.SuportQuantity + currentStockInfo.strategyInfo.safeDeep+currentStockInfo.strategyInfo.mainRange)) > 0)
                {
                    label2.Visible = true;
                }
                else
                {
                    label2.Visible = false;
                }

                // Same sum test over eight settings, two of them strings parsed with PaseInt. A
                // positive total shows both label3 and label31.
                if (((currentStockInfo.strategyInfo.autoGuaDanSeconds + currentStockInfo.strategyInfo.autoZhuiBeiDongDots + currentStockInfo.strategyInfo.autoPingZhuDongDots + currentStockInfo.strategyInfo.autoZhiSunDot + currentStockInfo.strategyInfo.autoZhiSunZhuiBeiDongDots+ currentStockInfo.strategyInfo.autoZhiSunPingZhuDongDots+ GlobalFunctions.PaseInt(currentStockInfo.strategyInfo.manualZhuiDanBeyondNum)+ GlobalFunctions.PaseInt(currentStockInfo.strategyInfo.manualPingZhuDongBeyondNum))) > 0)
                {
                    label3.Visible =label31.Visible = true;
                }
                else
                {
                    label3.Visible =label31.Visible = false;
                }

                // At least two legs are needed; with fewer the indexer throws, the catch logs it,
                // and the panel stays partly filled.
                StrategyDetailDef item = info.selfList[0];
                labelP1.Text = item.code;
                // A direct of 1 is shown as buy; any other value is shown as sell.
                label7.Text = item.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                label8.Text = item.quantity+"";
                item = info.selfList[1];
                labelP2.Text = item.code;
                label12.Text = item.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                label11.Text = item.quantity + "";
                // The third leg is optional: panel_passive2 is shown only when it exists, and legs
                // after the third are not shown.
                if ( info.selfList.Count>2) {
                    panel_passive2.Visible = true;
                    item = info.selfList[2];
                    labelP3.Text = item.code;
                    label35.Text = item.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    label33.Text = item.quantity + "";
                } else
                {
                    panel_passive2.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



    }
}
