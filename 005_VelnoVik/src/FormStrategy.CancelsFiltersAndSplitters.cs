/*
 * Handles the strategy window's order-grid buttons, display filters and panel layout. Cancel,
 * cancel-all and modify handlers check a selected WeiTuoInfo's status and may ask for
 * confirmation, depending on a settings flag. They then pack the request into an InfoData and
 * raise InfoHandler, or open a modal dialog wired to InfoHandler. Two checkboxes add or remove
 * static predicates on the shared GlobalValues.StrategyOrderFilterHandle and then reload the shown
 * list. The layout handlers share the ratios orderWidthRate, holdWidthRate and runLogWidthRate:
 * splitter moves recompute a ratio, size changes apply it back to widths, and the log toggle keeps
 * runLogWidth to restore it.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using TelnoRio.Common;
using VelnoVik.Strategy;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// 买卖方向按键处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_direct_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Up and Down reuse the double-click handler, so either arrow flips the direction
                // between buy and sell; passing null sender and args is fine because that handler
                // reads neither.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    // Key 1, on the main row or the keypad, sets buy and its colour directly,
                    // whatever the box held before; key 2 does the same for sell.
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.saleForeColor;
                }
                // Handled is set for every key that reaches here, not only the four arrow and
                // digit keys that have a branch.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Cycles the direction box: empty text becomes buy, buy becomes sell and sell becomes buy,
        /// each with its matching fore colour. Any other text is left as it is, and nothing here
        /// returns the box to empty.
        /// </summary>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略买/卖方向双击操作");
                if (this.zdTextBoxBack3.Text == "")
                {
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;

                }
                else if (this.zdTextBoxBack3.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.saleForeColor;

                }
                else if (this.zdTextBoxBack3.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
		 
		 /// <summary>
        /// 取消选中按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CancelSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected row a message is shown and nothing is sent.
                if (this.dgv_OrderList.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    return;
                }

                // Only the first selected row is used, even when several rows are selected.
                WeiTuoInfo info = this.dgv_OrderList.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                // A row not bound to a WeiTuoInfo ends the handler silently, without a message.
                if (info == null)
                {
                    return;
                }
                // Only orders whose status is TRADE_STATUS_WEICHUFA, TRADE_STATUS_YICHUFA or
                // TRADE_STATUS_BUFEN can be cancelled here; any other status shows a message and
                // stops.
                if (info.status != GlobalConstants.TRADE_STATUS_WEICHUFA &&
                    info.status != GlobalConstants.TRADE_STATUS_YICHUFA &&
                    info.status != GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100513"));
                    return;
                }

                // 需要进行取消确定提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The confirmation only appears when the settings value is exactly "1"; for
                    // any other value the request goes out without asking. Choosing Cancel in the
                    // box ends the handler with nothing sent.
                    if (System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                        GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), System.Windows.Forms.MessageBoxButtons.OKCancel)
                            == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The request type is fixed to the strategy cancel here, unlike
                // cancelOneWeituoInfo, which picks the type from the instrument's market; Info
                // holds the single WeiTuoInfo.
                InfoData data = new InfoData();
                data.InfoType = InfoType.OrderList_Send_CancelInfoStrategy;// 03 策略撤单请求
                data.Info = info;
                // Raising InfoHandler with this form as sender hands the request to whatever is
                // attached to it; nothing here waits for or checks a result.
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 全部取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CancelAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The same three cancellable statuses as the single cancel are used, but they are
                // applied to GlobalValues.WeiTuoDataListStrategy rather than to the grid's
                // selected rows.
                List<string> canCancelStatusList = new List<string>();
                canCancelStatusList.Add(GlobalConstants.TRADE_STATUS_WEICHUFA);
                canCancelStatusList.Add(GlobalConstants.TRADE_STATUS_YICHUFA);
                canCancelStatusList.Add(GlobalConstants.TRADE_STATUS_BUFEN);
                // ToList builds a new list, so later additions to or removals from the global list
                // don't change what this request carries.
                List<WeiTuoInfo> infoList = GlobalValues.WeiTuoDataListStrategy.Where(x => canCancelStatusList.Contains(x.status)).ToList();
                // With no order in a cancellable status, a message is shown and no request is
                // raised.
                if (infoList.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    return;
                }

                // 需要进行取消确定提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                        GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), System.Windows.Forms.MessageBoxButtons.OKCancel)
                            == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Unlike the single cancel, Info here is the whole List<WeiTuoInfo>, so whatever
                // handles the All type receives a list rather than one order.
                InfoData data = new InfoData();
                data.InfoType = InfoType.OrderList_Send_CancelInfoStrategyAll;// 03 策略撤单全部请求
                data.Info = infoList;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
		 
        /// <summary>
        /// 修改价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // 价格修改

                if (this.dgv_OrderList.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    return;
                }

                WeiTuoInfo info = this.dgv_OrderList.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                if (info == null)
                {
                    return;
                }
                // Price changes are only allowed for TRADE_STATUS_WEICHUFA, a narrower rule than
                // cancelling, which also accepts TRADE_STATUS_YICHUFA and TRADE_STATUS_BUFEN.
                if (info.status != GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100352"));
                    return;
                }

                FormModifyStrategy fmWeiTuoXiuGai = new FormModifyStrategy(info);
                // The dialog's InfoHandler is wired to this form's InfoHandler, so a request the
                // dialog raises reaches the same place as requests raised from this form.
                fmWeiTuoXiuGai.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                // ShowDialog is modal, so the handler does not return until the dialog closes.
                fmWeiTuoXiuGai.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 手动补单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ManualComplementOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // A null row ends the handler without any message.
                DataGridViewRow row = this.GetGridViewFirstSelectedRow(this.dgv_OrderList);
                if (row == null) { return; }
                WeiTuoInfo info = row.DataBoundItem as WeiTuoInfo;
                // Only orders in TRADE_STATUS_QUETUIZHONGZHI qualify for a manual complement; this
                // is the same status that QtzzFilter keeps.
                if (info.status != GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100642"));
                    return;
                }
                // StrategyGlobalValues.isManualCompOrdering is global state; while it is true a
                // further manual-complement dialog is refused with a titled message.
                if (StrategyGlobalValues.isManualCompOrdering)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100692"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                FormManualCompOrder fmManualComplete = new FormManualCompOrder(info);
                fmManualComplete.InfoHandler += this.InfoHandler;
                fmManualComplete.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void chk_Qtzz_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("瘸腿终止操作");
                // Keeps the menu item's check mark in step with the checkbox.
                this.toolStripMenuItem_Qtzz.Checked = this.chk_Qtzz.Checked;
                // The predicate is added to or removed from the shared multicast delegate. Because
                // QtzzFilter is static, the delegate built for -= equals the one built for +=, so
                // unchecking removes what checking added.
                if (this.chk_Qtzz.Checked)
                {
                    GlobalValues.StrategyOrderFilterHandle += QtzzFilter;
                }
                else
                {
                    GlobalValues.StrategyOrderFilterHandle -= QtzzFilter;
                }
                // The shown strategy list is reloaded right after the filter set changes, so the
                // grid reflects the new filter.
                GlobalFunctions.LoadWeituoDataListStrategyShow();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 只显示挂单复选改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_showOrderOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("仅显示挂单操作");
                this.toolStripMenuItem_ShowOrderOnly.Checked = this.checkBox_showOrderOnly.Checked;
                // 只显示挂单-表格委托
                if (this.checkBox_showOrderOnly.Checked)
                {
                    // The same add and remove pattern as the other checkbox, with ShowOrderOnly;
                    // both predicates can be attached to StrategyOrderFilterHandle at once.
                    GlobalValues.StrategyOrderFilterHandle += ShowOrderOnly;
                }
                else
                {
                    GlobalValues.StrategyOrderFilterHandle -= ShowOrderOnly;
                }
                GlobalFunctions.LoadWeituoDataListStrategyShow();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 只显示挂单-表格委托明细
        /// </summary>
        private void checkBox_showOrderDeatilOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("明细仅显示挂单操作");
                // The detail-only box attaches no predicate to StrategyOrderFilterHandle; instead
                // it reruns the order grid's selection handler with null sender and args.
                dgv_OrderList_SelectionChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 瘸腿终止过滤
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static bool QtzzFilter(WeiTuoInfo order)
        {
            try
            {
                // Returns true only for TRADE_STATUS_QUETUIZHONGZHI; a null order, or any
                // exception, gives false.
                if (order == null)
                {
                    return false;
                }
                else
                {
                    if (order.status == GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 只显示挂单过滤
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static bool ShowOrderOnly(WeiTuoInfo order)
        {
            try
            {
                if (order == null)
                {
                    return false;
                }
                else
                {
                    // Keeps four statuses, the three cancellable ones plus TRADE_STATUS_YIPAIDUI.
                    // The list is built anew on every call; a null order or an exception gives
                    // false.
                    List<string> validList = new List<string>()
                    {
                        GlobalConstants.TRADE_STATUS_WEICHUFA,
                        GlobalConstants.TRADE_STATUS_YICHUFA,
                        GlobalConstants.TRADE_STATUS_BUFEN,
                        GlobalConstants.TRADE_STATUS_YIPAIDUI
                    };
                    if (validList.Contains(order.status))
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 取消被动单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CancelBeiDong_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on the detail grid rather than the order grid, and again only its first
                // selected row is used.
                if (this.dgv_OrderListDetail.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    return;
                }

                WeiTuoInfo info = this.dgv_OrderListDetail.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                if (info == null)
                {
                    return;
                }
                // Orders for which StrategyGlobalFunctions.IsZhuDongOrder returns true are refused
                // with a message; only the others go on to be cancelled.
                if (StrategyGlobalFunctions.IsZhuDongOrder(info))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100553"));
                    return;
                }

                // The allowed statuses here are TRADE_STATUS_YIPAIDUI and TRADE_STATUS_BUFEN, a
                // different set from the one used for strategy orders above.
                if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                    info.status != GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                    return;
                }

                // 需要进行取消确定提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                        GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), System.Windows.Forms.MessageBoxButtons.OKCancel)
                            == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The instrument is looked up by code and exchange so that cancelOneWeituoInfo can
                // choose the request type from its market.
                StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                this.cancelOneWeituoInfo(info, stock);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取消单条委托数据
        /// </summary>
        /// <param name="info"></param>
        /// <param name="stock"></param>
        public void cancelOneWeituoInfo(WeiTuoInfo info, StockInfo stock)
        {
            try
            {
                // Both arguments are needed: without a StockInfo there is no market to pick a
                // request type from, so nothing is raised.
                if (info == null || stock == null)
                {
                    return;
                }
                InfoData data = new InfoData();
                // The market type picks one of seven cancel request types; for example
                // MarketType_StockCN gives OrderList_Send_CancelInfoStockCN and MarketType_Spot
                // gives OrderList_Send_CancelInfoSpot.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockHK;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockCN;// A股帐户委托撤单请求
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoFutures;// 全部取消委托撤单请求
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoFuturesCN;// 信管家内盘取消委托撤单请求
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockAM;//美股委托撤单请求
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStrategy;// 03 策略撤单请求
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoSpot;//现货撤单请求
                }
                data.Info = info;
                // Info is the single WeiTuoInfo whichever type was chosen.
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改价被动单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ModifyBeiDong_Click(object sender, EventArgs e)
        {
            try
            {
                // 价格修改
                if (this.dgv_OrderListDetail.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    return;
                }
                WeiTuoInfo info = this.dgv_OrderListDetail.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                if (info == null)
                {
                    return;
                }
                // As with cancelling, orders for which IsZhuDongOrder returns true are refused,
                // here with their own message.
                if (StrategyGlobalFunctions.IsZhuDongOrder(info))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100554"));
                    return;
                }

                StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                // Price changes are refused outright for the inner futures market and for one
                // exchange code that is checked as a literal string.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100186"));
                    return;
                }
                // This check compares stock.jiaoyisuo directly, so an instrument of any market
                // type with that exchange string is refused.
                if (stock.jiaoyisuo == "NY-INE")
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100802"));
                    return;
                }
                // Only MarketType_FuturesOut goes on to the status check and the modify request.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                        info.status != GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                        return;
                    }

                    // The request carries the GuaDanInfo whose orderNo matches the selected order,
                    // not the WeiTuoInfo itself. With no match in GlobalValues.GuaDanDataList,
                    // nothing is sent and no message is shown.
                    GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                    if (guaDanInfo != null)
                    {
                        InfoData infoModify = new InfoData();
                        infoModify.InfoType = InfoType.SearchFutures_Send_ModifyInfo;// 07 挂单修改请求
                        infoModify.Info = guaDanInfo;
                        InfoHandler(this, new InfoEvent(infoModify));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reorders targetList in place, by reference to contrastList: for each position i it keeps
        /// the remaining item with the smallest contrastList index. An item missing from
        /// contrastList has index -1, so it moves to the front. IndexOf uses Equals, so repeated
        /// items all rank at their first occurrence. For example, target [C, A, B] with contrast
        /// [A, B, C]: i=0 swaps C and A, then keeps A over B; i=1 swaps C and B, giving [A, B, C].
        /// </summary>
        private void SortMarketDataList<T>(List<T> targetList, List<T> contrastList)
        {
            // Any exception stops the sort and is only logged, so targetList may be left partly
            // reordered.
            try
            {
                // 冒泡排序
                for (int i = 0; i < targetList.Count - 1; i++)
                {
                    T a = targetList[i];
                    for (int j = i + 1; j < targetList.Count; j++)
                    {
                        T b = targetList[j];

                        // ai is recomputed for every j, but it only changes after a swap.
                        int ai = contrastList.IndexOf(a);
                        int bi = contrastList.IndexOf(b);

                        // Swapping targetList[i] and targetList[j] whenever a ranks after b leaves
                        // targetList in the same order as contrastList; a then follows the item now
                        // at position i.
                        if (ai > bi) // 交换位置
                        {
                            targetList[i] = b;
                            targetList[j] = a;
                            a = b;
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
        /// 根据第二个集合的顺序排序第一个集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="targetList"></param>
        /// <param name="contrastList"></param>
        private void SortMarketDataList2<T>(
           List<T> targetList, List<T> contrastList)
        {
            try
            {
                // 冒泡排序
                for (int i = 0; i < contrastList.Count - 1; i++)
                {

                    // Walks pairs of items in contrastList order and swaps them inside targetList
                    // where they appear reversed. Only positions held by contrastList items ever
                    // move, so items found only in targetList keep their places. For example,
                    // target [X, B, A] with contrast [A, B]: A is at 2 and B at 1, so they swap,
                    // giving [X, A, B].
                    T a = contrastList[i];
                    for (int j = i + 1; j < contrastList.Count; j++)
                    {
                        T b = contrastList[j];

                        int ai = targetList.IndexOf(a);
                        int bi = targetList.IndexOf(b);

                        // A pair with b missing from targetList (IndexOf gives -1) is skipped, as
                        // one with a missing is; swapping it would write b over a.
                        if (bi >= 0 && ai > bi)
                        {
                            // The swap uses the positions found in targetList rather than i and j,
                            // because i and j index contrastList.
                            targetList[ai] = b;
                            targetList[bi] = a;

                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 交易时间检测
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="canTrade"></param>
        public void TradeTimeCheck(StrategyDetailDef detail, bool canTrade)
        {
            try
            {
                if (detail == null) { return; }
                // detail.code is matched against the text of three fixed labels; only a label
                // whose Text equals it is recoloured.
                List<Label> labelList = new List<Label>();
                labelList.Add(this.label6);
                labelList.Add(this.label13);
                labelList.Add(this.label36);
                Label label = labelList.FirstOrDefault(x => x.Text == detail.code);
                // No matching label means nothing is changed.
                if (label == null) { return; }
                // Invoke runs the colour change on the thread that owns the form and blocks until
                // it has run, so this method can be called from another thread.
                this.Invoke(new System.Action(() =>
                {
                    if (canTrade)
                    {
                        label.BackColor = GlobalValues.saleForeColor;
                        label.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    }
                    else
                    {
                        label.BackColor = GlobalValues.buyForeColor;
                        label.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    }
                }));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 运行日志隐藏和显示按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_HideLog_Click(object sender, EventArgs e)
        {
            try
            {
                // showFlag is the state before the click; the splitter and the log tab take the
                // opposite visibility, and the panel's left border is turned on when the log is
                // hidden and off when it is shown.
                bool showFlag = this.tab_StrategyRunLog.Visible;
                this.splitter_RunLog.Visible = !showFlag;
                this.tab_StrategyRunLog.Visible = !showFlag;
                this.panel_RunLog.LeftBorderFlag = showFlag;

                // On hiding, the current width is saved in runLogWidth before the panel shrinks to
                // the width of the show/hide strip, so the next show can restore it.
                if (showFlag)
                {
                    //隐藏
                    runLogWidth = panel_RunLog.Width;
                    panel_RunLog.Width = panel_runlog_showhideContainer.Width;

                    // The hold tab grows by holdWidthRate of the log tab's width; for example, a
                    // 400-pixel log tab and a rate of 0.5 add 200 pixels.
                    tab_HoldList.Width += (int)(tab_StrategyRunLog.Width * this.holdWidthRate);
                }
                else
                {
                    //显示
                    panel_RunLog.Width = runLogWidth;

                    // Showing subtracts the same truncated amount, so hide then show returns the
                    // hold tab to its width if the log tab width and the ratio did not change in
                    // between.
                    tab_HoldList.Width -= (int)(tab_StrategyRunLog.Width * this.holdWidthRate);
                }
                // Refresh repaints the arrow straight away, because its direction depends on the
                // log tab's visibility.
                this.panel_runLogShowHide.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        #region 面板全屏隐藏和显示

        /// <summary>
        /// 运行日志的显示与隐藏按钮的绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_runLogShowHide_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(GlobalValues.MainFontColor);
                Graphics g = this.panel_runLogShowHide.CreateGraphics();

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;

                RectangleF panelRect = this.panel_runLogShowHide.ClientRectangle;
                GraphicsPath path = new GraphicsPath();
                PointF[] arrayPointF = new PointF[3];
                // With the log shown the triangle's apex is at the right edge, at half height;
                // with the log hidden it is at the left edge. The 1-pixel inset keeps the corners
                // inside the client area. For example, a 10 by 20 panel with the log shown gives
                // (1,1), (9,10), (1,19).
                if (this.tab_StrategyRunLog.Visible)
                {
                    arrayPointF[0] = new PointF(1, 1);
                    arrayPointF[1] = new PointF(this.panel_runLogShowHide.Width - 1, this.panel_runLogShowHide.Height / 2);
                    arrayPointF[2] = new PointF(1, this.panel_runLogShowHide.Height - 1);
                }
                else
                {
                    arrayPointF[0] = new PointF(1, this.panel_runLogShowHide.Height / 2);
                    arrayPointF[1] = new PointF(this.panel_runLogShowHide.Width - 1, 1);
                    arrayPointF[2] = new PointF(this.panel_runLogShowHide.Width - 1, this.panel_runLogShowHide.Height - 1);
                }
                path.AddLine(arrayPointF[0], arrayPointF[1]);
                path.AddLine(arrayPointF[1], arrayPointF[2]);
                // CloseFigure adds the third side back to the first point, so FillPath fills the
                // full triangle.
                path.CloseFigure();
                g.FillPath(brush, path);
                g.ResetTransform();
                path.Dispose();
                g.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_runlog_showhideContainer_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // X is kept and the arrow panel is centred vertically using integer division; for
                // example, a container 100 high and an arrow 20 high give Y = 40.
                this.panel_runLogShowHide.Location = new Point(this.panel_runLogShowHide.Location.X,
                    (this.panel_runlog_showhideContainer.Height - this.panel_runLogShowHide.Height) / 2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 界面控制

        /// <summary>
        /// 注册窗体事件
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                this.SizeChanged += new System.EventHandler(this.FormStrategy_SizeChanged);
                this.panel_OrderListContainer.SizeChanged += new System.EventHandler(this.panel_OrderListContainer_SizeChanged);
                this.panel_OrderListContainer.LocationChanged += new EventHandler(Panel_OrderListContainer_LocationChanged);
                tab_OrderListDetail.SizeChanged += tab_OrderListDetail_SizeChanged;
                this.panel_bottom_holdFill.SizeChanged += new System.EventHandler(this.panel_bottom_holdFill_SizeChanged);
                // The dock pane sizes the window before it loads, so the panels take their shares of that size here.
                panel_bottom_holdFill_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormStrategy_SizeChanged(object sender, EventArgs e)
        {
        }
       

        private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
        }

        private void splitter2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
        }

        private void tab_OrderListDetail_SizeChanged(object sender, EventArgs e)
        {
        }

        private void splitter3_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            try
            {
                // Stores the detail panel's share of the container width; for example, 300 in a
                // 1200-wide container gives 0.25. A zero-width container throws
                // DivideByZeroException, which is logged, and the old ratio stays.
                this.orderWidthRate =
                    this.panel_orderListDetail.Width * 1.0m / (decimal)this.panel_OrderListContainer.Width;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_OrderListContainer_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the stored ratio on every resize, truncating the result; for example,
                // 0.25 of 1001 gives 250.
                this.panel_orderListDetail.Width =
                    (int)(this.panel_OrderListContainer.Width * this.orderWidthRate);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Panel_OrderListContainer_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // Only invalidates the three buttons, so they repaint at their new position.
                btn_CancelAll.Invalidate();
                btn_CancelSelected.Invalidate();
                button_Modify.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_bottom_holdFill_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // 解决隐藏日志后，立即隐藏界面休眠.表格尺寸未适应界面尺寸，会触发持仓面板尺寸调整.
                int left;
                // Both splitters' widths are taken off first. With the log shown, the log panel
                // gets runLogWidthRate of the rest; with it hidden, the log panel shrinks to the
                // show/hide strip. For example, width 1000, splitters 4 each and a rate of 0.3
                // give left 992 and a log panel of 297.
                if (this.tab_StrategyRunLog.Visible)
                {
                    left = this.panel_bottom_holdFill.Width
                        - this.splitter_hold_fill.Width
                        - this.splitter_RunLog.Width;
                    this.panel_RunLog.Width = (int)(left * this.runLogWidthRate);
                }
                else
                {
                    this.panel_RunLog.Width = panel_runlog_showhideContainer.Width;
                    left = this.panel_bottom_holdFill.Width
                                           - this.splitter_hold_fill.Width
                                           - this.splitter_RunLog.Width;
                }
                // The hold tab gets holdWidthRate of the space the log panel leaves; continuing
                // the example, a rate of 0.4 gives (992 - 297) * 0.4, truncated to 278.
                tab_HoldList.Width = (int)((left - this.panel_RunLog.Width) * this.holdWidthRate);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void splitter_hold_fill_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The ratio is the hold tab's share of hold plus fill; for example, 300 and 500 give
            // 0.375. The size handler and the log toggle use this share later.
            try
            {
                // 同步更新持仓及成交面板的占位比例.
                this.holdWidthRate = (decimal)this.tab_HoldList.Width * 1.0m / (this.tab_HoldList.Width + this.tab_FillList.Width);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void splitter_RunLog_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // 同步更新三个面板的占位比例.
                int left = tab_HoldList.Width + tab_FillList.Width;
                // The hold and fill tabs keep their combined width, and the hold tab is reset to
                // its stored share of it.
                tab_HoldList.Width = (int)(left * holdWidthRate);
                // runLogWidthRate is the log panel's share of the three panels' widths without the
                // splitters. This matches panel_bottom_holdFill_SizeChanged, which takes the
                // splitters off before applying the rate.
                this.runLogWidthRate = this.panel_RunLog.Width * 1.0m / (left + this.panel_RunLog.Width);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Breaks text into lines that fit width pixels in font f and joins them with CRLF. Widths
        /// are measured with an auto-sized Label inside a throwaway Panel. Each pass first guesses
        /// a cut by scaling the length by width divided by the label width, then drops one
        /// character at a time until the label fits. For example, 100 characters measuring 500
        /// pixels with width 200 give a first guess of 40 characters.
        /// </summary>
        private string CalWrap(string text, int width, Font f)
        {
            try
            {
                Panel panel = new Panel();
                panel.AutoSize = true;

                Label label = new Label();
                label.AutoSize = true;

                label.Font = f;
                label.Text = text;

                panel.Controls.Add(label);
                // Text that already fits is returned unchanged; on an exception the current text
                // is returned.
                if (label.Width > width)
                {
                    List<string> textList = new List<string>();
                    while (label.Width > width)
                    {
                        double d = (width / (double)(label.Width));
                        string buf = text.Substring(0, Convert.ToInt32(Math.Floor(text.Length * d)));
                        label.Text = buf;
                        while (label.Width > width)
                        {
                            buf = buf.Substring(0, buf.Length - 1);
                            label.Text = buf;
                        }
                        textList.Add(buf);
                        // The rest after the cut becomes the text measured next, and once that
                        // remainder fits it is added as the last line.
                        text = text.Substring(buf.Length);
                        label.Text = text;
                    }
                    textList.Add(text);
                    return string.Join("\r\n", textList);
                }
                else
                {
                    return text;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return text;
            }
        }

        private void SetPanelHeight(int height)
        {
        }

        private void dgv_RunLog_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int clickX = e.X;
                int clickY = e.Y;
                // DisplayedRowCount(false) counts only fully shown rows. Only when fewer rows are
                // shown than exist does a click with X past Location.X + Width - 18 deselect the
                // first selected row; other clicks are ignored here.
                if (dgv_RunLog.DisplayedRowCount(false) < dgv_RunLog.Rows.Count)
                {
                    var maxX = this.dgv_RunLog.Location.X + this.dgv_RunLog.Width - 18;
                    if (clickX > maxX)
                    {
                        if (dgv_RunLog.SelectedRows.Count > 0)
                            dgv_RunLog.SelectedRows[0].Selected = false;
                    }
                }
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion
    }
}
