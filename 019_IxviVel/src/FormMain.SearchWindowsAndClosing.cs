/*
 * Opens the fill, hold and account search windows as docked panes, opens modal dialogs that create
 * or edit profit/loss ("YingSun") settings and conditional orders, sends delete requests for both,
 * and shuts the main window down. A search opener either hands off to the combined search window,
 * or checks GlobalFunctions.FormIsExist and then brings the open window forward through
 * activeWindow or creates a new form. A new form is wired to Info_InfoHandler, registered with
 * GlobalFunctions.AddForm and shown in dockPanel. Delete requests are NetInfo packets carrying the
 * futures account and FormTradeFutures.userType, sent through mainLogicObj.SendDataToFrontServer.
 * FormMain_FormClosing stops market refresh and reconnection, saves configuration, alarm and
 * layout state, closes chart windows and always ends by killing the process. Most methods catch
 * exceptions and pass them to GlobalFunctions.logException instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using VelnoVik;
using BaseLib.DraraVio;
using WeifenLuo.WinFormsUI.Docking;
using CommonFunction;
using BaseLib.Menu;
using DevExpress.XtraBars;
using BaseLib;
using BaseLib.bean;
using CommonClassLib;
using System.Linq;
using GroupTradeLib;
using BaseLib.TelnoRio.Communication;

namespace IxviVel
{
    /// <summary>
    /// 股票交易系统主窗体类
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 成交单查询
        /// </summary>
        private void OpenFillSearch()
        {
            //强制使用 综合查询
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                // When the combined search is forced, fills are shown as the Filled view of that
                // window and none of the separate fill-window logic below runs; this call sits
                // before the try, so an exception from it is not logged here.
                this.OpenFormSearchOrderAll(ZDEnumCls.SearchType.Filled);
                return;
            }
            try
            {
                // Only one fill search window is kept: if none is registered a new one is created,
                // otherwise the existing one is activated in the else branch.
                if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchFill))
                {
                    //判断合同界面是否打开，已经打开就使用同一块界面
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrder))
                    {
                        // If the order search window is open it is activated before the new fill
                        // window is shown; activeWindow2 does nothing when
                        // GlobalValues.linkageFlag is false.
                        activeWindow2(GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrder) as VelnoVik.search.FormSearchOrder);
                    }

                    // The new form is handled through FormInterface for event wiring and
                    // registration, then cast to DockContent so it can be docked into this
                    // window's dockPanel.
                    BaseLib.FormInterface Form = new VelnoVik.search.FormSearchFill();

                    // The handler is attached before the form is registered and shown.
                    Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    // Registers the form with GlobalFunctions so it can later be found through
                    // GlobalValues lookups such as FormIsExist.
                    GlobalFunctions.AddForm(Form);
                    (Form as DockContent).Show(this.dockPanel);
                }
                else
                {
                    // Every loaded form is scanned and each FormSearchFill found is passed to
                    // activeWindow, which switches to it only if it is not already the active
                    // content of its pane.
                    foreach (var item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is VelnoVik.search.FormSearchFill)
                        {
                            activeWindow((item.Value as VelnoVik.search.FormSearchFill));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is only logged, so a failure leaves the menu action with no visible
                // effect.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 委托单查询
        /// </summary>
        private void OpenHoldSearch()
        {
            //强制使用 综合查询
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                // With the combined search forced, holds are shown as the Hold view of that window
                // instead of a separate hold window.
                this.OpenFormSearchOrderAll(ZDEnumCls.SearchType.Hold);
                return;
            }
            try
            {
                // Unlike the fill opener, no related window is activated before a new hold search
                // window is created.
                if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchHold))
                {
                    BaseLib.FormInterface Form = new VelnoVik.search.FormSearchHold();

                    Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(Form);
                    (Form as DockContent).Show(this.dockPanel);
                }
                else
                {
                    // Same activation path as the fill search: each FormSearchHold among the
                    // loaded forms is passed to activeWindow.
                    foreach (var item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is VelnoVik.search.FormSearchHold)
                        {
                            activeWindow((item.Value as VelnoVik.search.FormSearchHold));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 间盈损单打开
        /// </summary>
        private void OpenYingSunSet(ChiCangInfo info)
        {
            try
            {
                // A non-null position opens the profit/loss dialog built from that position and
                // skips the login, permission and selection checks of the else branch.
                if (info != null)
                {
                    BaseLib.FormInterface Form = new VelnoVik.search.FormYingSunSet(info);
                    {
                        // ShowDialog blocks until the dialog closes; the form is registered before
                        // it is shown.
                        Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(Form);
                        (Form as Form).ShowDialog();
                    }
                }
                else
                {
                    //期货登录后有值
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        // The first failing check shows its message and returns, so at most one
                        // message appears: futures login, then permission, then a futures
                        // selection.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));//请先登录期货账号。
                        return;
                    }
                    //是否能使用间盈损单
                    if (!GlobalValues.canUseYingSunFlag)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100539"));// 没有权限开间盈损单。
                        return;
                    }

                    //是否选中期货单，并且是期货单
                    if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.TradeType != TradeType.Futures)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100529"));//没有选中期货单，不能开间盈损单。
                        return;
                    }

                    // The parameterless constructor is used here; the checks above only guarantee
                    // that a futures instrument is selected in GlobalValues.currSelectedStockInfo.
                    BaseLib.FormInterface Form = new VelnoVik.search.FormYingSunSet();
                    {
                        Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(Form);
                        (Form as Form).ShowDialog();
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 简易止损打开
        /// </summary>
        private void OpenYingSunSimpleSet(ChiCangInfo info)
        {
            try
            {
                // The simple stop-loss dialog needs a position; a null one returns silently with
                // no message, unlike OpenYingSunSet.
                if (info == null) return;

                // Same three checks, in the same order, as the no-position branch of
                // OpenYingSunSet, each ending the method after its message.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));//请先登录期货账号
                    return;
                }

                if (!GlobalValues.canUseYingSunFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100539"));// 没有权限开间盈损单。
                    return;
                }

                if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.TradeType != TradeType.Futures)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100529"));//没有选中期货单，不能开间盈损单。
                    return;
                }
                // Built from the position passed in, not from the selected instrument the check
                // above looked at.
                BaseLib.FormInterface Form = new VelnoVik.search.FormYingSunSimpleSet(info);
                {
                    Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(Form);
                    (Form as Form).ShowDialog();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 间盈损修改打开
        /// </summary>
        private void ModifyYingSunSet(YingSunSetInfo info)
        {
            try
            {
                // Editing an existing profit/loss record reuses FormYingSunSet through its
                // YingSunSetInfo constructor; no login or permission checks run, and null is
                // ignored.
                if (info != null)
                {
                    BaseLib.FormInterface Form = new VelnoVik.search.FormYingSunSet(info);
                    {
                        Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(Form);
                        (Form as Form).ShowDialog();
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Opens the simple stop-loss dialog on an existing record; null input does nothing and no
        /// login or permission checks run.
        /// </summary>
        private void ModifyYingSunSimpleSet(YingSunSetInfo info)
        {
            try
            {
                if (info != null)
                {
                    BaseLib.FormInterface Form = new VelnoVik.search.FormYingSunSimpleSet(info);
                    {
                        Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(Form);
                        (Form as Form).ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Deletion is only a request to the front server; nothing is removed locally here and no
        /// confirmation is asked for.
        /// </summary>
        private void DelYingSunSet(YingSunSetInfo info)
        {
            try
            {
                if (info != null)
                {
                    //发送取消
                    YingSunDelRequestInfo request = new YingSunDelRequestInfo();
                    // The record is identified to the server by its yingsunNo alone.
                    request.yingsunNo = info.yingsunNo;

                    NetInfo data = new NetInfo();
                    // Packet fields: command DELYINGSUN, the logged-in futures account,
                    // todayCanUse carrying FormTradeFutures.userType, and infoT holding the
                    // serialized request.
                    data.code = CommandCode.DELYINGSUN;
                    data.accountNo = GlobalValues.CurrentUserFutures;
                    data.todayCanUse = VelnoVik.FormTradeFutures.userType;
                    data.infoT = request.MyToString();
                    this.mainLogicObj.SendDataToFrontServer(data, true);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }





        /// <summary>
        /// 打开条件单
        /// </summary>
        private void OpenConditionSet()
        {
            try
            {
                // Checks run in a fixed order (futures login, permission, futures selection, main
                // reference, spot), and the first that fails shows its message and returns.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527")); //请先登录期货账号。
                    return;
                }

                if (!GlobalValues.canUseYingSunFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100528"));  //没有权限委托条件单。
                    return;
                }

                //委托条件单保留已选中份额
                StockInfo selectStockInfo = GlobalValues.currSelectedStockInfo;
                // selectStockInfo is a local copy of the global selection, so replacing it with
                // the main reference below leaves GlobalValues.currSelectedStockInfo unchanged.
                if (selectStockInfo == null || selectStockInfo.TradeType != TradeType.Futures)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100529"));  //没有选中期货品种，不能委托条件单。
                    return;
                }

                // For an entry flagged IsMain the order is placed on its MainReferenceStockInfo;
                // with no reference there is nothing to trade, and a titled message is shown.
                if (selectStockInfo.IsMain)
                {
                    if (selectStockInfo.MainReferenceStockInfo == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));//无交易数据 
                        return;
                    }
                    selectStockInfo = selectStockInfo.MainReferenceStockInfo;
                }
                // Spot items cannot carry a conditional order.
                if (selectStockInfo != null && selectStockInfo.TradeType == TradeType.Spot)
                {
                    // This test runs on the instrument after substitution, so a main entry whose
                    // reference is Spot is refused here although the selected entry itself passed
                    // the futures check.
                    MessageBox.Show(
                   GlobalFunctions.getTxtByKey("Msg_Content_100801"),
                   GlobalFunctions.getTxtByKey("Msg_Title_200000"));//不可设置

                    return;
                }


                // setStockData passes the resolved instrument to the dialog before ShowDialog, so
                // it opens already bound to that instrument.
                BaseLib.FormInterface Form = new VelnoVik.search.FormConditionSet();
                {
                    Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(Form);
                    (Form as VelnoVik.search.FormConditionSet).setStockData(selectStockInfo);
                    (Form as Form).ShowDialog();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 修改条件单
        /// </summary>
        /// <param name="info"></param>
        private void ModifyConditionSet(ConditionOrderInfo info)
        {
            try
            {
                if (info != null)
                {
                    // Editing reuses FormConditionSet through its ConditionOrderInfo constructor;
                    // null is ignored and no login or permission checks run.
                    BaseLib.FormInterface Form = new VelnoVik.search.FormConditionSet(info);
                    {
                        Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(Form);
                        (Form as Form).ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 删条件单
        /// </summary>
        /// <param name="info"></param>
        private void DelConditionSet(ConditionOrderInfo info)
        {
            try
            {
                if (info != null)
                {
                    // Built like the profit/loss delete, with command ConditionDel, the futures
                    // account and FormTradeFutures.userType.
                    NetInfo data = new NetInfo();
                    data.code = CommandCode.ConditionDel;
                    data.accountNo = GlobalValues.CurrentUserFutures;
                    data.todayCanUse = VelnoVik.FormTradeFutures.userType;
                    ConditionDelInfo more = new ConditionDelInfo();
                    // The server-side order is identified by two values: its tjSequence, sent as
                    // conditionNo, and its frontId.
                    more.conditionNo = info.tjSequence;
                    more.frontId = info.frontId;
                    data.infoT = more.MyToString();
                    this.mainLogicObj.SendDataToFrontServer(data, true);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
    	}
        

        /// <summary>
        /// 开户查询
        /// </summary>
        private void OpenAccountSearch()
        {
            //强制使用 综合查询
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                // With the combined search forced, account queries are shown as the Account view
                // of that window.
                this.OpenFormSearchOrderAll(ZDEnumCls.SearchType.Account);
                return;
            }
            try
            {
                // Same create-or-activate pattern as the hold search, keyed on FormSearchAccount.
                if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchAccount))
                {
                    BaseLib.FormInterface Form = new VelnoVik.search.FormSearchAccount();

                    Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(Form);
                    (Form as DockContent).Show(this.dockPanel);
                }
                else
                {
                    foreach (var item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is VelnoVik.search.FormSearchAccount)
                        {
                            activeWindow((item.Value as VelnoVik.search.FormSearchAccount));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

            /// <summary>
        /// 当dockpanel中的数量大于1时，根据传入的window，切换到对应的window上
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public bool activeWindow(DockContent doc)
        {
            try
            {
                // With linkageFlag off no window is switched and the result is false.
                if (!GlobalValues.linkageFlag) return false;
                // Looks for doc among dockPanel.Contents by reference; it returns true only when
                // doc is found and was not already its pane's active content. If doc is already
                // active, or is not docked in this panel, the result is false.
                for (int i = 0; i < this.dockPanel.Contents.Count; i++)
                {
                    if (dockPanel.Contents[i] == doc)
                    {
                        if (doc.Pane.ActiveContent != doc)
                        {
                            // Setting ActiveContent on the pane brings doc forward in that pane
                            // only; it does not call Activate like activeWindow2 does.
                            doc.Pane.ActiveContent = doc;
                            return true;
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception is logged and the method falls through to return false.
                BaseLib.GlobalFunctions.logException(e);
            }
            return false;
        }


        /// <summary>
        /// 激活指定的窗体
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private bool activeWindow2(DockContent doc, bool sameActiveFlag = false)
        {
            try
            {
                if (!GlobalValues.linkageFlag) return false;
                // Unlike activeWindow, doc is not looked up in dockPanel: it is activated whenever
                // it differs from the panel's active content, or always when sameActiveFlag is
                // true, and the result is true in either case.
                if (dockPanel.ActiveContent != doc || sameActiveFlag)
                {
                    doc.Activate();
                    return true;
                }
            }
            catch (Exception e)
            {
                // A failing Activate is logged and reported as false.
                BaseLib.GlobalFunctions.logException(e);
            }
            return false;
        }


        #region 保存系统数据相关操作

        /// <summary>
        /// 处理自选要用的画面关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Shutdown order matters below: market intake stops first, then data and layouts
                // are saved while screens are still open, then windows close, connections stop and
                // the process is killed.
                GlobalFunctions.logOperation("鸿远交易系统主窗体关闭操作");
                //交易追踪
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchFollowTrading))
                {
                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchFollowTrading) as Form)
                        .Close();
                }
                // Market data intake, profit refresh and the market refresh task are switched off
                // before any saving or closing begins.
                GlobalValues.startReceiveMarketDataFlag = false;
                GlobalValues.IsFreshFuYingFlag = false;
                FormMainLogic.needFreshMarketFlag = false;
                this.mainLogicObj.TaskFreshMarket_Stop();

                // Each market server object that exists has reconnectFlag and needFreshMarketFlag
                // cleared; any of the three can be null and is then skipped.
                if (marketServerObj != null)
                {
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
                // saveData has its own try/catch, so a failure while saving configuration does not
                // stop the alarm, layout and shutdown steps that follow.
                saveData();
                //列表预警设置
                if (GlobalValues.AlarmSetListALL.Count > 0)
                {
                    // A non-empty alarm setting list is written out; an empty one causes the file
                    // to be deleted, so the file never keeps entries removed during the session.
                    GlobalFunctions.SaveAlarmInfo(GlobalValues.AlarmSetListALL, GlobalValues.ListAlarmSettingFile, "Set");
                }
                else
                {
                    if (File.Exists(GlobalValues.ListAlarmSettingFile))
                    {
                        File.Delete(GlobalValues.ListAlarmSettingFile);
                    }
                }
                if (GlobalValues.AlarmHistoryListALL.Count > 0)
                {
                    // Alarm history follows the same rule: written when non-empty, file deleted
                    // when empty.
                    GlobalFunctions.SaveAlarmInfo(GlobalValues.AlarmHistoryListALL, GlobalValues.ListAlarmHistoryFile, "History");

                }
                else
                {
                    if (File.Exists(GlobalValues.ListAlarmHistoryFile))
                    {
                        File.Delete(GlobalValues.ListAlarmHistoryFile);
                    }

                }
                //自选工具设置
                if (GlobalValues.SelfToolSetList.Count > 0)
                {
                    // Self-tool settings follow the same write-or-delete rule.
                    GlobalFunctions.SaveSelfToolInfo(GlobalValues.SelfToolSetList, GlobalValues.ListSelfToolSettingFile);
                }
                else
                {
                    if (File.Exists(GlobalValues.ListSelfToolSettingFile))
                    {
                        File.Delete(GlobalValues.ListSelfToolSettingFile);
                    }

                }
                // The update prompt appears only when update checking is on, a new version exists,
                // updating is allowed and exitNoNoticeFlag is not set.
                if (GlobalValues.IsNeedUpdateCheckFlag)
                {
                    if (GlobalValues.hasNewVersion)
                    {
                        if (GlobalValues.CanUpdateVersionFlag)
                        {
                            if (!GlobalValues.exitNoNoticeFlag)
                            {
                                string title = GlobalFunctions.getTxtByKey("Msg_Title_200007");

                                string msg = GlobalValues.updateMsg;
                                FormAbout about = new FormAbout();
                                // The dialog gets a reference to this main form and the update
                                // message text.
                                about.main = this;
                                about.msg = msg;
                                DialogResult re = about.ShowDialog();
                                // Returning on OK skips all layout saving, window closing and
                                // connection shutdown below, but the finally block still runs and
                                // kills the process.
                                if (re == DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }



                // Screen and layout state are saved while the docked forms are still open; closing
                // forms first would lose their positions.
                // Under the DockingMdi document style the screens are MDI children of this window, and
                // Windows raises their FormClosing, which saves their panels, before this one; the served
                // DockPanelSuite 3.1.1 defaults to DockingWindow and docks them as plain documents.
                foreach (var screen in this.dockPanel.Contents.OfType<SystemLayout.FormCustomerLayout>())
                {
                    // OfType picks out only FormCustomerLayout screens among the docked contents;
                    // other content types are left alone.
                    screen.SaveLayout();
                }
                // The screen manager saves its own state right after the custom layout screens.
                this.zdScreenManagerControl1.Save();
                //界面布局窗体关闭子窗体
                GlobalValues.CurrentLayoutForm?.CloseChildForm();

                //关闭浮动交易看板
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormDragOrder))
                {
                    // Only FormDragOrder windows that are floating are closed here; docked ones
                    // are left open.
                    foreach (var item in GlobalValues.NeedMarketFormList)
                    {
                        if (item.Value is VelnoVik.FormDragOrder && (item.Value as VelnoVik.FormDragOrder).IsFloat)
                        {
                            (item.Value as VelnoVik.FormDragOrder).Close();
                        }
                    }
                }


                //先关闭策略显示界面
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStrategyDisplay))
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStrategyDisplay) as FenneLio.FormStrategyDisplay).Close();
                }


                // The values are copied into a list and walked from the end, so any entries that
                // Close removes from NeedMarketFormList do not break the loop.
                List<FormInterface> list = GlobalValues.NeedMarketFormList.Values.ToList<FormInterface>();

                for (int i = list.Count - 1; i >= 0; i--)
                {
                    FormInterface Form1 = list[i];
                    // Tick, K-line and minute chart windows are matched by form key; FormPicTicks
                    // uses its own FORM_KEY constant while the other two use GlobalFormIDDefine
                    // values, and all other forms are left open.
                    if (Form1.GetFromKey() == FenneLio.FormPicTicks.FORM_KEY)
                    {
                        (Form1 as FenneLio.FormPicTicks).Close();
                    }
                    else if (Form1.GetFromKey() == (int)GlobalFormIDDefine.FormPicKLine)
                    {
                        (Form1 as FenneLio.FormPicKLine).Close();
                    }
                    else if (Form1.GetFromKey() == (int)GlobalFormIDDefine.FormPicMinute)
                    {
                        (Form1 as FenneLio.FormPicMinute).Close();
                    }
                }
                // saveLayout runs after the floating trading boards and chart windows above have
                // been closed.
                saveLayout();

                // Each remaining server connection object that exists has reconnectFlag cleared;
                // null ones are skipped.
                if (frontServerObj != null)
                {
                    frontServerObj.reconnectFlag = false;
                }
                if (allServerObj != null)
                {
                    allServerObj.reconnectFlag = false;
                }

                if (historyServerObj != null)
                {
                    historyServerObj.reconnectFlag = false;
                }
                if (msgServerObj != null)
                {
                    msgServerObj.reconnectFlag = false;
                }

                if (strategyServerObj != null)
                {
                    strategyServerObj.reconnectFlag = false;
                }

                if (frontServerConnectionObj_CITT != null)
                {
                    // The CITT front connection is stopped through isRunning rather than a
                    // reconnect flag.
                    frontServerConnectionObj_CITT.isRunning = false;
                }

                // Both timers are disposed when they exist, so no further ticks fire during the
                // rest of shutdown.
                if (timerMain != null)
                {
                    timerMain.Dispose();
                }

                if (alarmtimer != null)
                {
                    alarmtimer.Dispose();
                }
                // The warning window is touched only when IsCreated reports an existing instance;
                // its Owner is cleared and HideOnClosing turned off before Close and Dispose.
                if (FormWarningInfo.IsCreated)
                {
                    FormWarningInfo f = FormWarningInfo.Instance;
                    f.Owner = null;
                    f.HideOnClosing = false;
                    f.Close();
                    f.Dispose();
                }
                // Cancel is set to false so the close goes ahead, then a full garbage collection
                // is requested.
                e.Cancel = false;
                GC.Collect();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);

            }
            finally
            {
                // The finally block runs after normal completion, after a logged exception and
                // after the early return from the update prompt, so the process is always killed;
                // looking up the current process by its own Id yields the current process.
                System.Diagnostics.Process process = System.Diagnostics.Process.GetProcessById(System.Diagnostics.Process.GetCurrentProcess().Id);
                process.Kill();

            }
        }

        /// <summary>
        /// 保存数据(配置文件)
        /// </summary>
        private void saveData()
        {
            try
            {
                // exitNeedSaveDataFlag gates all configuration and market data saving; the
                // logged-in user file handling further down runs either way.
                if (GlobalValues.exitNeedSaveDataFlag)
                {
                    //皮肤类型
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultSkin", GlobalValues.DefaultSkinType, GlobalValues.SelfSystemSetConfig);
                    // Values are first updated in the in-memory SelfSystemSetConfig dictionary and
                    // written to disk once afterwards; booleans are stored as "1" or "0".
                    GlobalFunctions.updateDictionaryValue("SystemParams", "SkinFile", GlobalValues.CurrentSkinFile, GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "IOCType", GlobalValues.currType.ToString(), GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "TradeModel", GlobalValues.CurrentTradeModel.ToString(), GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "SkinNo", GlobalValues.currentSkinNo.ToString(), GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.updateDictionaryValue("DefaultLayOut", "SmartSearchStatus", smartSearchTool1.IsSmartMode ? "1" : "0", GlobalValues.SelfSystemSetConfig);//是否智能搜索模式
                    GlobalFunctions.updateDictionaryValue("SystemParams", "ShowTenMarket", GlobalValues.DefaultLayoutForm.handler.MultiLevelVisible ? "1" : "0", GlobalValues.SelfSystemSetConfig);//是否显示十档行情

                    // When the window is maximized, Width and Height hold the maximized size;
                    // FormMainIsMax records that state separately.
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormMainWidth", this.Width.ToString(), GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormMainHeight", this.Height.ToString(), GlobalValues.SelfSystemSetConfig);
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormMainIsMax", this.WindowState == FormWindowState.Maximized ? "1" : "0", GlobalValues.SelfSystemSetConfig);
                    // The whole dictionary is turned into lines and written to SelfSystemSetFile
                    // as UTF-8.
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfSystemSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));

                    // The two parameter configurations are saved as they are in memory, with no
                    // values updated here.
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfParamSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfParamSetConfig));
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.UserSelfParamSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.UserSelfParamSetConfig));

                    // The skin number is written to the style configuration as well as to the
                    // system configuration above.
                    GlobalFunctions.updateDictionaryValue("SELFSTYLE", "SkinNo", GlobalValues.currentSkinNo.ToString(), GlobalValues.SelfStyleSetConfig);
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfStyleSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfStyleSetConfig));

                    //保存证券交易所信息
                    BusinessFunction.saveStockExchangeDataListToLocalFile();

                    //保存期货交易所信息
                    BusinessFunction.saveFutureExchangeDataListToLocalFile();

                    //保存证券涨跌幅信息
                    BusinessFunction.saveStockUptickDataListToLocalFile();

                    //保存证券经济公司信息
                    BusinessFunction.saveStockBrokerDataListToLocalFile();

                    //保存证券板块 -- 重组分级
                    BusinessFunction.saveStockPlateDataListToLocalFile();

                    //保存期货板块 -- 重组分级
                    BusinessFunction.saveFuturePlateDataListToLocalFile();

                    //保存期货的合约信息
                    GlobalFunctions.SaveContractDataToLocalFutures(
                         GlobalValues.ContractListFutures,
                         GlobalValues.ContractListFileFutures);


                    //保存期货的交易所inner合约信息
                    GlobalFunctions.SaveContractDataToLocalFutures(
                         GlobalValues.ContractListFuturesInner,
                         GlobalValues.ContractListFileFuturesInner);


                    //保存港股的合约信息
                    GlobalFunctions.SaveContractDataToLocalStockHK(
                         GlobalValues.ContractListStockHK,
                         GlobalValues.ContractListFileStockHK);


                    //保存现货金的合约信息
                    GlobalFunctions.SaveContractDataToLocalStockHK(
                         GlobalValues.ContractListSpotGold,
                         GlobalValues.ContractListFileSpotGold);


                    // Strategy data is saved only when the strategy handler was created.
                    if (strategyHandleObj != null)
                    {
                        strategyHandleObj.SwitchSaveData();
                    }


                    //保存本地配置文件上次更新合约日期
                    GlobalFunctions.updateDictionaryValue("ServerSet", "LastContractUpdateDay", GlobalValues.CurrentLoginDay, GlobalValues.LocalDataSetConfig);
                    // The current login day is recorded as LastContractUpdateDay, after the
                    // contract lists above have been written.
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.LocalDataSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LocalDataSetConfig));

                    // Hold information is saved last, still inside the exitNeedSaveDataFlag block.
                    BusinessFunction.SaveHoldInfoToFile();
                }

                // When isMultRunCheck returns false the whole logged-in user file is deleted; when
                // true it is re-read and only this session's users are removed, so other entries
                // remain.
                if (!this.mainLogicObj.isMultRunCheck())
                {
                    if (File.Exists(GlobalValues.LoginedUserFile))
                    {
                        File.Delete(GlobalValues.LoginedUserFile);
                    }
                }
                else
                {
                    lock (GlobalValues.LoginedUserConfig)
                    {
                        // The file is read again from disk instead of reusing the in-memory copy,
                        // so entries written since this session loaded it are kept.
                        GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile);
                        foreach (var loginInfo in GlobalValues.LoginedUserList)
                        {
                            // An entry is removed only when both its userType section and its
                            // userId key exist, so users missing from the file are skipped without
                            // error.
                            if (GlobalValues.LoginedUserConfig.ContainsKey(loginInfo.userType) && GlobalValues.LoginedUserConfig[loginInfo.userType].ContainsKey(loginInfo.userId))
                            {
                                GlobalValues.LoginedUserConfig[loginInfo.userType].Remove(loginInfo.userId);
                            }
                        }
                        GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);

            }

        }



        #endregion 保存数据



        #region 初始化模块信息相关处理


        /// <summary>
        /// 写ini文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void IniWriteValue(string Section, string Key, string Value, string fileName)
        {
            try
            {
                // The Win32 WritePrivateProfileString call writes Key=Value under [Section] in the
                // given INI file.
                WritePrivateProfileString(Section, Key, Value, fileName);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);

            }
        }

        #endregion 初始化模块信息相关处理


        #region 菜单

        /// <summary>
        /// 列表形式显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_MarketCNList_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("鸿远交易系统主窗体打开或激活国内股票行列列表窗体操作");
                // Only one domestic stock list window is kept: an open one is activated, otherwise
                // a new one is created and docked.
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockCNList))
                {
                    foreach (var item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is FenneLio.FormStockCNList)
                        {
                            activeWindow((item.Value as FenneLio.FormStockCNList));
                        }
                    }
                }
                else
                {
                    BaseLib.FormInterface Form = new FenneLio.FormStockCNList();
                    Form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(Form);
                    (Form as DockContent).Show(this.dockPanel);

                    // The init message is sent only after the handler is attached and the form is
                    // shown, so the new list is wired and visible before it gets
                    // InfoType.MarketList_Init_InfoHandler_Ok.
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.MarketList_Init_InfoHandler_Ok;//启动接受数据线程
                    Form.SendInfoToFrom(info);
                }
            }
            catch (Exception exp)
            {

                GlobalFunctions.logException(exp);
            }
        }



        /// <summary>
        /// 页面菜单Tick点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Tick_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("鸿远交易系统主窗体打开tick图操作");
                // The tick chart is opened through OpenTick with no arguments.
                this.OpenTick();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 页面菜单分时图点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Minute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("鸿远交易系统主窗体打开分时图操作");
                // The minute chart is opened with the arguments 1 and MarketConst.MIN01.
                this.OpenMinute(1, CommonClassLib.MarketConst.MIN01);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 页面菜单k线图，点击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_KLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("鸿远交易系统主窗体打开k线图操作");
                // The K-line chart goes through the same action-code path as the left main menu,
                // using ActionCodeInfo.hangqing_PicKLine.
                this.doLeftMainMenuClick(ActionCodeInfo.hangqing_PicKLine);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 菜单1图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ViewOne_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("鸿远交易系统主窗体视图组合，1，2，3，4，5图操作");
                //判断当前画面是不是k线图的界面
                if (FormFunction.selectedControl is FenneLio.FormPicKLine)
                {

                    // The view count comes from the menu item's Tag; for example Tag "3" parses to
                    // 3 and sets DrawPicPart to 3. A sender that is not a ToolStripMenuItem, or a
                    // Tag that does not parse, leaves 0 and nothing changes.
                    int changeValue = 0;
                    if (sender is ToolStripMenuItem)
                    {
                        int.TryParse((sender as ToolStripMenuItem).Tag.ToString(), out changeValue);
                    }
                    if (changeValue != 0)
                    {
                        //修改选中菜单项，并且其他菜单项都不选中
                        FormFunction.checkedSelectedItem(sender, false);

                        //考虑如果当前菜单项为左侧视图，则要修改顶部菜单中同名菜单项的选中状态
                        if ((sender as ToolStripMenuItem).OwnerItem.Name == "ToolStripMenuItem_views")
                        {
                            // Items in the left "ToolStripMenuItem_views" menu and in the top
                            // MenuItem_View menu are kept in step, so checking one also updates
                            // the item of the same name in the other.
                            FormFunction.checkedSelectedItemSame(sender, ToolStripMenuItem_views);
                        }
                        else
                        {
                            FormFunction.checkedSelectedItemSame(sender, MenuItem_View);
                        }
                        (FormFunction.selectedControl as FenneLio.FormPicKLine).DrawPicPart = changeValue;
                    }
                }
                else
                {
                    // Changing the view only applies to a selected K-line chart; any other
                    // selection gets this message.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100040"));//请选择K线图画面后，再改变视图
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }





        #endregion 菜单
    }
}
