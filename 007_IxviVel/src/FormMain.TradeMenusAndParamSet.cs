/*
 * Handles the main window's menu commands and its keyboard routing. These cover overlaying a
 * second contract on the selected K-line chart, managing indicators and settings, opening or
 * reactivating docked trade and quote windows, and pushing changed parameters out to the open
 * forms. The window menus share one pattern: if GlobalFunctions.FormIsExist reports the form's
 * key, every matching form in GlobalValues.LoadFormList is activated. Otherwise a new form is
 * created, its InfoHandler is wired to Info_InfoHandler, it is registered with
 * GlobalFunctions.AddForm and it is docked in dockPanel. GlobalValues.useNewTradeFlag picks
 * between the new and old trade window classes, both in the trade menus and in doUpdateParamSet.
 * The overlay flow shares the formCommonInsert field between MenuItem_Comm_Add_Click and
 * CommonInsert_InfoHandler, and most handlers log exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using System.Diagnostics;
using Microsoft.Win32;
using CTPInvoke;
using FenneLio;
using BaseLib.Util;
using VelnoVik;
using GroupTradeLib;
using DevExpress.XtraEditors;
using BaseLib.TelnoRio.Forms;
using BaseLib.Delegates;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 商品叠加

        /// <summary>
        /// Overlays another contract on the chart, but only when the selected control is a K-line
        /// chart; any other selection just shows a message.
        /// </summary>
        private void MenuItem_Comm_Add_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体商品叠加操作");
                if (FormFunction.selectedControl is FormPicKLine)
                {
                    // Builds the contract as exchange, a comma, then commodity and contract number
                    // joined. For example, exchange "X", commodity "AB" and contract "2406" give
                    // "X,AB2406". The comma is the separator that CommonInsert_InfoHandler later
                    // splits on.
                    string mainContract = (FormFunction.selectedControl as FormPicKLine).getKLineInfo().exChangeNo
                       + "," + (FormFunction.selectedControl as FormPicKLine).getKLineInfo().commodityNo +
                       (FormFunction.selectedControl as FormPicKLine).getKLineInfo().contactNo;

                    // The dialog is kept in a field, not a local, because CommonInsert_InfoHandler
                    // reads its calMainAndAccach and MainContract and writes its prices while it
                    // is open. The handler is subscribed before ShowDialog so that events raised
                    // during the modal loop reach it.
                    formCommonInsert = new FormCommonInsert(mainContract);
                    formCommonInsert.InfoHandler += CommonInsert_InfoHandler;
                    GlobalFunctions.AddForm(formCommonInsert); //加入管理

                    if (formCommonInsert.ShowDialog() == DialogResult.OK)
                    {
                        // Only after OK is the dialog's Result sent to the same chart as a
                        // CommonAdd message; Cancel leaves the chart unchanged.
                        mainContract = formCommonInsert.Result;
                        InfoData newInfoData = new InfoData();
                        newInfoData.InfoType = (int)(InfoType.CommonAdd);
                        newInfoData.Info = mainContract;
                        (FormFunction.selectedControl as FormPicKLine).SendInfoToFrom(newInfoData);
                    }
                }
                else
                {
                    // Shown when no K-line chart is selected, so the overlay dialog never opens
                    // without a main contract.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100041"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Expects Info to be a string of two "exchange,code" entries joined by ';', with the main
        /// contract first and the attached one second. For example, "A,X1;B,Y2" looks up X1 on A
        /// and Y2 on B. A missing ';' or ',' throws IndexOutOfRangeException, which is logged, and
        /// no market request is then sent.
        /// </summary>
        private void CommonInsert_InfoHandler(object sender, InfoEvent e)
        {
            try
            {
                // A direct cast, so Info must really be a string; any other type throws
                // InvalidCastException and lands in the catch.
                string content = (string)e.EventArg.Info;
                string[] sMainCallBack = content.Split(';');
                string mc = sMainCallBack[0];
                string mci = mc.Split(',')[1];

                StockInfo mainStockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(
                    mci,  mc.Split(',')[0]);
                string cc = sMainCallBack[1];
                string cci = cc.Split(',')[1];

                StockInfo callStockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(
                    cci , cc.Split(',')[0]);

                // Prices are filled in only while the dialog's calMainAndAccach is false;
                // otherwise the lookups run but their results are not used.
                if (formCommonInsert.calMainAndAccach == false)
                {
                    if (mainStockInfo != null && mainStockInfo.currPrice != null)
                    {
                        // The slot is chosen by comparing the quote's code with MainContract, not
                        // by its position in the string. Any code that differs goes to
                        // AttachPrice, so if neither code matches, both quotes write AttachPrice
                        // and the second one wins.
                        if(formCommonInsert.MainContract == mainStockInfo.code)
                        {
                            formCommonInsert.MainPrice = mainStockInfo.currPrice;
                        }
                        else
                        {
                            formCommonInsert.AttachPrice = mainStockInfo.currPrice;
                        }
                    }

                    // Same rule for the second entry; a null StockInfo or a null currPrice leaves
                    // both prices as they were.
                    if (callStockInfo != null && callStockInfo.currPrice != null)
                    {
                        if (formCommonInsert.MainContract == callStockInfo.code)
                        {
                            formCommonInsert.MainPrice = callStockInfo.currPrice;
                        }
                        else
                        {
                            formCommonInsert.AttachPrice = callStockInfo.currPrice;
                        }
                    }
                }


                // Runs whatever calMainAndAccach is: it sends a MARKET01 request to the market
                // server carrying only the second entry ("exchange,code") with todayCanUse set to
                // "+".
                CommonClassLib.NetInfo netInfoRefresh = new CommonClassLib.NetInfo();
                netInfoRefresh.code = CommonClassLib.CommandCode.MARKET01;
                netInfoRefresh.todayCanUse = "+";
                netInfoRefresh.infoT = cc;
                marketServerObj.sendData(netInfoRefresh);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除商品列表菜单操作
        /// </summary>
        private void MenuItem_Com_Delete_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("远航鼎赢交易系统主窗体删除商品叠加操作");
            // Removes the appended chart only from a selected K-line chart. There is no try block
            // here, so exceptions from DeleteAppendPic are not logged by this handler.
            if (FormFunction.selectedControl is FormPicKLine)
            {
                (FormFunction.selectedControl as FormPicKLine).DeleteAppendPic();
            }
            else
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100041"));
            }
        }

        #endregion

        /// <summary>
        /// Opens indicator management. Only on OK is the main menu rebuilt, by first removing
        /// entries through FormFunction.DeleteSomeMainMenu and then adding entries read from a
        /// file.
        /// </summary>
        private void MenuItem_Manage_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体分析-指标管理操作");
                FormTarget formTarget = new FormTarget(GlobalValues.currentLanguage);
                if (formTarget.ShowDialog() == DialogResult.OK)
                {
                    FormFunction.DeleteSomeMainMenu(this.MainMenuStrip);
                    // The file path is the program's current directory plus picSet\picDraw.txt,
                    // joined with backslashes. The "选择指标" argument is passed to
                    // PicFunction.AddMenuFromFile along with the menu strip.
                    string filename = GlobalFunctions.getCurrentDirectory() + "\\picSet\\" + "picDraw.txt";
                    PicFunction.AddMenuFromFile(this.MainMenuStrip, filename, "选择指标");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置菜单列表操作
        /// </summary>
        private void MenuItem_SetSelect_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("远航鼎赢交易系统主窗体打开选项操作");
            // The dialog result is ignored, so any effect of this settings form reaches the main
            // window only through the Info_InfoHandler events it raises.
            FormSetting formSetting = new FormSetting();
            formSetting.InfoHandler += Info_InfoHandler;
            formSetting.ShowDialog();
        }

        /// <summary>
        /// Opens or reactivates the Hong Kong stock trade window. The new and old clients use
        /// different form keys (TradeHK and TradeHKOld), so each mode tracks its own window.
        /// </summary>
        private void 港股交易ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体港股交易操作");
                if (GlobalValues.useNewTradeFlag == true)
                {
                    #region 新版交易客户端方式
                    if (GlobalFunctions.FormIsExist(TradeFormKey.TradeHK))
                    {
                        // The loop does not stop at the first match, so activeWindow is called for
                        // every FormTradeStockHK found in LoadFormList.
                        foreach (var item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is FormTradeStockHK)
                            {
                                activeWindow(item.Value as FormTradeStockHK);
                            }
                        }
                    }
                    else
                    {
                        // A form created here is registered with AddForm before Show, which lets a
                        // later click find it through FormIsExist instead of opening a second
                        // copy.
                        FormTradeStockHK form = new FormTradeStockHK();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    #endregion
                }
                else
                {
                    #region 老版交易客户端方式
                    // Old-client branch: the same activate-or-create steps, keyed on TradeHKOld
                    // and using FormTradeStockHKOld.
                    if (GlobalFunctions.FormIsExist(TradeFormKey.TradeHKOld))
                    {
                        foreach (var item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is FormTradeStockHKOld)
                            {
                                activeWindow(item.Value as FormTradeStockHKOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockHKOld form = new FormTradeStockHKOld();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens or reactivates the international futures trade window, choosing FormTradeFutures
        /// or FormTradeFuturesOld by useNewTradeFlag.
        /// </summary>
        private void 国际期货交易ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体国际期货交易操作");
                if (GlobalValues.useNewTradeFlag == true)
                {
                    #region 新版交易客户端方式
                    if (GlobalFunctions.FormIsExist(TradeFormKey.TradeFutures))
                    {
                        foreach (var item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is FormTradeFutures)
                            {
                                activeWindow(item.Value as FormTradeFutures);
                            }
                        }
                    }
                    else
                    {
                        FormTradeFutures form = new FormTradeFutures();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    #endregion
                }
                else
                {
                    #region 老版交易客户端方式
                    // Old-client futures branch, keyed on TradeFuturesOld so it never reuses a
                    // window from the new-client branch.
                    if (GlobalFunctions.FormIsExist(TradeFormKey.TradeFuturesOld))
                    {
                        foreach (var item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is FormTradeFuturesOld)
                            {
                                activeWindow(item.Value as FormTradeFuturesOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeFuturesOld form = new FormTradeFuturesOld();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens or reactivates the international futures quote list; quote lists have no new or
        /// old variant.
        /// </summary>
        private void 国际期货行情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体国际期货行情操作");
                if (GlobalFunctions.FormIsExist(MarketFormKey.FuturesList))
                {
                    foreach (var item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is FormFuturesList)
                        {
                            activeWindow(item.Value as FormFuturesList);
                        }
                    }
                }
                else
                {
                    // Only a newly created list gets the MarketListRefresh message after it is
                    // shown; an existing list is only activated and is not refreshed.
                    FormFuturesList form = new FormFuturesList();
                    form.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(form);
                    form.Show(dockPanel);
                    InfoData newInfoData = new InfoData();
                    newInfoData.InfoType = (int)(InfoType.MarketListRefresh);
                    form.SendInfoToFrom(newInfoData);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Hong Kong quote list, using the same activate-or-create-then-refresh steps as the
        /// futures quote list.
        /// </summary>
        private void 港股行情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体港股行情操作");
                if (GlobalFunctions.FormIsExist(MarketFormKey.StockHKList))
                {
                    foreach (var item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is FormStockHKList)
                        {
                            activeWindow(item.Value as FormStockHKList);
                        }
                    }
                }
                else
                {
                    FormStockHKList form = new FormStockHKList();
                    form.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(form);
                    form.Show(dockPanel);
                    InfoData newInfoData = new InfoData();
                    newInfoData.InfoType = (int)(InfoType.MarketListRefresh);
                    form.SendInfoToFrom(newInfoData);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens or reactivates the domestic stock trade window, keyed on TradeCN or TradeCNOld
        /// depending on useNewTradeFlag.
        /// </summary>
        private void 国内股票交易ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体国内股票交易操作");
                if (GlobalValues.useNewTradeFlag == true)
                {
                    #region 新版交易客户端方式
                    if (GlobalFunctions.FormIsExist(TradeFormKey.TradeCN))
                    {
                        foreach (var item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is FormTradeStockCN)
                            {
                                activeWindow(item.Value as FormTradeStockCN);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockCN form = new FormTradeStockCN();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    #endregion
                }
                else
                {
                    #region 老版交易客户端方式
                    if (GlobalFunctions.FormIsExist(TradeFormKey.TradeCNOld))
                    {
                        foreach (var item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is FormTradeStockCNOld)
                            {
                                activeWindow(item.Value as FormTradeStockCNOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockCNOld form = new FormTradeStockCNOld();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only logs the operation; no window is opened.
        /// </summary>
        private void 自选行情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体自选行情操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开修改密码窗口
        /// </summary>
        private void OpenModifyPasswordForm(TradeType tradeType)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体修改密码操作");
                // The dialog is kept in the pwdWin field, and tradeType selects which account type
                // it works on. The field is cleared only on OK, so after Cancel it still holds the
                // closed dialog.
                pwdWin = new FormModifyPassword();
                pwdWin.userType = tradeType;
                pwdWin.InfoHandler += Info_InfoHandler;
                if (pwdWin.ShowDialog() == DialogResult.OK)
                {
                    pwdWin = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 参数设置菜单事件
        /// </summary>
        private void 参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体参数设置操作");
                // Opens the parameter settings dialog. On OK it either restarts the program or
                // applies the new parameters to the open forms.
                IxviVel.ParameterSetting.FormSetting formSetting = new IxviVel.ParameterSetting.FormSetting();
                if (formSetting.ShowDialog() == DialogResult.OK)
                {
                    // Switching between the new and old trade clients is applied by restarting.
                    // The exit notice is suppressed and hasNewVersion is cleared before Close, and
                    // then the executable named by mainExeName is started from
                    // Directory.GetCurrentDirectory.
                    if (GlobalValues.useNewTradeFlagChanged == true)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100159"), GlobalFunctions.getTxtByKey("Msg_Title_200016"));
                        GlobalValues.exitNoNoticeFlag = true;
                        GlobalValues.hasNewVersion = false;
                        this.Close();
                        string mainExeNameA = GlobalValues.mainExeName;
                        //重新启动程序
                        System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "/" + mainExeNameA + ".exe");
                        // The return skips doUpdateParamSet and OnParameterReset, since this
                        // window has just been closed.
                        return;
                    }
                    // Pushes the new parameters to the open forms first, then raises
                    // OnParameterReset; the null-conditional call does nothing when there are no
                    // subscribers.
                    doUpdateParamSet();
                    GlobalEvents.OnParameterReset?.Invoke();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 下单默认手数设置
        /// </summary>
        private void toolStripMenuItem_OrderNum_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("远航鼎赢交易系统主窗体下单默认数量设置操作");
                // Edits the default order quantity; the dialog result is ignored here.
                VelnoVik.SetDefaultNum.FormSetting formSetting = new VelnoVik.SetDefaultNum.FormSetting();
                formSetting.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新所有品种的组件参数！
        /// </summary>
        public void doUpdateParamSet()
        {
            // Applies the current parameters to the open forms in a fixed order. The order is:
            // drag-order form, hold summary, hold browser, price list, group order option, the
            // active trade form's follow price, an optional reload of holdings, and finally a
            // notice back to Info_InfoHandler. An exception at any step is logged and skips every
            // step after it.
            try
            {
                // Only the first FormDragOrder found gets paramSet, because of the break; any
                // other instances are not updated by this loop.
                foreach (var item in GlobalValues.LoadFormList)
                {
                    if (item.Value is FormDragOrder)
                    {
                        ((FormDragOrder)item.Value).paramSet();
                        break;
                    }
                }

                //刷新持仓汇总
                if (GlobalFunctions.FormIsExist(TradeFormKey.holdTotal))
                {
                    (GlobalFunctions.getFormByFormKey(TradeFormKey.holdTotal) as VelnoVik.search.FormSearchHold).showPingCangButtons();
                }
                //刷新持仓浏览器
                if (GlobalFunctions.FormIsExist(TradeFormKey.holdBrowser))
                {
                    // The hold browser is notified by message, with no payload, instead of by a
                    // direct call.
                    SendInfoToFrom(TradeFormKey.holdBrowser, InfoType.HoldBrowser_LayoutChanged, null);
                }

                //刷新报价
                if (GlobalFunctions.FormIsExist(TradeFormKey.PriceList))
                {
                    (GlobalFunctions.getFormByFormKey(TradeFormKey.PriceList) as FormDragOrder).showPingCangButtons();
                }

                //刷新置顶的交易客户端窗体
                InfoData infoDataActived = new InfoData();
                // Sent to the trade forms through SendInfoToTradeFrm in both client modes.
                infoDataActived.InfoType = (int)GroupTradeLib.InfoType.SetDoPingOptionOfGroupOrder;
                this.SendInfoToTradeFrm(infoDataActived);

                //每次更新参数时，都要更新活动交易窗体的跟盘价格
                if (GlobalValues.useNewTradeFlag == true)
                {
                    // Only the trade form whose key is in activedTradeFormKey gets
                    // initFollowPrice; other open trade forms keep their follow price. If the
                    // lookup returns null or another type, the as-cast yields null, the call
                    // throws, and the steps below are skipped.
                    if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeHK)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockHK).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeFutures)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFutures).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeCN)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCN).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeFuturesCN)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesCN).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeAM)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockAM).initFollowPrice();
                    }

                }
                else
                {
                    // Old-client keys are checked in their own chain. A key from the new set, such
                    // as TradeHK, matches nothing here.
                    if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeFuturesOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeFuturesCNOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesCNOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeHKOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockHKOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeStockNew)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockNew).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeStockOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeCNOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCNOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == TradeFormKey.TradeAMOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockAMOld).initFollowPrice();
                    }

                    // Only in old-client mode, every trade form is also sent TradeFormCHK after
                    // the follow price is set.
                    InfoData newInfoData1 = new InfoData();
                    newInfoData1.InfoType = (int)(GroupTradeLib.InfoType.TradeFormCHK);
                    this.SendInfoToTradeFrm(newInfoData1);
                }

                // Holdings are reloaded only when needReloadInnerHoldFlag is set. The account must
                // also be logged in: with InnerTradeFlag true, CurrentUserFutures must be
                // non-empty; with it false, CurrentUserFuturesInner must be non-empty.
                if (GlobalValues.needReloadInnerHoldFlag == true)
                {
                    if ((GlobalValues.InnerTradeFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)) ||
                        (GlobalValues.InnerTradeFlag == false && !string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner)))
                    {
                        if (GlobalValues.InnerTradeFlag == true)
                        {
                            // Marks the Futures account's hold list and futures data for refresh
                            // before requestHoldDetail, so the reply is handled as a refresh.
                            AccountManager.Futures.isFrushHoldDataList = true;
                            AccountManager.Futures.isFrushFutures = true;
                            frontServerObj.requestHoldDetail();
                        }
                        else
                        {
                            // The FuturesCN path sends an OPENSEARCH request with an empty
                            // argument. It then sets isFrushHoldDataList back to false straight
                            // after the send call, while isFrushFutures stays true.
                            AccountManager.FuturesCN.isFrushHoldDataList = true;
                            AccountManager.FuturesCN.isFrushFutures = true;
                            frontServerConnectionObj_CITT.requestData(CommonClassLib.CommandCode.OPENSEARCH, "");
                            AccountManager.FuturesCN.isFrushHoldDataList = false;
                        }

                    }
                }

                //通知参数已更新
                InfoData newInfoDataChanged = new InfoData();
                // Last step: UpdateParamSetBack is passed to this window's own Info_InfoHandler
                // with a null sender, so that handler must accept a null sender.
                newInfoDataChanged.InfoType = (int)(InfoType.UpdateParamSetBack);
                this.Info_InfoHandler(null, new InfoEvent(newInfoDataChanged));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region GroupOrder的界面内方法
        /// <summary>
        /// Opens the contract search dialog modally. searchType is passed to its constructor, and
        /// contract choices come back through Info_InfoHandler.
        /// </summary>
        public void openFindContract(string searchType)
        {
            try
            {
                //查找合约
                FormKeySpirit formKeySp = new FormKeySpirit(searchType);
                // The dialog is placed relative to the main window: Guying_HTLEFT pixels from its
                // left edge and 50 pixels below its top.
                formKeySp.Location = new System.Drawing.Point(this.Left + Guying_HTLEFT, this.Top + 50);
                formKeySp.InfoHandler += this.Info_InfoHandler;
                formKeySp.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary> 键盘点击处理
        /// 有两种处理方式，
        /// 1为打开系统窗体处理;
        /// 2为打开交易窗体，则键盘事件转向交易窗体处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Marks whether the active control is one of a few specific forms, identified by the
            // key from GetFromKey: four fixed values plus FormPicTicks.FORM_KEY.
            bool isKHTradeOrder = false;

            // The is-check also rules out null, so a missing or non-FormInterface active control
            // leaves isKHTradeOrder false.
            if (ActiveControl != null && ActiveControl is FormInterface)
            {
                int FromFormKey = (ActiveControl as FormInterface).GetFromKey();
                if (FromFormKey == 2004
                    || FromFormKey == 2005
                    || FromFormKey == FormPicTicks.FORM_KEY
                    || FromFormKey == 2028
                    || FromFormKey == 2027
                )
                {
                    isKHTradeOrder = true;
                }
            }
            // In those forms Enter is remapped to F6 before the checks below, so Enter takes the
            // F6 path. In any other form Enter falls through to the final return false.
            if ((keyData == Keys.Enter) && isKHTradeOrder)
            {
                keyData = Keys.F6;
            }

            // keyData carries modifier bits, so these comparisons match only the bare keys; for
            // example, Shift+H or Ctrl+F6 does not match. Matching keys are passed to doKeyDownUp,
            // and the method returns false, so normal key dispatch continues afterward.
            if (keyData == Keys.F6 || keyData == Keys.Escape || keyData == Keys.H)
            {
                GlobalFunctions.logOperation("主窗体发送" + Keys.F6.ToString() + "给主窗体！");
                KeyEventArgs keyEvent = new KeyEventArgs((Keys)keyData);
                doKeyDownUp(this, keyEvent);
                keyEvent.Handled = true;
                return false;
            }
            else if (keyData == Keys.Tab)
            {
                // Returning true consumes Tab here, so it reaches no control and does not move
                // focus.
                return true;
            }
            // Every other key returns false. Base ProcessCmdKey is not called on any path of this
            // override.
            return false;
        }

        /// <summary>
        /// 实现ctrl+t的快捷键，切换显示K线和分时图
        /// </summary>
        public bool changeKLineAndMinute()
        {
            // Toggles the active market pane for Ctrl+T. A layout form switches its own display, a
            // K-line chart opens ticks, a minute chart opens K-line, and any other content opens
            // the minute chart. Returns true unless an exception is logged, in which case it
            // returns false.
            try
            {
                if (marketDockPane.ActiveContent is FormLayoutBase)
                {
                    (marketDockPane.ActiveContent as FormLayoutBase).ChangeMarketDisplay();
                }
                else
                {
                    if (marketDockPane.ActiveContent is FormPicKLine)
                    {
                        //K线切换分时图
                        OpenTick();
                    }
                    else if (marketDockPane.ActiveContent is FormPicMinute)
                    {
                        //分时跳转K线
                        openKLine();
                    }
                    else if (marketDockPane.ActiveContent is FormPicTicks)
                    {
                        // This branch is entered only for FormPicTicks, so the combined type test
                        // inside it always holds.
                        if ((marketDockPane.ActiveContent is FormPicKLine) ||
                          (marketDockPane.ActiveContent is FormPicMinute) ||
                                (marketDockPane.ActiveContent is FormPicTicks)
                           )
                        {
                            #region 其它行情窗体内Ctrl+T时，打开!
                            // From the ticks view, control returns to the last active market form,
                            // but only when its key is positive; a key of 0 or less does nothing
                            // and true is still returned.
                            int curFormKy = GlobalValues.activedMarketFormKey;
                            if (curFormKy > 0)
                            {
                                // With isUseFormMarketAll set, the form is reopened by key.
                                // Otherwise the existing form is made the pane's active content
                                // and passed to activeWindow2 with false.
                                if (GlobalValues.isUseFormMarketAll)
                                {
                                    OpenMarketFormByFrmKy(curFormKy);
                                }
                                else
                                {
                                    // The as-cast to DummyDoc yields null if the form stored under
                                    // that key is not a DummyDoc.
                                    marketDockPane.ActiveContent = GlobalFunctions.getFormByFormKey(curFormKy) as DummyDoc;
                                    activeWindow2(GlobalFunctions.getFormByFormKey(curFormKy) as DummyDoc, false);
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        //切换到分时图
                        openMinute();
                    }
                }
                // True means only that no exception occurred; it is also returned when no branch
                // opened or switched anything.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

    }//End Of Class
}//End Of Namespace
