/*
 * Opens and reuses the docked query windows, the profit-and-loss and condition-order dialogs, and
 * the chart and list views chosen from the menus, and runs the full shutdown sequence of the main
 * window. The open helpers share a pattern: they check whether a window is already registered with
 * GlobalFunctions. If not, they create it, subscribe Info_InfoHandler, register it with AddForm,
 * then show it docked in dockPanel or as a modal dialog. If it is registered, they bring it
 * forward through activeWindow. Closing stops market refresh and reconnection, then saves
 * settings, alarms, layout and contract data. It then closes dependent windows, releases timers
 * and ends the process.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.DataManager.Contract;
using BaseLib.DraraVio;
using CommonClassLib;
using FenneLio;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 帮助函数-打开功能窗体(查询,打开)

        //打开成交查询
        private void OpenFillSearch()
        {
            // When the combined query window is enabled, it handles fill queries and none of the
            // separate-window logic below runs.
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                OpenFormSearchOrderAll(ZDEnumCls.SearchType.Fill);
                return;
            }
            try
            {
                // Form key 1006 is tested. If nothing is registered under it, a new fill query
                // window is built. Otherwise the existing one is looked up and activated.
                if (!GlobalFunctions.FormIsExist(1006))
                {
                    // If a window is registered under key 1004, it is brought forward first
                    // through activeWindow2. Because linkageFlag is checked inside activeWindow2,
                    // this step does nothing when linkage is switched off.
                    if (GlobalFunctions.FormIsExist(1004))
                    {
                        activeWindow2((GlobalFunctions.getFormByFormKey(1004) as FormSearchOrder), false);
                    }

                    // Info_InfoHandler is subscribed and AddForm registers the window before Show.
                    // Registering it means the next call finds it through FormIsExist and
                    // activates it rather than creating a duplicate.
                    FormSearchFill obj = new FormSearchFill();
                    obj.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(obj);
                    obj.Show(dockPanel);
                }
                else
                {
                    // The loop does not stop at the first match, so every FormSearchFill in
                    // LoadFormList is passed to activeWindow. When linkageFlag is off,
                    // activeWindow returns at once and nothing is brought forward.
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                    {
                        if ((item.Value is FormSearchFill))
                        {
                            activeWindow((item.Value as FormSearchFill));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure while building or showing the window is only logged, and the menu
                // action ends quietly.
                GlobalFunctions.logException(ex);
            }
        }

        //打开持仓查询
        private void OpenHoldSearch()
        {
            // This follows the same structure as OpenFillSearch, but uses the hold query type,
            // form key 1007 and FormSearchHold. It has no extra pre-activation step.
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                OpenFormSearchOrderAll(ZDEnumCls.SearchType.Hold);
                return;
            }
            try
            {
                // With no window under key 1007, a new hold query window is created, wired to
                // Info_InfoHandler, registered and docked.
                if (!GlobalFunctions.FormIsExist(1007))
                {
                    FormSearchHold obj = new FormSearchHold();
                    obj.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(obj);
                    obj.Show(dockPanel);
                }
                else
                {
                    // Each registered FormSearchHold is activated in turn, so if there were
                    // several, the last one handled is the one left in front.
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                    {
                        if ((item.Value is FormSearchHold))
                        {
                            activeWindow((item.Value as FormSearchHold));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开盈损设置窗体 修改模式
        private void OpenYingSunSet(ChiCangInfo info)
        {
            // A non-null holding opens the full profit-and-loss dialog for that holding at once. A
            // null holding first passes three account and contract checks, then opens an empty
            // dialog.
            try
            {
                // The holding path skips the futures-account, capability and selected-contract
                // checks used in the else branch.
                if (info != null)
                {
                    FormYingSunSet yingsunForm = new FormYingSunSet(info);
                    yingsunForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(yingsunForm);
                    // ShowDialog is modal, so this method does not return until the dialog is
                    // closed.
                    yingsunForm.ShowDialog();
                }
                else
                {
                    // An empty CurrentUserFutures means no futures account is logged in. The user
                    // is told, and no dialog opens.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));//非期货账户不能设置盈损
                        return;
                    }
                    // canUseYingSunFlag reports whether the trading interface supports this
                    // feature. When it is false, a message is shown and the method stops.
                    if (!GlobalValues.canUseYingSunFlag)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100539"));//交易接口暂未提供该功能，暂不能使用
                        return;
                    }
                    // The currently selected contract must exist and be a futures contract. A null
                    // selection takes the same message path as a non-futures one.
                    if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.TradeType != TradeType.Futures)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100529"));//非期货合约不能设置盈损
                        return;
                    }
                    // The parameterless constructor is used here, so the dialog opens without a
                    // holding preset.
                    FormYingSunSet yingsunForm = new FormYingSunSet();
                    yingsunForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(yingsunForm);
                    yingsunForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开盈损简易设置窗体 修改模式
        private void OpenYingSunSimpleSet(ChiCangInfo info)
        {
            try
            {
                // Unlike OpenYingSunSet, a null holding is ignored here without any message,
                // because the simple dialog is only opened for a specific holding.
                if (info == null)
                    return;
                // The same three checks as the null branch of OpenYingSunSet apply here even
                // though a holding is given. They are a futures account, interface support and a
                // selected futures contract, each checked in that order.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));//非期货账户不能设置盈损
                    return;
                }
                if (!GlobalValues.canUseYingSunFlag)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100539"));//交易接口暂未提供该功能，暂不能使用
                    return;
                }
                if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.TradeType != TradeType.Futures)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100529"));//非期货合约不能设置盈损
                    return;
                }
                // The holding is passed to the simple dialog's constructor. The dialog is then
                // registered and shown modally.
                FormYingSunSimpleSet yingsunForm = new FormYingSunSimpleSet(info);
                yingsunForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(yingsunForm);
                yingsunForm.ShowDialog();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开盈损设置窗体 修改模式
        private void ModifyYingSunSet(YingSunSetInfo info)
        {
            try
            {
                // An existing profit-and-loss setting is edited by passing it to the full dialog.
                // A null setting does nothing and shows no message.
                if (info != null)
                {
                    FormYingSunSet yingsunForm = new FormYingSunSet(info);
                    yingsunForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(yingsunForm);
                    yingsunForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开盈损简易设置窗体 修改模式
        private void ModifyYingSunSimpleSet(YingSunSetInfo info)
        {
            try
            {
                // This is the simple-dialog counterpart of ModifyYingSunSet. A null setting is
                // ignored.
                if (info != null)
                {
                    FormYingSunSimpleSet yingsunForm = new FormYingSunSimpleSet(info);
                    yingsunForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(yingsunForm);
                    yingsunForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //删除盈损设置窗体 
        private void DelYingSunSet(YingSunSetInfo info)
        {
            try
            {
                // Deletion is sent to the server as a request. Nothing local is removed here. A
                // null setting sends nothing.
                if (info != null)
                {
                    // Only the setting number is copied into the delete request. No other field of
                    // the setting is sent.
                    YingSunDelRequestInfo delInfo = new YingSunDelRequestInfo();
                    delInfo.yingsunNo = info.yingsunNo;

                    // The request travels inside a NetInfo envelope. The envelope carries the
                    // DELYINGSUN command code, the futures account and FormTradeFutures.userType
                    // in todayCanUse. The payload is the request serialized by MyToString.
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.DELYINGSUN;
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;
                    netInfo.todayCanUse = FormTradeFutures.userType;
                    netInfo.infoT = delInfo.MyToString();
                    // The same two true arguments are passed here as in DelConditionSet.
                    mainLogicObj.SendDataToFrontServer(netInfo, true, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开条件设置窗体 
        private void OpenConditionSet()
        {
            // The condition dialog goes through the same futures-account, capability and
            // futures-contract checks as the profit-and-loss dialogs. It then resolves the main
            // contract and rejects spot gold.
            try
            {
                // With no futures account logged in, the user is warned and the dialog is not
                // opened.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));//非期货账户不能设置盈损
                    return;
                }
                if (!GlobalValues.canUseYingSunFlag)
                {
                    // The capability check here shows message key 100528 rather than the 100539
                    // used by the profit-and-loss helpers.
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100528"));//交易接口暂未提供该功能，暂不能使用
                    return;
                }

                // The selection is copied to a local variable because the code below may replace
                // it with the real contract behind a main contract.
                // GlobalValues.currSelectedStockInfo itself is left unchanged.
                var curInfo = GlobalValues.currSelectedStockInfo;
                if (curInfo == null || curInfo.TradeType != TradeType.Futures)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100529"));  //非期货合约不能设置盈损
                    return;
                }

                // For example, if the selection is a main contract whose MainReferenceStockInfo is
                // a specific delivery month, that delivery-month contract becomes curInfo and is
                // given to the dialog. If the reference is missing, the user is told and nothing
                // opens.
                if (curInfo.IsMain)
                {//主力是用于下单和窗体展示,报价使用的是后台真实合约
                    if (curInfo.MainReferenceStockInfo == null)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));  //无法获取主力合约
                        return;
                    }
                    curInfo = curInfo.MainReferenceStockInfo;
                }
                // This check runs on the resolved contract, so a main contract whose real contract
                // is spot gold is rejected as well.
                if (curInfo != null && curInfo.TradeType == TradeType.SpotGold)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100801"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));  //直盘品种不支持条件设置
                    return;
                }
                // The contract is set on the dialog before ShowDialog. ShowDialog blocks until the
                // dialog closes, so anything set after it would come too late for the user to see.
                FormConditionSet conditionForm = new FormConditionSet();
                conditionForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(conditionForm);
                conditionForm.setStockData(curInfo);
                
                conditionForm.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开条件设置窗体 修改模式
        private void ModifyConditionSet(ConditionOrderInfo info)
        {
            try
            {
                // An existing condition order is opened for editing by passing it to the dialog
                // constructor. A null order opens nothing.
                if (info != null)
                {
                    FormConditionSet conditionForm = new FormConditionSet(info);
                    conditionForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(conditionForm);
                    conditionForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //删除条件设置窗体 
        private void DelConditionSet(ConditionOrderInfo info)
        {
            try
            {
                // As with DelYingSunSet, only a request is sent, and a null order sends nothing.
                if (info != null)
                {
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.ConditionDel;

                    netInfo.accountNo = GlobalValues.CurrentUserFutures;
                    netInfo.todayCanUse = FormTradeFutures.userType;

                    // The delete payload identifies the order by two values: tjSequence, sent as
                    // conditionNo, and frontId.
                    ConditionDelInfo delInfo = new ConditionDelInfo();
                    delInfo.conditionNo = info.tjSequence;
                    delInfo.frontId = info.frontId;
                    netInfo.infoT = delInfo.MyToString();

                    mainLogicObj.SendDataToFrontServer(netInfo, true, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //账户查询
        private void OpenAccountSearch()
        {
            // This has the same structure as the fill and hold helpers, using the account query
            // type, form key 1008 and FormSearchAccount.
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                OpenFormSearchOrderAll(ZDEnumCls.SearchType.Account);
                return;
            }
            try
            {
                // When nothing is registered under key 1008, a new account query window is created
                // and docked.
                if (!GlobalFunctions.FormIsExist(1008))
                {
                    FormSearchAccount obj = new FormSearchAccount();
                    obj.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(obj);
                    obj.Show(dockPanel);
                }
                else
                {
                    // Every registered FormSearchAccount is passed to activeWindow. Whether it
                    // really comes forward depends on linkageFlag.
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                    {
                        if ((item.Value is FormSearchAccount))
                        {
                            activeWindow((item.Value as FormSearchAccount));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region win窗体激活窗体联动

        /// <summary>
        /// 联动切换
        /// </summary>
        /// <param name="doc"></param>
        public bool activeWindow(DockContent doc)
        {
            // The method returns true only when it actually switched the active content of doc's
            // pane. It returns false if linkage is off, if doc is already active, if doc is not in
            // dockPanel.Contents, or if an exception was logged.
            try
            {
                if (!GlobalValues.linkageFlag)//不需要联动激活之前窗体
                    return false;
                // Contents are searched by reference, so doc must be a window already added to
                // this dockPanel. Any other window falls through to return false.
                for (int i = 0; i < dockPanel.Contents.Count; i++)
                {
                    if (dockPanel.Contents[i] == doc)
                    {
                        if (doc.Pane.ActiveContent == doc)//活动窗体则不需要再次激活
                        {
                            // Breaking out here leads to return false, which tells the caller that
                            // nothing changed.
                            break;
                        }
                        // Setting ActiveContent on doc's own pane brings it to the front within
                        // that pane without going through Activate.
                        doc.Pane.ActiveContent = doc;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// 联动切换
        /// </summary>
        /// <param name="doc"></param>
        private bool activeWindow2(DockContent doc, bool sameActiveFlag = false)
        {
            // Unlike activeWindow, this does not check that doc belongs to dockPanel. It calls
            // Activate directly, and a null doc ends in the catch block.
            try
            {
                if (!GlobalValues.linkageFlag)//不需要联动激活之前窗体
                    return false;
                // Activation is skipped when doc is already the panel's active content, unless
                // sameActiveFlag forces it. For example, passing true activates doc and returns
                // true even if it is already in front.
                if (dockPanel.ActiveContent != doc || sameActiveFlag)
                {
                    doc.Activate();
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        #endregion

        #region 事件处理函数
        //控制主窗体关闭
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The shutdown steps run in order. Data is saved while the market windows and services
            // still exist, and chart windows are closed before the layout is saved. Whatever
            // happens, the finally block ends the process.
            try
            {
                GlobalFunctions.logOperation("星汇交易系统主窗体关闭操作");
                #region 关闭成交查询
                // The trade search window registered under key 1040 is closed first if present.
                if (GlobalFunctions.FormIsExist(1040))
                {
                    (GlobalFunctions.getFormByFormKey(1040) as VelnoVik.search.FormTradeSearch).Close();
                }
                #endregion

                #region 是否要刷新行情

                // These flags turn off market data intake and refresh. TaskFreshMarket_Stop then
                // stops the refresh task, so no market update reaches windows that are about to
                // close.
                GlobalValues.startReceiveMarketDataFlag = false;
                GlobalValues.IsFreshFuYingFlag = false;
                FormMainLogic.needFreshMarketFlag = false;
                mainLogicObj.TaskFreshMarket_Stop();

                if (marketServerObj != null)
                {
                    // Clearing reconnectFlag on each market server object means a connection
                    // dropped during shutdown is not re-established. Each object is null-checked
                    // because it may never have been created.
                    marketServerObj.reconnectFlag = false;
                    marketServerObj.needFreshMarketFlag = false;
                }

                if (marketServerFuturesObj != null)
                {
                    marketServerFuturesObj.reconnectFlag = false;
                    marketServerFuturesObj.needFreshMarketFlag = false;
                }
                if (marketServerFuturesOptionObj != null)
                {
                    marketServerFuturesOptionObj.reconnectFlag = false;
                    marketServerFuturesOptionObj.needFreshMarketFlag = false;
                }

                #endregion

                #region 保存数据到本地

                // saveData writes settings and contract data to local files only when
                // exitNeedSaveDataFlag is set. It then always calls isMultRunCheck.
                saveData();

                #endregion

                #region 保存提示框数据

                // A non-empty alarm list is saved to its file. An empty list deletes any existing
                // file, so alarms already removed are not left in a stale file.
                if (GlobalValues.AlarmSetListALL.Count > 0)
                {
                    GlobalFunctions.SaveAlarmInfo(GlobalValues.AlarmSetListALL, GlobalValues.ListAlarmSettingFile, "Set");
                }
                else
                {
                    if (File.Exists(GlobalValues.ListAlarmSettingFile)) File.Delete(GlobalValues.ListAlarmSettingFile);
                }

                // Alarm history follows the same rule. It is saved when it has entries, and the
                // file is deleted when it has none.
                if (GlobalValues.AlarmHistoryListALL.Count > 0)
                {
                    GlobalFunctions.SaveAlarmInfo(GlobalValues.AlarmHistoryListALL, GlobalValues.ListAlarmHistoryFile, "History");
                }
                else
                {
                    if (File.Exists(GlobalValues.ListAlarmHistoryFile)) File.Delete(GlobalValues.ListAlarmHistoryFile);
                }
                #endregion

                #region 保存自选表格数据
                // The self-selected table settings are saved, or their file is removed when the
                // list is empty.
                if (GlobalValues.SelfToolSetList.Count > 0)
                {
                    GlobalFunctions.SaveSelfToolInfo(GlobalValues.SelfToolSetList, GlobalValues.ListSelfToolSettingFile);
                }
                else
                {
                    if (File.Exists(GlobalValues.ListSelfToolSettingFile)) File.Delete(GlobalValues.ListSelfToolSettingFile);
                }
                #endregion

                #region 最新版本自动更新

                //是否启动时检测版本更新=Y
                //是否检测到最新版本=Y
                //是否允许自动更新=Y （ 自动升级策略，界面设置【版本显示管理】里的权限控制为依据，默认为"自动更新"）
                //是否取消退出窗体推广=N
                if (GlobalValues.IsNeedUpdateCheckFlag &&
                    GlobalValues.hasNewVersion &&
                    GlobalValues.CanUpdateVersionFlag && !GlobalValues.exitNoNoticeFlag)
                {
                    // The update prompt appears only when all four conditions above hold.
                    string title = GlobalFunctions.getTxtByKey("Msg_Title_200007");
                    string tip = GlobalValues.updateMsg;

                    FormAbout aboutForm = new FormAbout();
                    aboutForm.main = this;
                    aboutForm.msg = tip;
                    // If the user confirms with OK, the return skips every remaining shutdown step
                    // below, including saving the screen and layout and closing services. The
                    // finally block still runs and ends the process.
                    if (aboutForm.ShowDialog() == DialogResult.OK)
                    {
                        return;
                    }
                }

                #endregion

                // The screen manager control saves its state before the layout's child windows are
                // closed.
                zdScreenManagerControl1.Save();
                

                // The null-conditional call skips this step when no layout form is current.
                GlobalValues.CurrentLayoutForm?.CloseChildForm();

                #region 检查悬浮窗体是否已关闭
                // Only drag-order windows whose IsFloat is true are closed here. Docked ones are
                // left for the layout and process shutdown.
                if (GlobalFunctions.FormIsExist(1009))
                {
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                    {
                        if ((item.Value is FormDragOrder) && ((item.Value as FormDragOrder).IsFloat))
                        {
                            (item.Value as FormDragOrder).Close();
                        }
                    }
                }
                #endregion
                // The strategy display window registered under key 2014 is closed if it exists.
                if (GlobalFunctions.FormIsExist(2014))
                {
                    (GlobalFunctions.getFormByFormKey(2014) as FenneLio.FormStrategy3Display).Close();
                }

                #region 检查行情窗体是否已关闭
                //用复制队列处理释放问题
                var sourceFormsQueue = GlobalValues.NeedMarketFormList.Values.ToList();
                // The loop walks a copied list from the end. Closing a window can change
                // NeedMarketFormList, and iterating a copy keeps that from disturbing the loop.
                for (int i = sourceFormsQueue.Count - 1; i >= 0; i--)
                {
                    var rootForm = sourceFormsQueue[i];
                    // Each entry's form key selects the expected chart type: 2003 tick, 2004
                    // K-line and 2005 minute. The pattern match closes the window only if its
                    // actual type agrees.
                    if (rootForm.GetFromKey() == 2003)
                    {
                        if (rootForm is FormPicTicks formPicTicks)
                            formPicTicks.Close();
                    }
                    else if (rootForm.GetFromKey() == 2004)
                    {
                        if (rootForm is FormPicKLine picKLine)
                            picKLine.Close();
                    }
                    else if (rootForm.GetFromKey() == 2005)
                    {
                        if (rootForm is FormPicMinute formPicMinute)
                            formPicMinute.Close();
                    }
                }
                #endregion

                #region 保存布局的保存
                // The layout is saved only after the chart windows are closed.
                saveLayout();
                #endregion

                #region 关闭服务
                // Reconnection is switched off on each remaining server object, and the connection
                // object's isRunning is cleared. Each is null-checked because any of them may not
                // exist in a given session.
                if (frontServerObj != null)
                    frontServerObj.reconnectFlag = false;
                if (allServerObj != null)
                    allServerObj.reconnectFlag = false;
                if (historyServerObj != null)
                    historyServerObj.reconnectFlag = false;
                if (msgServerObj != null)
                    msgServerObj.reconnectFlag = false;

                if (strategyServerObj != null)
                    strategyServerObj.reconnectFlag = false;

                if (frontServerConnectionObj_CITT != null)
                    frontServerConnectionObj_CITT.isRunning = false;
                #endregion

                #region 计时器释放
                // Both timers are disposed so their callbacks do not fire against windows already
                // being torn down.
                if (timerMain != null)
                    timerMain.Dispose();
                if (alarmtimer != null)
                    alarmtimer.Dispose();
                #endregion

                #region 窗体释放
                // The warning window is handled only if its singleton was created. Owner is
                // cleared and HideOnClosing is set to false before Close and Dispose.
                if (FormWarningInfo.IsCreated)
                {
                    FormWarningInfo formWarningInfo = FormWarningInfo.Instance;
                    formWarningInfo.Owner = null;
                    formWarningInfo.HideOnClosing = false;
                    formWarningInfo.Close();
                    formWarningInfo.Dispose();
                }
                #endregion

                // e.Cancel is set to false explicitly so the form close goes ahead.
                e.Cancel = false;

                GC.Collect();
            }
            catch (Exception ex)
            {
                // An exception in any step above skips the rest of the try block. The finally
                // block still kills the process.
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Kill ends the process at once from within the closing handler, so no code after
                // this point in the process runs.
                Process.GetProcessById(Process.GetCurrentProcess().Id).Kill();//直接杀掉进程  避免还有后台线程没退出
            }
        }

        /// <summary>
        /// 主程序保存数据到本地文件
        /// </summary>
        private void saveData()
        {
            try
            {
                // When exitNeedSaveDataFlag is false, none of the files below are written. Only
                // isMultRunCheck still runs.
                if (GlobalValues.exitNeedSaveDataFlag)
                {
                    #region 系统参数设置文件
                    // Each updateDictionaryValue call changes only the in-memory configuration
                    // dictionary. Nothing reaches disk until saveFileContent_UTF8 writes the whole
                    // dictionary, so every update must come before that write.
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultSkin", GlobalValues.DefaultSkinType, GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("SystemParams", "SkinFile", GlobalValues.CurrentSkinFile, GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "IOCType", GlobalValues.currType.ToString(), GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "TradeModel", GlobalValues.CurrentTradeModel.ToString(), GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "SkinNo", GlobalValues.currentSkinNo.ToString(), GlobalValues.SelfSystemSetConfig,true);
                    // Boolean settings are stored as the strings "1" and "0". For example, a
                    // maximized main window stores FormMainIsMax as "1".
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "SmartSearchStatus", smartSearchTool1.IsSmartMode ? "1" : "0", GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("SystemParams", "ShowTenMarket", GlobalValues.DefaultLayoutForm.handler.MultiLevelVisible ? "1" : "0", GlobalValues.SelfSystemSetConfig,true);
                    // The main window's current width and height are saved as plain numbers.
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormMainWidth", this.Width.ToString(), GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormMainHeight", this.Height.ToString(), GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormMainIsMax", this.WindowState == FormWindowState.Maximized ? "1" : "0", GlobalValues.SelfSystemSetConfig,true);
                    GlobalFunctions.updateDictionaryValue("Strategy", "OverFlag", GlobalValues.StrategyOverFlg, GlobalValues.SelfSystemSetConfig,true);
                    // The full system settings dictionary is turned into lines and written as
                    // UTF-8 to SelfSystemSetFile.
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfSystemSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));
                    #endregion

                    #region 交易参数设置文件
                    // The trade parameter dictionaries are written unchanged. No values are
                    // updated before these two saves.
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfParamSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfParamSetConfig));
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.UserSelfParamSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.UserSelfParamSetConfig));
                    #endregion

                    #region 个性设置文件
                    // The skin number is written to both the system settings and the personal
                    // style dictionaries, so the two files carry the same value.
                    GlobalFunctions.updateDictionaryValue("SELFSTYLE", "SkinNo", GlobalValues.currentSkinNo.ToString(), GlobalValues.SelfStyleSetConfig, true);
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfStyleSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfStyleSetConfig));
                    #endregion
                    //保存股东数据
                    BusinessFunction.saveStockExchangeDataListToLocalFile();
                    //保存期货交易所数据
                    BusinessFunction.saveFutureExchangeDataListToLocalFile();

                    //保存股票涨跌数据
                    BusinessFunction.saveStockUptickDataListToLocalFile();

                    //保存股票经纪商数据
                    BusinessFunction.saveStockBrokerDataListToLocalFile();

                    //保存股票板块数据
                    BusinessFunction.saveStockPlateDataListToLocalFile();
                    //保存期货板块数据
                    BusinessFunction.saveFuturePlateDataListToLocalFile();

                    //保存期货合约数据到本地文件
                    GlobalFunctions.SaveContractDataToLocalFutures(GlobalValues.ContractListFutures, GlobalValues.ContractListFileFutures);
                    //国内期货
                    GlobalFunctions.SaveContractDataToLocalFutures(GlobalValues.ContractListFuturesInner, GlobalValues.ContractListFileFuturesInner);
                    // Besides the global contract lists saved above, the domestic futures contract
                    // manager also saves its own contract data.
                    ContractDataManager.FuturesCN.SaveContractData();
                    //保存境外港股数据到本地文件
                    GlobalFunctions.SaveContractDataToLocalStockHK(GlobalValues.ContractListStockHK, GlobalValues.ContractListFileStockHK);

                    //保存境外黄金合约数据到本地文件
                    GlobalFunctions.SaveContractDataToLocalStockHK(GlobalValues.ContractListSpotGold, GlobalValues.ContractListFileSpotGold);


                    //保存策略数据
                    if (strategyHandleObj != null)
                    {
                        // Strategy data is saved only when a strategy handler exists.
                        strategyHandleObj.SwitchSaveData();
                    }

                    // The current login day is recorded as the last contract update day before the
                    // local data settings file is written.
                    GlobalFunctions.updateDictionaryValue("ServerSet", "LastContractUpdateDay", GlobalValues.CurrentLoginDay, GlobalValues.LocalDataSetConfig,true);

                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.LocalDataSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LocalDataSetConfig));

                    // Holdings are written to file as the last step of the save.
                    BusinessFunction.SaveHoldInfoToFile();


                }
                // isMultRunCheck is called whether or not any data was saved.
                mainLogicObj.isMultRunCheck();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置节点信息
        /// </summary>
        /// <param name="Section">节点名称</param>
        /// <param name="Key">项名</param>
        /// <param name="Value">项值</param>
        /// <param name="fileName">配置文件</param>
        public void IniWriteValue(string Section, string Key, string Value, string fileName)
        {
            // Any exception from the profile write is logged rather than passed to the caller.
            try
            {
                WritePrivateProfileString(Section, Key, Value, fileName);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 国内行列列表
        /// </summary>
        private void MenuItem_MarketCNList_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星汇交易系统主窗体打开或激活国内股票行列列表窗体操作");
                #region 股票组合表格
                // An existing domestic stock list window under key 2002 is activated. Otherwise a
                // new one is created and docked.
                if (GlobalFunctions.FormIsExist(2002))
                {
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                    {
                        if ((item.Value is FormStockCNList))
                        {
                            activeWindow((item.Value as FormStockCNList));
                        }
                    }
                }
                else
                {
                    // The new list window is registered and shown before data is requested.
                    FormStockCNList obj = new FormStockCNList();
                    obj.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(obj);
                    obj.Show(dockPanel);
                    //加载数据
                    InfoData info = new InfoData();
                    // InfoType 1038 is sent only when the window is first created. Activating an
                    // existing window does not send it again.
                    info.InfoType = 1038;
                    obj.SendInfoToFrom(info);
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Tick
        /// </summary>
        private void MenuItem_Tick_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星汇交易系统主窗体打开tick图操作");
                // The tick chart is opened through OpenTick. Any exception is logged.
                OpenTick();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 分时
        /// </summary>
        private void MenuItem_Minute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星汇交易系统主窗体打开分时图操作");
                // The minute chart is opened with the arguments 1 and MarketConst.MIN01.
                OpenMinute(1, MarketConst.MIN01);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// K线图
        /// </summary>
        private void MenuItem_KLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星汇交易系统主窗体打开k线图操作");
                // The K-line chart is not opened directly here. It goes through the left main menu
                // dispatcher with the K-line action code.
                doLeftMainMenuClick(ActionCodeInfo.hangqing_PicKLine);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 视图菜单
        /// </summary>
        private void MenuItem_ViewOne_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星汇交易系统主窗体视图组合，1，2，3，4，5图操作");
                // The view layout applies only when the selected control is a K-line chart. Any
                // other selection gets a message instead.
                if (FormFunction.selectedControl is FormPicKLine)
                {
                    // The menu item's Tag gives the view number. A Tag of "3" sets DrawPicPart to
                    // 3, while an unparsable Tag leaves 0, and the method then does nothing.
                    int DrawPicPart = 0;
                    if (sender is ToolStripMenuItem)
                        Int32.TryParse((sender as ToolStripMenuItem).Tag.ToString(), out DrawPicPart);
                    if (DrawPicPart != 0)
                    {
                        // The clicked item is checked. Then, depending on whether its parent is
                        // ToolStripMenuItem_views or belongs under MenuItem_View, the matching
                        // item in that menu group is synced, before the new value is applied to
                        // the chart.
                        FormFunction.checkedSelectedItem(sender, false);
                        //为不同位置菜单选择同种项只能选同一处，否则用typeid去分类
                        if ((sender as ToolStripMenuItem).OwnerItem.Name == "ToolStripMenuItem_views")
                            FormFunction.checkedSelectedItemSame(sender, ToolStripMenuItem_views);
                        else
                            FormFunction.checkedSelectedItemSame(sender, MenuItem_View);
                        (FormFunction.selectedControl as FormPicKLine).DrawPicPart = DrawPicPart;
                    }
                }
                else
                {
                    // The user is told that a K-line chart must be selected first.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100040"));
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a menu item with no Tag or no parent item, is logged and
                // the view stays unchanged.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
