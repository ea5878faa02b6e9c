/*
 * Handles the search window's context-menu items and toolbar buttons, mostly by logging the action
 * and handing off to this form's order and position methods. Many menu handlers just call the
 * matching button handler with null sender and args, so both entry points share one path.
 * Stop-loss and take-profit actions do not act directly: they wrap the selected row in an InfoData
 * and raise InfoHandler so the host window carries them out. The export, save-to-watchlist and
 * move-up handlers read the current dgvOrder rows and selection, and also work on shared
 * GlobalValues and TradeDataManager lists.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using BaseLib.DraraVio;
using FenneLio;

using static VelnoVik.search.FormSearchHold;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        #region 菜单按钮

        // 右键菜单撤销全部
        private void toolStripMenuItem_CancelAll_Click(object sender, EventArgs e)
        {
            // The try keeps an exception from CancelAll inside this UI event: it is logged rather
            // than escaping the menu click.
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销全部操作");
                // Makes the same call with the same argument as the cancel-all button handler
                // below, so the menu item and the button behave the same.
                CancelAll(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单改价
        private void toolStripMenuItem_ModifyOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单改单操作");
                // The button handler ignores its arguments, so nulls are passed. It writes its own
                // log line before calling ModifyOrder, so one menu click leaves two log entries.
                button_Modify_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单打开自定义风格选项
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单打开自定义风格选项操作");
                var dlg = new FormSetting();
                // Binds the dialog to the delegate instance this form holds right now. Handlers
                // added to this form's InfoHandler after this line are not reached from the
                // dialog.
                dlg.InfoHandler += InfoHandler.Invoke;
                // The flag is set before ShowDialog because ShowDialog blocks until the settings
                // dialog closes, and the dialog can only read the flag while it is open.
                GlobalValues.isSearchStyleFlag = true;
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单数据导出
        private void toolStripMenuItem_DataExport_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体右键菜单数据导出操作");

                var outpath = "";
                SaveFileDialog save = new SaveFileDialog();
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                save.InitialDirectory = "C://";
                save.Filter = "excel files (*.xlsx)|*.xlsx";
                save.FilterIndex = 1;
                save.RestoreDirectory = true;
                // The default file name is picked by UI language and followed by the current date
                // as yyyyMMdd. Any language other than the two Chinese codes gets the English
                // prefix.
                var filename = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    filename = "成交明细_" + DateTime.Now.ToString("yyyyMMdd");
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    filename = "成交明細_" + DateTime.Now.ToString("yyyyMMdd");
                }
                else
                {
                    filename = "Filldetail_" + DateTime.Now.ToString("yyyyMMdd");
                }
                // File.Exists checks a relative name, so it resolves against the process's current
                // directory, not the dialog's InitialDirectory. The suffix starts at 1 and counts
                // up until a free name is found. For example, if both "<name>.xlsx" and
                // "<name>_1.xlsx" exist, the loop stops at "<name>_2".
                var index = 1;
                while (File.Exists(filename + ".xlsx"))
                {
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        filename = "成交明细_" + DateTime.Now.ToString("yyyyMMdd") + "_" + index;
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        filename = "成交明細_" + DateTime.Now.ToString("yyyyMMdd") + "_" + index;
                    }
                    else
                    {
                        filename = "Filldetail_" + DateTime.Now.ToString("yyyyMMdd") + "_" + index;
                    }
                    index++;
                }
                save.FileName = filename + ".xlsx";
                // Cancelling the dialog ends the export before any file is touched.
                if (save.ShowDialog() == DialogResult.OK)
                {
                    outpath = save.FileName;
                }
                else
                {
                    return;
                }

                try
                {
                    // Any existing file at the chosen path is removed before writing. If the
                    // delete fails, for example because the file is held open by another program,
                    // a message is shown, the error is logged and the export stops.
                    if (File.Exists(outpath))
                    {
                        File.Delete(outpath);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100419"));
                    GlobalFunctions.logException(ex);
                    return;
                }

                // The export runs only after the old file is gone. The success message follows it,
                // so an exception thrown by the export skips that message and reaches the outer
                // catch, which shows ex.Message.
                outportFilledDetailDataList2(outpath);

                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100055"));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单查询成交明细
        private void toolStripMenuItem_SearchHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is logged here; the called handler writes the log line and checks the
                // login state itself.
                btnSearchHistory_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单一键清仓
        private void toolStripMenuItem_LiquidationAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the three handlers that follow, the menu path adds a try/catch around the
                // button handler, because the button handlers themselves have none.
                btnLiquidationAll_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单指定对手价平仓（交易所）
        private void toolStripMenuItem_MarketClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnMarketPingCang_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单指定对手价平仓（柜台）
        private void toolStripMenuItem_CounterClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnCounterPingCang_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 右键菜单转开平（市场）
        private void toolStripMenuItem_ConvertOpenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                btnConvertKaicangMarket_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //右键菜单设置止损止盈
        private void toolStripMenuItem_SetYingSun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单设置止损止盈操作");

                // Futures work on one selected position. Every other stock type sends a
                // whole-account request that needs no selection.
                if (StockType == ZDEnumCls.StockType.FUTURE)
                {
                    var dgv = dgvOrder;
                    if (dgv != null && dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                    {
                        // 得到选中的行，构造单个持仓信息
                        var holdinfo = dgv.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        // Positions on the LME exchange code are refused with a message before any
                        // request is built.
                        if (holdinfo.jiaoyisuo_code == "LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074")); /* 伦交所暂不支持止损止盈报价！ */
                            return;
                        }
                        // 构造用户界面显示对象
                        var info = new InfoData();
                        info.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet; //开通止损止盈窗体
                        info.Info = holdinfo;
                        // 向主窗体传递此信息，由主窗体调转至报价进行维护
                        InfoHandler.Invoke(this, new InfoEvent(info));
                    }
                    else
                    {
                        // Reached when nothing is selected, so no request is raised.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100461")
                            , GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                }
                else
                {
                    // The Info payload is null on purpose here. The receiver gets only the request
                    // type, with no position.
                    var info = new InfoData();
                    info.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSetWhole; //开通止损止盈窗体
                    info.Info = null;
                    // 向主窗体传递此信息，由主窗体调转至报价进行维护
                    InfoHandler.Invoke(this, new InfoEvent(info));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //右键菜单修改止损止盈
        private void toolStripMenuItem_ModifyYingSun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单修改止损止盈操作");
                var dgv = dgvOrder;
                var strTitle = string.Empty;
                var strMessage = string.Empty;
                if (dgv != null && dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // 得到选中的行，构造单个持仓信息
                    var holdinfo = dgv.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    // Only entries whose status equals TRADE_STATUS_WEICHUFA can be modified. All
                    // other entries get a message instead.
                    if (holdinfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        // 构造用户界面显示对象
                        var info = new InfoData();
                        info.InfoType = InfoType.HoldFutures_Send_Message_ModifyYingSunSet; //修改止损止盈窗体
                        info.Info = holdinfo;
                        // 向主窗体传递此信息，由主窗体调转至报价进行维护
                        InfoHandler.Invoke(this, new InfoEvent(info));
                    }
                    else
                    {
                        strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100096"), strTitle);
                    }
                }
                else
                {
                    strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100092")
                        , strTitle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //右键菜单撤销止损止盈
        private void toolStripMenuItem_DelYingSun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销止损止盈操作");
                var dgv = dgvOrder;
                var strTitle = string.Empty;
                var strMessage = string.Empty;
                if (dgv != null && dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // 得到选中的行，构造单个持仓信息
                    var holdinfo = dgv.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    // Uses the same status gate as modify, and adds an OK/Cancel confirmation.
                    // Only OK raises the delete request.
                    if (holdinfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        //"撤销持仓止损止盈委托"
                        strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077")
                                , strTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            // 构造用户界面显示对象
                            var info = new InfoData();
                            info.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet; //撤销止损止盈
                            info.Info = holdinfo;
                            // 向主窗体传递此信息，由主窗体调转至报价进行维护
                            InfoHandler.Invoke(this, new InfoEvent(info));
                        }
                    }
                    else
                    {
                        strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100095"), strTitle);
                    }
                }
                else
                {
                    strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100091")
                        , strTitle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFresh_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体刷新按钮操作");
                // Every refresh goes through FreshSearchRslt, so refresh behaviour is changed
                // there and not here.
                FreshSearchRslt();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 持仓信息 撤选中按钮

        /// <summary>
        /// 撤选中按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Selected_Click(object sender, EventArgs e)
        {
            // Unlike the handlers around it, this one has no try/catch, so an exception from
            // CancelSel is not caught in this method.
            GlobalFunctions.logOperation("查询窗体撤选中按钮操作");
            CancelSel();
        }

        #endregion

        #region 撤销委托 按钮

        /// <summary>
        /// 撤销委托 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_All_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体撤全部按钮操作");
                // Calls CancelAll with the same argument as the context-menu cancel-all item.
                CancelAll(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 改单
        /// <summary>
        /// 改单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {

                GlobalFunctions.logOperation("查询窗体改单按钮操作");
                // All modify logic lives in ModifyOrder. The context-menu item reaches this same
                // line through this handler.
                ModifyOrder();


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return;
        }
        #endregion

        private void btnStopLossProfit_Click(object sender, EventArgs e)
        {
            try
            {
                // The toolbar button reuses the menu handler, so the same split applies: one
                // selected position for futures, a whole-account request otherwise.
                toolStripMenuItem_SetYingSun_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 查询历史成交
        /// <summary>
        /// 查询历史成交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchHistory_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("查询窗体查询历史成交记录按钮操作");
            // Without a futures login (an empty or null CurrentUserFutures), a message is shown
            // and no history form opens.
            if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                return;
            }
            // The market code is "0" for FUTURE, FUTURE_DETAIL, FUTURE_TIAOQI and FUTURE_INE, and
            // "1" for every other type. For example, FUTURE_CN is not in that list, so it passes
            // "1".
            var ssMarket = "";
            if(StockType == ZDEnumCls.StockType.FUTURE || StockType == ZDEnumCls.StockType.FUTURE_DETAIL || StockType == ZDEnumCls.StockType.FUTURE_TIAOQI 
                || StockType == ZDEnumCls.StockType.FUTURE_INE)
            {
                ssMarket = "0";
            }
            else
            {
                ssMarket = "1";
            }
            // A global setting chooses between two history forms. Both get the same market code
            // and this form's handler, are registered with AddForm and are shown modally.
            if (!GlobalValues.isNewHistorySearch)
            {
                var frm = new FormSearchFilledHistory(ssMarket);
                
                frm.InfoHandler += InfoHandler;
                GlobalFunctions.AddForm(frm);
                frm.ShowDialog();
            }
            else
            {

                var frm = new FormTransactionHistory(ssMarket);
                frm.InfoHandler += InfoHandler;
                GlobalFunctions.AddForm(frm);
                frm.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// This and the next five handlers only forward to this form's methods. They add no logging
        /// or exception handling of their own.
        /// </summary>
        private void btnLiquidationAll_Click(object sender, EventArgs e)
        {
            LiquidationAll();
        }

        private void btnMarketPingCang_Click(object sender, EventArgs e)
        {
            MarketPingCang();
        }

        private void btnCounterPingCang_Click(object sender, EventArgs e)
        {
            CounterPingCang();
        }

        private void btnConvertKaicangMarket_Click(object sender, EventArgs e)
        {
            ConvertKaicangMarket();
        }

        private void btnSellOutCounterPingcang_Click(object sender, EventArgs e)
        {
            SellOutCounterPingcang();
        }

        private void btnSellOutMarketPingcang_Click(object sender, EventArgs e)
        {
            SellOutMarketPingcang();
        }

        private void btnSaveAllToSelf_Click(object sender, EventArgs e)
        {
            // Nothing happens while mainDs is null, not even the final message.
            if (mainDs != null)
            {
                var strTab = GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold");
                var tabNameList = GlobalFunctions.getSelfDefineTabNameList();
                // The tab name is added and the tab list saved only when it is missing, so
                // repeated clicks do not create duplicate tabs.
                if (!tabNameList.Contains(strTab))
                {
                    tabNameList.Add(strTab);
                    GlobalFunctions.saveFileContent_UTF8(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.ListSelfDefineTab), tabNameList);
                }
                // The lookup method is chosen by the type each row is bound to. Rows of any other
                // type, or whose code is not found, leave si null and are skipped.
                for (var i = 0; i < dgvOrder.RowCount; i++)
                {
                    var dgvrow = dgvOrder.Rows[i];
                    StockInfo si = null;
                    if (dgvrow.DataBoundItem is HoldInfoDispStockHK)
                    {
                        si = GlobalFunctions.getStockInfoStockHK((dgvrow.DataBoundItem as HoldInfoDispStockHK).FCommodityNo); //获取股票信息（港股）
                    }
                    else if (dgvrow.DataBoundItem is ChiCangInfo)
                    {
                        si = GlobalFunctions.getStockInfoFutures((dgvrow.DataBoundItem as ChiCangInfo).code);
                    }
                    else if (dgvrow.DataBoundItem is HoldInfoInner)
                    {
                        var holdInfo = dgvrow.DataBoundItem as HoldInfoInner;
                        // Inner holdings use the outer futures lookup when their exchange code
                        // passes IsFuturesCNOut, and the inner futures lookup otherwise.
                        if (ExchangeCode.IsFuturesCNOut(holdInfo.jiaoyisuo_code))
                        {
                            si = GlobalFunctions.getStockInfoFutures(holdInfo.code);
                        }
                        else
                        {
                            si = GlobalFunctions.getStockInfoFuturesInner(holdInfo.code);
                        }
                    }
                    if (si != null)
                    {
                        // One message with no Info payload is raised for each matched row, before
                        // that row's instrument is added to the tab.
                        var infodata = new InfoData();
                        infodata.InfoType = InfoType.SelfDefineManage_Send_OrderInfo;
                        InfoHandler.Invoke(this, new InfoEvent(infodata));
                        GlobalFunctions.addSelftDefine(strTab, si, false);
                    }
                }

                // Shown after the loop even when no row produced an instrument.
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100734"));
            }
        }

        #region 一键撤销止损止盈
        /// <summary>
        /// 一键撤销止损止盈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYSClearAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右一键撤销止损止盈操作");
                // An empty global list ends the handler silently, with no message.
                if (GlobalValues.StopLossProfitSetDataList.Count == 0)
                {
                    return;
                }
                var strTitle = string.Empty;
                var strMessage = string.Empty;
                // ToList takes a fixed copy of the list. The foreach below then walks that copy
                // and not the live global list, whose contents may change while the delete
                // requests are handled.
                var uclst = GlobalValues.StopLossProfitSetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA).ToList();
                if (uclst.Count == 0)
                {
                    strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100095"), strTitle);
                    return;
                }
                //"撤销持仓止损止盈委托"
                strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                // One confirmation covers every pending entry. After OK, one delete request is
                // raised per entry.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077")
                        , strTitle, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                foreach (var item in uclst)
                {
                    var info = new InfoData();
                    info.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;       //撤销止损止盈
                    info.Info = item;
                    // 向主窗体传递此信息，由主窗体调转至报价进行维护
                    InfoHandler.Invoke(this, new InfoEvent(info));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void cmbFilterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // No value from the combo box is passed. The reload runs entirely through
                // GlobalFunctions.
                GlobalFunctions.LoadStopLossProfitDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 持仓上移
        //上移
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 上移一条操作");
                // With no row selected, indexing SelectedRows throws, and the catch below logs it,
                // so the move is abandoned before the null check is reached.
                var r = dgvOrder.SelectedRows[0];
                if (r == null)
                {
                    return;
                }
                // The grid row index is used directly as the list index. This only works while the
                // grid rows and the backing list are in the same order.
                var index = r.Index;

                if (index < 1) //选中首行的话，不可上移
                {
                    return;
                }
                else if (StockType == ZDEnumCls.StockType.STOCK_HK && index == 1) //选中第二行时，第一行为合计行，不操作
                {
                    return;
                }

                string configFilePath = string.Empty;

                // Each stock type swaps items index and index-1 in its own list and picks its own
                // file path. For example, index 3 swaps items 3 and 2 and then selects row 2. If
                // StockType matches no branch, nothing is swapped and the path stays empty.
                if (StockType == ZDEnumCls.StockType.STOCK_HK)
                {
                    //港股
                    var t1 = TradeDataManager.StockHKEX.ChiCangDataList[index];
                    TradeDataManager.StockHKEX.ChiCangDataList[index] = TradeDataManager.StockHKEX.ChiCangDataList[index - 1];
                    TradeDataManager.StockHKEX.ChiCangDataList[index - 1] = t1;
                    configFilePath = holdConfigFilePath_HK;
                }
                else if (StockType == ZDEnumCls.StockType.STOCK_AM)
                {
                    //美股
                    var t1 = TradeDataManager.StockNASD.ChiCangDataList[index];
                    TradeDataManager.StockNASD.ChiCangDataList[index] = TradeDataManager.StockNASD.ChiCangDataList[index - 1];
                    TradeDataManager.StockNASD.ChiCangDataList[index - 1] = t1;
                    configFilePath = holdConfigFilePath_AM;
                }
                else if (StockType == ZDEnumCls.StockType.STOCK_KR)
                {
                    var t1 = TradeDataManager.StockKRX.ChiCangDataList[index];
                    TradeDataManager.StockKRX.ChiCangDataList[index] = TradeDataManager.StockKRX.ChiCangDataList[index - 1];
                    TradeDataManager.StockKRX.ChiCangDataList[index - 1] = t1;
                    configFilePath = holdConfigFilePath_KRX;
                }
                else if (StockType == ZDEnumCls.StockType.STOCK_SGQ)
                {
                    var t1 = TradeDataManager.StockSGXQ.ChiCangDataList[index];
                    TradeDataManager.StockSGXQ.ChiCangDataList[index] = TradeDataManager.StockSGXQ.ChiCangDataList[index - 1];
                    TradeDataManager.StockSGXQ.ChiCangDataList[index - 1] = t1;
                    configFilePath = holdConfigFilePath_SGQ;
                }
                else if (StockType == ZDEnumCls.StockType.STOCK_ASX)
                {
                    var t1 = TradeDataManager.StockASX.ChiCangDataList[index];
                    TradeDataManager.StockASX.ChiCangDataList[index] = TradeDataManager.StockASX.ChiCangDataList[index - 1];
                    TradeDataManager.StockASX.ChiCangDataList[index - 1] = t1;
                    // The ASX path comes from TradeDataManager, while the other types use fields
                    // of this form.
                    configFilePath = TradeDataManager.StockASX.holdConfigFilePath;
                }
                else if (StockType == ZDEnumCls.StockType.FUTURE)
                {
                    var t1 = GlobalValues.ChiCangDataList[index];
                    GlobalValues.ChiCangDataList[index] = GlobalValues.ChiCangDataList[index - 1];
                    GlobalValues.ChiCangDataList[index - 1] = t1;
                    configFilePath = holdConfigFilePath_Futures;

                }

                else if (StockType == ZDEnumCls.StockType.FUTURE_INE)
                {
                    // Only the INE branch guards the last row. The other branches run for any
                    // index from 1 up.
                    if (index == dgvOrder.RowCount-1) //选中末行，不进行操作
                    {
                        return;
                    }

                    var t1 = GlobalValues.ChiCangDataListIne[index];
                    GlobalValues.ChiCangDataListIne[index] = GlobalValues.ChiCangDataListIne[index - 1];
                    GlobalValues.ChiCangDataListIne[index - 1] = t1;
                    configFilePath = holdConfigFilePath_FuturesINE;
                }
                else if (StockType == ZDEnumCls.StockType.FUTURE_CN)
                {
                    var t1 = GlobalValues.ChiCangDataCNList[index];
                    GlobalValues.ChiCangDataCNList[index] = GlobalValues.ChiCangDataCNList[index - 1];
                    GlobalValues.ChiCangDataCNList[index - 1] = t1;
                    configFilePath = holdConfigFilePath_FuturesCN;
                }

                // Saves the new order through SaveHoldList for the selected type, with the grid
                // and the chosen file path.
                SaveHoldList(dgvOrder, configFilePath, true); //添加保存判断是否为自动查询
                // Selecting the row above makes the selection follow the moved item, so repeated
                // clicks keep moving the same holding upward.
                dgvOrder.Rows[index - 1].Selected = true;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
