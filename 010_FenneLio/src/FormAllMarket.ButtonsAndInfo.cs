/*
 * Handles the market form's user actions and incoming messages. It covers drag-and-drop reordering
 * of the self-selected list in dataGrid_HangQing, with the new order saved back, and the
 * search-panel buttons for the warrant filter. Keys and buttons forward InfoData messages through
 * DummyDoc.TriggerEvent, and the FormInterface entry points are SendInfoToFrom and WindowActived.
 * Both entry points do nothing until isLoaded is set, most of their branches depend on the
 * MarketType and Exchange fields, and the option chain is handled by ZDOptionInfo instead of the
 * grid tabs. InitialData wires events, texts and grid sizes, and InitialSearchPnl rebuilds the
 * filter choices from the selected exchange.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.UITools;
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using FenneLio.FormMarket;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormAllMarket : FormMarket.FormMarketBaseForm, FormInterface
    {
        #region 拖拽事件
        /// <summary>
        /// Moves the dragged row to the drop position in the bound BindingList&lt;StockInfo&gt; and
        /// then saves the whole list. The target row index i, and whether the drop point lies in
        /// the upper or lower half of that row, decide the new index. Any exception is logged.
        /// </summary>
        private void dataGrid_HangQing_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DataGridView dataGrid = sender as DataGridView;
                // With fewer than two rows there is nothing to reorder.
                if (dataGrid.Rows.Count < 2)
                {
                    return;
                }

                // Index of the last row shown on screen: with the first displayed row at 10 and 5
                // rows displayed, 10 - 1 + 5 = 14. The bounds are converted to screen coordinates
                // because DragEventArgs reports X and Y in screen coordinates.
                int displayedRows = dataGrid.FirstDisplayedScrollingRowIndex - 1 + dataGrid.DisplayedRowCount(true);

                Rectangle headerBounds = dataGrid.RectangleToScreen(new Rectangle(0, 0, dataGrid.Width, dataGrid.ColumnHeadersHeight));
                Rectangle rect = dataGrid.RectangleToScreen(dataGrid.GetRowDisplayRectangle(displayedRows, false));
                Point point = new Point();
                point.X = e.X;
                point.Y = e.Y;

                Rectangle rectangle = new Rectangle();
                int i = 0;
                // A drop on the column header is snapped to the top-left corner of row 0, so the
                // loop below finds row 0 and the upper-half branch places the item first.
                if (headerBounds.Contains(e.X, e.Y))
                {
                    Rectangle rowDisplayRectangle = dataGrid.GetRowDisplayRectangle(0, false);
                    rectangle = dataGrid.RectangleToScreen(rowDisplayRectangle);

                    point.X = rectangle.X;
                    point.Y = rectangle.Y;
                }
                else if (e.Y > rect.Y + rect.Height)
                {
                    // A drop below the last displayed row is moved two pixels above that row's
                    // bottom edge, so the point falls inside that row and in its lower half.
                    Rectangle rowDisplayRectangle = dataGrid.GetRowDisplayRectangle(displayedRows, false);
                    rectangle = dataGrid.RectangleToScreen(rowDisplayRectangle);

                    point.X = rectangle.X;
                    point.Y = rectangle.Y + rectangle.Height - 2;
                }

                i = 0;
                // Finds the row whose screen rectangle holds the point. If no row holds it, the
                // loop ends with i equal to RowCount and rectangle holding the last row checked.
                for (i = 0; i < dataGrid.RowCount; i++)
                {
                    Rectangle rowDisplayRectangle = dataGrid.GetRowDisplayRectangle(i, false);
                    rectangle = dataGrid.RectangleToScreen(rowDisplayRectangle);
                    if (rectangle.Contains(point.X, point.Y))
                    {
                        break;
                    }
                }

                //将当前行重新插入数据集合的合适位置
                BindingList<StockInfo> stockInfoList = dataGrid.DataSource as BindingList<StockInfo>;
                StockInfo stockInfo = null;
                int rowIndex = -1;

                // The dragged row is read from the drag data under the DataGridViewRow type name,
                // so the drag source has to store it under that format.
                DataGridViewRow currentDataRow = e.Data.GetData("System.Windows.Forms.DataGridViewRow") as DataGridViewRow;
                stockInfo = currentDataRow.DataBoundItem as StockInfo;
                rowIndex = currentDataRow.Index;
                // Dropping a row onto itself skips both the move and the save.
                if (i != rowIndex)
                {
                    //如果插入位置在从当前位置的下一行开始，则将行下移一位
                    if (point.Y - rectangle.Y >= rectangle.Height / 2)
                    {
                        // Lower half of row i, with rows A B C D. Dragging A (0) onto C (2)
                        // removes A, giving B C D, then Insert(2) gives B C A D. Dragging D (3)
                        // onto A (0) uses Insert(1) and gives A D B C. Removal shifts later
                        // indices down by one, which is why a downward move inserts at i and an
                        // upward move at i + 1.
                        if (i < dataGrid.RowCount - 1)
                        {
                            if (i > rowIndex)
                            {
                                stockInfoList.RemoveAt(rowIndex);
                                stockInfoList.Insert(i, stockInfo);
                            }
                            else
                            {
                                stockInfoList.RemoveAt(rowIndex);
                                stockInfoList.Insert(i + 1, stockInfo);
                            }
                        }
                        else
                        {
                            //移动到最后一行
                            if (i > rowIndex)
                            {
                                // Lower half of the last row, or a point below every row: the item
                                // is removed and appended, so it ends last.
                                stockInfoList.RemoveAt(rowIndex);
                                stockInfoList.Add(stockInfo);
                            }
                        }
                    }
                    else
                    {
                        // Upper half of row i: dragging A (0) onto C (2) removes A and inserts at
                        // 1, giving B A C D, just before C. An upward move inserts at i directly,
                        // because indices before the removed row do not shift.
                        if (i > rowIndex)
                        {
                            stockInfoList.RemoveAt(rowIndex);
                            stockInfoList.Insert(i - 1, stockInfo);
                        }
                        else
                        {
                            //如果插入位置在当前行之前，则直接将当前行移动到i位置
                            stockInfoList.RemoveAt(rowIndex);
                            stockInfoList.Insert(i, stockInfo);
                        }
                    }

                    // Reselects the moved item by reference, since its grid row index changed
                    // along with the list.
                    for (int j = 0; j < dataGrid.RowCount; j++)
                    {
                        if ((object)(dataGrid.Rows[j].DataBoundItem as StockInfo) == (object)stockInfo)
                        {
                            dataGrid.Rows[j].Selected = true;
                            break;
                        }
                    }
                    #region 保持自选股顺序

                    // Each entry is exchange@code@name@suffix, with the suffix number chosen by
                    // the item's market type. KRX and SGQ items use jiaoyisuo where the other
                    // types use jiaoyisuo_name. An item whose market type matches none of these
                    // branches is added as an empty string.
                    List<string> selfInfoList = new List<string>();
                    if (stockInfoList.Count > 0)
                    {
                        // Walks the list from last to first, so the saved list holds the display
                        // order reversed: for B C A D the entries are saved as D, A, C, B.
                        for (int j = stockInfoList.Count - 1; j >= 0; j--)
                        {
                            StockInfo info = stockInfoList[j];
                            string selfString = "";
                            if (info.MarketType == GlobalConstants.MarketType_StockHK)
                            {
                                selfString = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@1";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_StockCN)
                            {
                                selfString = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@2";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_StockAM)
                            {
                                selfString = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@3";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_FuturesOut)
                            {
                                selfString = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@4";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_FuturesInner)
                            {
                                selfString = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@5";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_KRX)
                            {
                                selfString = info.jiaoyisuo + "@" + info.code + "@" + info.name + "@8";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_SGQ)
                            {
                                selfString = info.jiaoyisuo + "@" + info.code + "@" + info.name + "@17";
                            }
                            selfInfoList.Add(selfString);
                        }
                        // The whole list is saved under the current Exchange after every move.
                        GlobalFunctions.SaveAddSelfDefineDetail(selfInfoList, Exchange);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 搜索事件
        #region 自选
        /// <summary>
        /// Opens the self-defined list manager modally; the click handler waits here until the
        /// dialog closes.
        /// </summary>
        private void btnSelfmarket_Click(object sender, EventArgs e)
        {
            try
            {
                FormSelfDefineManage selfDefine = new FormSelfDefineManage();
                selfDefine.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Opens the link read from the TradeFlag/NewStockLink setting, used as a format string:
        /// {0} receives the encoded user id and {1} the encoded password of the latest HK stock
        /// login. When that account is not logged in, both become empty strings. Process.Start then
        /// opens the resulting string.
        /// </summary>
        private void btnNewStock_Click(object sender, EventArgs e)
        {
            string url = GlobalFunctions.getIniValueFromDic("TradeFlag", "NewStockLink", GlobalValues.SystemSetConfig);
            string base64userId = string.Empty;
            string base64userPwd = string.Empty;

            if (AccountManager.StockHK.IsLoggedIn)
            {
                base64userId = GetBase64String(AccountManager.StockHK.LatestLoginInfo.userId);
                base64userPwd = GetBase64String(AccountManager.StockHK.LatestLoginInfo.userPwd);
            }

            Process.Start(string.Format(url, base64userId, base64userPwd));
        }
        /// <summary>
        /// Base64 of the Encoding.Default bytes, with the padding removed and + and / replaced by -
        /// and _ so the result fits in a URL. Example: "a&gt;" encodes to "YT4=" and becomes "YT4";
        /// "~~~" encodes to "fn5+" and becomes "fn5-".
        /// </summary>
        private string GetBase64String(string content)
        {
            return Convert.ToBase64String(Encoding.Default.GetBytes(content)).Replace("=", "").Replace("/", "_").Replace("+", "-");
        }
        #region 快捷键说明: Enter/F6 对应网上营业厅。
        /// <summary>
        /// Enter and F6 are consumed here. The form raises an InfoData of type
        /// Market_Send_Message_OpenPicMinute through DummyDoc and returns true, so the focused
        /// control never receives these keys. Every other key goes to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter || keyData == Keys.F6)
            {
                //进入网上营业厅窗体
                try
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        private void btnRegisterMarket_Click(object sender, EventArgs e)
        {
            try
            {
                // Logs the operation, then sends an InfoData with InfoType 1243 and no Info
                // through DummyDoc.TriggerEvent.
                GlobalFunctions.logOperation("行情窗体打开网上营业厅操作");
                InfoData io = new InfoData();
                io.InfoType = 1243;
                DummyDoc.TriggerEvent(this, new InfoEvent(io));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void btnShowCondition_Click(object sender, EventArgs e)
        {
            // The search panel is rebuilt from the selected exchange on every click, including the
            // click that hides it.
            InitialSearchPnl();
            pnlSearchCondition.Visible = !pnlSearchCondition.Visible;
        }
        private void ComboBox_exchange_WLNXZ_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A different warrant exchange changes the underlying and publisher choices, so
                // the panel is rebuilt.
                InitialSearchPnl();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The condition is captured from the panel into the condition field first, then
            // ShowDataByCondition refreshes the display.
            condition = GetSearchCondition();
            ShowDataByCondition();
        }
        private void btnResetSearch_Click(object sender, EventArgs e)
        {
            ResetSearchCondition();
        }
        private void btnCloseSearch_Click(object sender, EventArgs e)
        {
            pnlSearchCondition.Visible = false;
        }
        private void txtStockCode_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text also clears EditValue, so the editor falls back to its NullText,
            // which InitialSearchPnl sets to the localized "All" text.
            if (txtStockCode.Text.IsNull())
            {
                txtStockCode.EditValue = null;
            }
        }
        private void lblStockCodeAll_Click(object sender, EventArgs e)
        {
            // Clicking the label moves focus to the stock code editor.
            txtStockCode.Focus();
        }
        #endregion
        #region 实现公共接口FormInterface
        public void SendInfoToFrom(InfoData obj)
        {
            // Messages that arrive before isLoaded is set are dropped. The branches then either
            // forward the message unchanged through DummyDoc, switch market or tab, or refresh
            // views. Types 1038 and 1145 act only when the option exchange is shown. Invoke blocks
            // the caller until the UI thread has run the action; BeginInvoke does not wait.
            if (!isLoaded)
            {
                return;
            }
            if (obj.InfoType == 1038)
            {
                //更新记录信息
                if (MarketType == ZDEnumCls.MarketType.Option && this.Exchange == EXCHANGE_OPTION)
                {
                    ZDOptionInfo.RefreshDgv();
                    return;
                }
            }
            else if (obj.InfoType == 1178)//signalr 推送数据
            {
                // Invoke makes the caller wait until the forwarded event has run on the UI thread.
                this.Invoke(new Action(() =>
                {
                    DummyDoc.TriggerEvent(this, new InfoEvent(obj));
                }));
            }
            else if (obj.InfoType == 1197)//公共选项卡
            {
                DummyDoc.TriggerEvent(this, new InfoEvent(obj));
            }
            else if (obj.InfoType == 1239)//透传消息
            {
                DummyDoc.TriggerEvent(this, new InfoEvent(obj));
            }
            else if (obj.InfoType == 1077)
            {
                //接收到其他窗体(搜索窗体)激活消息后，激活当前窗体
                //激活窗体信息
                InfoData io = new InfoData();
                // Replies with type 1158, carrying the currently selected tab name.
                io.InfoType = 1158;
                io.Info = GlobalValues.currSelectedTabName;
                DummyDoc.TriggerEvent(this, new InfoEvent(io));
            }
            else if (obj.InfoType == 1169)
            {
                this.Invoke(new Action(() =>
                {
                    // isAskedToSyn keeps a nested 1169 request, raised while SelectStockInForm is
                    // running, from starting a second selection. The catch lets the flag be
                    // cleared even when the selection throws.
                    if (isAskedToSyn)
                    {
                        return;
                    }
                    isAskedToSyn = true;
                    try
                    {
                        SelectStockInForm();
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                    isAskedToSyn = false;
                }));
            }
            else if (obj.InfoType == 2012)//发送窗体颜色模式信息
            {
                SetFormColor();
            }
            else if (obj.InfoType == 1176)
            {
                //代表从左侧导航收到的
                PlateInfo plate = obj.Info as PlateInfo;
                // After the plate changes, the selected page of the HA or futures tab is recorded
                // together with the current Exchange in selectedStockGroup or
                // selectedFuturesGroup.
                ChangePlate(plate);
                if (MarketType == ZDEnumCls.MarketType.StockHA)
                {
                    selectedStockGroup = new pageInfo(tabHA.SelectedTabPage.Text, Exchange);
                }
                else if (MarketType == ZDEnumCls.MarketType.FuturesCN)
                {
                    selectedFuturesGroup = new pageInfo(tabFutures.SelectedTabPage.Text, Exchange);
                }
            }
            else if (obj.InfoType == 1099)
            {
                //根据品种代码选中一个期货品种
                UseContract uc = obj.Info as UseContract;
                // Info is read as a UseContract, and the commodity is selected by its
                // FCommodityNo.
                SelectCommodity(uc.FCommodityNo);
            }
            else if (obj.InfoType == 2026)
            {
                if (MarketType == ZDEnumCls.MarketType.Option && this.Exchange == EXCHANGE_OPTION)
                {
                    ZDOptionInfo.AskMarketInfo();
                    return;
                }
                RefreshMarketTabDisplayRows();
            }
            else if (obj.InfoType == 2030)
            {
                // Marshals to the UI thread only when called from another thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        SetBtnRegMarketVisible();
                    }));
                }
                else
                {
                    SetBtnRegMarketVisible();
                }
            }
            else if (obj.InfoType == 1146)
            {
                // Info is unboxed as an int tab code. Code 16 only sets MarketType to Option and
                // returns.
                var selectTabType = (int)obj.Info;
                if (selectTabType == 16)
                {
                    MarketType = ZDEnumCls.MarketType.Option;
                    return;
                }

                // While the self-defined list is shown, a tab code that matches an item already in
                // that list selects that item, and the market is not switched.
                if (MarketType == ZDEnumCls.MarketType.MarketSelf && ExistedStockTypeByTab(selectTabType)) return;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        SetMarketAndExchange(selectTabType);
                    }));
                }
                else
                {
                    SetMarketAndExchange(selectTabType);
                }
            }
            else if (obj.InfoType == 1156)
            {
                if (MarketType == ZDEnumCls.MarketType.MarketSelf)
                {
                    // Self-defined lists changed: when that market is shown, selfTabList is
                    // cleared and the tab header is rebuilt. The submenu is regenerated whatever
                    // the market.
                    selfTabList = null;
                    InitTabCtrlHeader(false);
                }
                GenerateSelfDefineSubMenu();
            }
            else if (obj.InfoType == 1145)
            {
                if (MarketType == ZDEnumCls.MarketType.Option && this.Exchange == EXCHANGE_OPTION)
                {
                    ZDOptionInfo.RefreshDgv();
                    return;
                }
            }
            else if (obj.InfoType == 1222)
            {
                // Info is cast to TradeType, and this overload of SetMarketAndExchange switches by
                // trade type.
                TradeType tradeType = (TradeType)obj.Info;
                SetMarketAndExchange(tradeType);
            }
            else if (obj.InfoType == 1248)
            {
                DummyDoc.TriggerEvent(this, new InfoEvent(obj));
            }
            else if (obj.InfoType == 2014)
            {
                TradeType tradeType = (TradeType)obj.Info;
                // Hold information is reset for the TradeType carried in Info.
                RstHoldInfo(tradeType);
            }
        }
        #endregion
        #region 实现公共接口BasicPage
        public void WindowActived()
        {
            if (!isLoaded)
            {
                return;
            }
            // Runs on the UI thread and blocks until done. It syncs the hold-info menu check,
            // resets the option menus, refreshes either the option chain or the grid rows, focuses
            // the current grid and reselects the current stock. The selection handler is then
            // called directly, so its work runs for the current row even when focusing raised no
            // SelectionChanged.
            this.Invoke(new Action(() =>
            {
                if (toolStripMenuItem_ViewHoldInfo != null)
                {
                    toolStripMenuItem_ViewHoldInfo.Checked = ZDHoldInfoControl.IsShow;
                }
                ZDOptionInfo.RstMenuStatus();
                if (MarketType == ZDEnumCls.MarketType.Option && this.Exchange == EXCHANGE_OPTION)
                {
                    ZDOptionInfo.AskMarketInfo();
                }
                else
                {
                    RefreshMarketTabDisplayRows();
                }
                var dgv = GetCurDgvByMarket();
                dgv.Focus();
                SelectCurrentStockInfo();
                if (dgv.Name == "dgvOption")
                {
                    // Before an underlying is chosen the chain has no rows, so none is selected.
                    if ((dgv as DataGridView).SelectedRows.Count > 0)
                    {
                        // The code of the selected option row is resolved with getStockInfoFutures
                        // before being handed to the option selection handler.
                        dataGrid_OptionHangQing_SelectionChanged(GlobalFunctions.getStockInfoFutures(((dgv as DataGridView).SelectedRows[0].DataBoundItem as StockOptionInfo).code));
                    }
                }
                else
                {
                    dataGrid_HangQing_SelectionChanged(dgv, new EventArgs());
                }
                SetActiveMarketKeyByCurMarket();
            }));
        }
        #endregion
        #region IExstockInterFace
        public int GetStockType(ZDEnumCls.MarketType mktType)
        {
            // Defaults to 1. For FuturesCN, the exchange stored for the MarketType field, not for
            // mktType, decides: "NY-INE" gives 9 and anything else 2. For StockHA, the globally
            // selected stock decides: HK 1, KRX 5, AM 8, and any other type or no selection keeps
            // 1. Futures gives 4.
            int stockType = 1;
            if (mktType == ZDEnumCls.MarketType.FuturesCN)
            {
                if (selExchangeDic[MarketType] == "NY-INE")
                {
                    stockType = 9;
                }
                else
                {
                    stockType = 2;
                }
            }
            else if (mktType == ZDEnumCls.MarketType.StockHA)
            {
                var stockInfo = GlobalValues.currSelectedStockInfo;
                if (stockInfo != null)
                {
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        stockType = 1;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        stockType = 5;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        stockType = 8;
                    }
                }
            }
            else if (mktType == ZDEnumCls.MarketType.Futures)
            {
                stockType = 4;
            }
            else if (mktType == ZDEnumCls.MarketType.FuturesCN)
            {
                stockType = 7;
            }
            return stockType;
        }
        /// <summary>
        /// 判断此交易所是否存在页签类型中
        /// </summary>
        /// <param name="selectedTabType"></param>
        /// <returns></returns>
        public bool ExistedStockTypeByTab(int selectedTabType)
        {
            // Maps a tab code to the market types it covers. Code 0 covers HK, AM, KRX and SGQ
            // stocks. Code 9 is matched by the exchange string "NY-INE" with isNyIne set. Codes
            // without a mapping return false.
            string[] marketTypes = null;
            bool isNyIne = false;
            if (selectedTabType == 0)
            {
                marketTypes = new[] { GlobalConstants.MarketType_StockHK, GlobalConstants.MarketType_StockAM, GlobalConstants.MarketType_KRX, GlobalConstants.MarketType_SGQ };
            }
            else if (selectedTabType == 1)
            {
                marketTypes = new[] { GlobalConstants.MarketType_StockHK };
            }
            else if (selectedTabType == 2)
            {
                marketTypes = new[] { GlobalConstants.MarketType_FuturesOut };
            }
            else if (selectedTabType == 9)
            {
                isNyIne = true;
                marketTypes = new[] { "NY-INE" };
            }
            else if (selectedTabType == 3)
            {
                marketTypes = new[] { GlobalConstants.MarketType_StockCN };
            }
            else if (selectedTabType == 4)
            {
                marketTypes = new[] { GlobalConstants.MarketType_FuturesInner };
            }
            else if (selectedTabType == 5)
            {
                marketTypes = new[] { GlobalConstants.MarketType_StockAM };
            }
            else if (selectedTabType == 7)
            {
                marketTypes = new[] { GlobalConstants.MarketType_Spot };
            }
            else if (selectedTabType == 8)
            {
                marketTypes = new[] { GlobalConstants.MarketType_KRX };
            }
            else if (selectedTabType == 17)
            {
                marketTypes = new[] { GlobalConstants.MarketType_SGQ };
            }
            if (marketTypes == null)
            {
                return false;
            }
            var stockInfos = ExistedStockTypeInSMRank(marketTypes, isNyIne);
            if (stockInfos == null || stockInfos.Count == 0)
            {
                return false;
            }
            // Only the first match is selected, and Invoke waits for the selection before true is
            // returned.
            this.Invoke(new Action(() =>
            {
                SelectContractByStockInfo(stockInfos[0]);
            }));
            return true;
        }
        /// <summary>
        /// 判断此交易类型是否存在页签类型中
        /// </summary>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        public bool ExistedStockTypeByTab(TradeType tradeType)
        {
            // Same as the tab-code overload, but the lookup in the self-defined list is by
            // TradeType.
            var stockInfos = ExistedStockTypeInSMRank(tradeType);
            if (stockInfos == null || stockInfos.Count == 0)
            {
                return false;
            }
            this.Invoke(new Action(() =>
            {
                SelectContractByStockInfo(stockInfos[0]);
            }));
            return true;
        }
        #endregion
        //初始化header页签.第一次打开.选中第一个
        private void InitialData()
        {
            // Selects the first warrant exchange when the combo has items but no selection yet.
            if (comboBox_exchange_WLNXZ.SelectedIndex < 0 && comboBox_exchange_WLNXZ.Count > 0)
            {
                comboBox_exchange_WLNXZ.SelectedIndex = 0;
            }
            BaseForm.handler.MultiLevelVisibleChanged += () =>
            {
                // The ten-level menu check follows the shared MultiLevelVisible flag whenever it
                // changes.
                if (toolStripMenuItem_ViewTenMarket != null)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = BaseForm.handler.MultiLevelVisible;
                }
            };
            // Each call adds these subscriptions again, so running InitialData a second time would
            // raise every handler twice.
            BaseForm.handler.SelectedTradeTypeChanged += Handler_SelectedTradeTypeChanged;
            BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
            GlobalEvents.OnMarketListItemChanged += GlobalEvents_OnMarketListChanged;
            tabFCN.OnSelectedPageChanged += tabHeader_SelectedIndexChanged;
            tabFoodFCN.OnSelectedPageChanged += new System.EventHandler(this.tabFooter_SelectedIndexChanged);
            tabFoodFutures.OnSelectedPageChanged += new System.EventHandler(this.tabFooter_SelectedIndexChanged);
            tabFutures.OnSelectedPageChanged += tabHeader_SelectedIndexChanged;
            tabHA.OnSelectedPageChanged += tabHeader_SelectedIndexChanged;
            tabHA.SizeChanged += new System.EventHandler(tabHA_SizeChanged);
            tabSM.OnSelectedPageChanged += tabHeader_SelectedIndexChanged;
            tabSpot.OnSelectedPageChanged += new System.EventHandler(this.tabHeader_SelectedIndexChanged);
            btnRegMarketSM.Text = GlobalFunctions.getTxtByKey("btn_registerMarket");
            btnRegMarketFutures.Text = GlobalFunctions.getTxtByKey("btn_registerMarket");
            btnRegMarketFCN.Text = GlobalFunctions.getTxtByKey("btn_registerMarket");
            btnRegMarketHA.Text = GlobalFunctions.getTxtByKey("btn_registerMarket");
            btnRegMarketSpot.Text = GlobalFunctions.getTxtByKey("btn_registerMarket");
            label_Self.Text = GlobalFunctions.getTxtByKey("label_titlemsg");
            label_StockHA.Text = GlobalFunctions.getTxtByKey("label_titlemsg");
            label_Futures.Text = GlobalFunctions.getTxtByKey("label_titlemsg");
            label_InnerFutures.Text = GlobalFunctions.getTxtByKey("label_titlemsg");
            label_SpotGold.Text = GlobalFunctions.getTxtByKey("label_titlemsg");
            // The link panels and, further down, the new-stock button start hidden.
            this.pnlLinkSM.Visible = false;
            this.pnlLinkHA.Visible = false;
            this.pnlLinkFutures.Visible = false;
            this.pnlLinkFCN.Visible = false;
            this.pnlLinkSpot.Visible = false;
            btnSelfmarket.Text = GlobalFunctions.getTxtByKey("panel_selfmarket_text_label_selfmarket");
            btnNewStock.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_NewStock");
            btnShowCondition.Text = GlobalFunctions.getTxtByKey("pnlSearch_btnShowCondition");
            btnNewStock.Visible = false;
            RstFrmByCurrentMarket();
            // All five market grids are registered in the global MarketGridViewList, then
            // stretched to their parents' heights.
            GlobalValues.MarketGridViewList.Add(dgvSM);
            GlobalValues.MarketGridViewList.Add(dgvFutures);
            GlobalValues.MarketGridViewList.Add(dgvFCN);
            GlobalValues.MarketGridViewList.Add(dataGrid_HangQing);
            GlobalValues.MarketGridViewList.Add(dgvSpot);
            dgvSM.Height = dgvSM.Parent.Height;
            dgvFutures.Height = dgvFutures.Parent.Height;
            dgvFCN.Height = dgvFCN.Parent.Height;
            dataGrid_HangQing.Height = dataGrid_HangQing.Parent.Height;
            dgvSpot.Height = dgvSpot.Parent.Height;
            // KeyPreview lets the form's key events see keystrokes before the focused control
            // does.
            this.KeyPreview = true;
            // Hold info starts hidden, and the option view is given DummyDoc.TriggerEvent to raise
            // its hold-info messages.
            ZDHoldInfoControl.IsShow = false;
            ZDOptionInfo.SetHoldInfoHander(DummyDoc.TriggerEvent);
            SetActiveMarketKeyByCurMarket();
            TaskRequestMarket();
            // Right-aligns the self-defined list button 20 pixels from its parent's right edge: a
            // parent 800 wide and a button 90 wide give X = 690.
            btnSelfmarket.Location = new Point(btnSelfmarket.Parent.Width - btnSelfmarket.Width - 20, btnSelfmarket.Location.Y);
        }
        #region 与行情搜索相关
        private void InitialSearchPnl()
        {
            try
            {
                // Layout stays suspended while sizes change, and the method stops early when
                // GlobalValues.canInitFormDataFlag is false.
                this.SuspendLayout();
                if (!GlobalValues.canInitFormDataFlag)
                {
                    this.ResumeLayout();
                    return;
                }
                // Labels are sized to fit six wide CJK characters in the main font, plus 5 pixels
                // of width, so all labels share one width. The row panels get the text height plus
                // 7.
                SizeF sizeLable = this.CreateGraphics().MeasureString("国国国国国国", GlobalValues.MainFontYaHeiNomal);
                int width = (int)sizeLable.Width + 5;
                int height = (int)sizeLable.Height + 7;
                lbl_exchange.Width = width;
                lblSearchHint.Width = width;
                lblPublisher.Width = width;
                lblEndDate.Width = width;
                lblStrikePrice.Width = width;
                lblStrikeRate.Width = width;
                lblReceivePrice.Width = width;
                lblTotalNumber.Width = width;

                pnlStockCode.Height = height;
                pnlType.Height = height;
                pnlPublisher.Height = height;
                pnlEndDate.Height = height;
                pnlStrikePrice.Height = height;
                pnlStrikeRate.Height = height;
                pnlReceivePrice.Height = height;
                pnlTotalNumber.Height = height;
                // Centres the reset button and places search to its left and close to its right
                // with 10-pixel gaps. With pnlBtn 300 wide and 80-pixel buttons, reset lands at
                // 110, search at 20 and close at 200.
                btnResetSearch.Left = (pnlBtn.Width - btnResetSearch.Width) / 2;
                btnSearch.Left = btnResetSearch.Left - btnSearch.Width - 10;
                btnCloseSearch.Left = btnResetSearch.Left + btnSearch.Width + 10;
                strikeCommodityDic.Clear();
                // The warrant list is keyed by StockHKWLNXZCode, an underscore and the selected
                // value; the underlying list is keyed by the selected value alone.
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode + "_" + comboBox_exchange_WLNXZ.SelectedValue);
                DataGridInfo dataGridInfoForType = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == comboBox_exchange_WLNXZ.SelectedValue.ToString());
                // The join keeps the underlying stocks whose commodityNo equals some warrant's
                // FStrikeCommodityNo. Distinct drops the repeats that appear when several warrants
                // share one underlying.
                var infolist = from stockNXZ in dataGridInfo.StockDataCollection
                               join stockHK in dataGridInfoForType.StockDataCollection on stockNXZ.FStrikeCommodityNo equals stockHK.commodityNo
                               select stockHK;
                txtStockCode.Properties.DataSource = infolist.Distinct().ToList();

                cmbPublisher.Properties.Items.Clear();
                // Publishers are added in sorted order, trimmed, without blanks or duplicates. The
                // localized "All" entry is then put first at index 0.
                foreach (StockInfo stockInfo in dataGridInfo.StockDataCollection.OrderBy(x => x.Fpublisher))
                {
                    var publish = GlobalFunctions.nvl(stockInfo.Fpublisher).Trim();
                    if (!String.IsNullOrEmpty(publish) && !cmbPublisher.Properties.Items.Contains(publish))
                    {
                        cmbPublisher.Properties.Items.Add(publish);
                    }
                }
                cmbPublisher.Properties.Items.Insert(0, GlobalFunctions.getTxtByKey("Common_All"));
                txtStockCode.Properties.NullText = GlobalFunctions.getTxtByKey("Common_All");
                // The search inputs are reset after the choices are refilled.
                ResetSearchCondition();
                // The summary label joins the localized condition text, the exchange caption and
                // the selected exchange's display text with spaces.
                string total = GlobalFunctions.getTxtByKey("FormStockHAList_LblTotalCondition") + " " + "pnlExchange_lblExchange".ResourceValue() + " " + comboBox_exchange_WLNXZ.Text;
                lblTotalCondition.Text = total;
                pnlLinkHA.Padding = new Padding(2);
                // The show-condition button is docked left with a 2-pixel inset and made 4 pixels
                // shorter than its parent.
                btnShowCondition.Dock = DockStyle.Left;
                btnShowCondition.Left = 2;
                btnShowCondition.Top = 2;
                btnShowCondition.Height = btnShowCondition.Parent.Height - 4;
                btnShowCondition.BackColor = GlobalValues.MainMouseEnterBackColor;
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
