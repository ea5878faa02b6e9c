/*
 * Handles the main window's menu commands and its keyboard shortcuts. Most trade and market
 * commands follow the same pattern: if a form of the needed type is already registered in
 * GlobalValues.LoadFormList, it is activated; otherwise a new one is created, hooked to
 * Info_InfoHandler, registered with GlobalFunctions.AddForm and docked in dockPanel.
 * GlobalValues.useNewTradeFlag chooses between the Old and new trade form classes. The commodity
 * overlay command and CommonInsert_InfoHandler share the formCommonInsert field while its dialog
 * is open. After the parameter dialog, doUpdateParamSet pushes the new settings to open forms;
 * ProcessCmdKey turns F6, Escape and H into calls to doKeyDownUp.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Diagnostics;
using System.Windows.Forms;
using BaseLib;
using WeifenLuo.WinFormsUI.Docking;
using VelnoVik;
using FenneLio;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Views.Grid;

using BaseLib.TelnoRio.Forms;
using System.Net.Sockets;
using DevExpress.XtraEditors;

using DevExpress.Mvvm.Native;
using StockCNLib;
using System.Collections.Concurrent;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 菜单事件

        /// <summary>
        /// 商品叠加处理
        /// </summary>
        private void MenuItem_Comm_Add_Click(object sender, EventArgs e)
        {
            // Every exception is logged and not rethrown, so a failure while building or showing
            // the dialog leaves the chart as it was.
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体商品叠加操作");
               
                // An overlay needs a K-line chart as its base; any other selected view only gets
                // the message below.
                if (FormFunction.selectedControl is FormPicKLine)
                {
                    // The seed code is "exchange,commodity+contract", for example exchange "X",
                    // commodity "CL" and contract "2406" give "X,CL2406". The K-line info is read
                    // three times from the same selected chart.
                    string codeStr = (FormFunction.selectedControl as FormPicKLine).getKLineInfo().exChangeNo + "," + (FormFunction.selectedControl as FormPicKLine).getKLineInfo().commodityNo + (FormFunction.selectedControl as FormPicKLine).getKLineInfo().contactNo;
                    // The dialog is stored in a field and not a local, because
                    // CommonInsert_InfoHandler reads and writes its properties while it is open.
                    formCommonInsert = new FormCommonInsert(codeStr);
                    formCommonInsert.InfoHandler += new InfoEvent.InfoEventHander(CommonInsert_InfoHandler);
                    GlobalFunctions.AddForm(formCommonInsert);
                    // The overlay is sent to the chart only when the dialog closes with OK; a
                    // cancel sends nothing.
                    if (formCommonInsert.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's Result replaces the seed code and becomes the payload of
                        // the attach-contract message.
                        codeStr = formCommonInsert.Result;
                        InfoData infodata = new InfoData();
                        infodata.InfoType = InfoType.Pic_Mess_Type_Attach_Contract;
                        infodata.Info = codeStr;
                        (FormFunction.selectedControl as FormPicKLine).SendInfoToFrom(infodata);
                    }
                }
                else
                {
                    // Reached whenever the selected control is not a FormPicKLine, including when
                    // nothing is selected.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100041"));
                }                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Called by the open formCommonInsert dialog. It fills in the dialog's prices from cached
        /// quotes and asks the market server for live data.
        /// </summary>
        private void CommonInsert_InfoHandler(object sender, InfoEvent e)
        {
            try
            {
                // The payload must look like "exch,code;exch,code": two parts split by ';', each
                // with the exchange first and the code second. If either separator is missing, the
                // index access throws, the catch logs it, and no request is sent.
                string infoRes = (string)e.EventArg.Info;
                string[] resStrs = infoRes.Split(';');
                infoRes = resStrs[0];
                string[] strContractsSort = infoRes.Split(',');
                // The lookup takes the code first and the exchange second, which is the reverse of
                // the order in the payload.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(strContractsSort[1], strContractsSort[0]);
                // From here on infoRes holds only the second part. That is the value sent in the
                // MARKET01 request below.
                infoRes = resStrs[1];
                strContractsSort = infoRes.Split(',');
                StockInfo stockInfo2 = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(strContractsSort[1], strContractsSort[0]);
                // The cached prices are copied only while calMainAndAccach is false. A contract
                // with no quote or no current price leaves its dialog field unchanged.
                if (!formCommonInsert.calMainAndAccach)
                {
                    if (stockInfo != null && stockInfo.currPrice != null)
                    {
                        // Either part can be the main contract. The code that matches MainContract
                        // fills MainPrice and any other code fills AttachPrice, so the order of
                        // the two parts does not matter.
                        if (formCommonInsert.MainContract == stockInfo.code)
                        {
                            formCommonInsert.MainPrice = stockInfo.currPrice;
                        }
                        else
                        {
                            formCommonInsert.AttachPrice = stockInfo.currPrice;
                        }
                    }
                    if (stockInfo2 != null && stockInfo2.currPrice != null)
                    {
                        if (formCommonInsert.MainContract == stockInfo2.code)
                        {
                            formCommonInsert.MainPrice = stockInfo2.currPrice;
                        }
                        else
                        {
                            formCommonInsert.AttachPrice = stockInfo2.currPrice;
                        }
                    }
                }
                // The request is sent every time, whether or not cached prices were found, so the
                // dialog can still get live quotes.
                CommonClassLib.NetInfo ni = new CommonClassLib.NetInfo();
                ni.code = CommonClassLib.CommandCode.MARKET01;
                ni.todayCanUse = "+";
                // For example, the payload "A,X1;B,Y2" sends "B,Y2" here.
                ni.infoT = infoRes;
                marketServerObj.sendData(ni);
            }
            catch(Exception ex)
            {
                // The exception is logged only, so a bad payload leaves the dialog as it was.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除商品叠加处理
        /// </summary>
        private void MenuItem_Com_Delete_Click(object sender, EventArgs e)
        {
            // Unlike the add handler, this method has no try/catch, so an exception in
            // DeleteAppendPic reaches the caller.
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体删除商品叠加操作");
            // Same rule as adding: only a K-line chart can hold an overlay.
            if (FormFunction.selectedControl is FormPicKLine)
            {
                (FormFunction.selectedControl as FormPicKLine).DeleteAppendPic();
            }
            else
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100041"));
            }
        }

        /// <summary>
        /// 指标管理处理
        /// </summary>
        private void MenuItem_Manage_Click(object sender, EventArgs e)
        {
            try
            {
                // The indicator list may change in this dialog, so the menu is rebuilt only after
                // OK.
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体分析-指标管理操作");
                FormTargetManage formTarget = new FormTargetManage(GlobalValues.currentLanguage, "1");
                if (formTarget.ShowDialog() == DialogResult.OK)
                {
                    // The old indicator menu entries are removed first, so that the rebuild from
                    // the file does not add them a second time.
                    FormFunction.DeleteSomeMainMenu(MainMenuStrip);

                    // The path is built from the current directory, not the executable folder, so
                    // a changed working directory points to another picDraw.txt.
                    string strF = GlobalFunctions.getCurrentDirectory() + "\\picSet" + "\\picDraw.txt";
                    PicFunction.AddMenuFromFile(MainMenuStrip, strF, "选择指标");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///选项处理
        /// </summary>
        private void MenuItem_SetSelect_Click(object sender, EventArgs e)
        {
            // The options dialog is modal, and its messages go through the main Info_InfoHandler.
            // Its result is not checked here.
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体打开选项操作");
            FormSetting set = new FormSetting();
            set.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
            set.ShowDialog();
        }
        #endregion

        #region 交易模块


        /// <summary>
        /// Opens or brings forward the Hong Kong stock trade form of the kind set by
        /// useNewTradeFlag.
        /// </summary>
        private void 港股交易ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体港股交易操作");
                // The Old and new form classes use their own IDs, so an open form of the other
                // kind is not reused.
                if (!GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHKOld))
                    {
                        // The loop does not stop at the first match, so every registered form of
                        // this type is activated in turn.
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
                        // The form is hooked up and registered before Show, so FormIsExist finds
                        // it on the next click and its first messages reach Info_InfoHandler.
                        FormTradeStockHKOld form = new FormTradeStockHKOld();
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHK))
                    {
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
                        FormTradeStockHK form = new FormTradeStockHK();
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            } 
        }

        /// <summary>
        /// Same open-or-activate pattern as the Hong Kong handler, for the futures trade forms.
        /// </summary>
        private void 国际期货交易ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体国际期货交易操作");
                if (!GlobalValues.useNewTradeFlag)
                {
                    // Only the ID for the selected kind is checked. An open form of the other kind
                    // does not stop a new one being created.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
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
                        // Handler, registration and docking in this order, the same as the other
                        // trade forms.
                        FormTradeFuturesOld form = new FormTradeFuturesOld();
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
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
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }  
        }
        #endregion


        #region 行情模块

        /// <summary>
        /// Opens or activates the futures quote list. Only a newly created list gets the init
        /// message.
        /// </summary>
        private void 国际期货行情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体国际期货行情操作");
                // An existing list is only brought forward and does not get the init message
                // again.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesList))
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
                    // The form is docked before the init message is sent, so it is already in the
                    // dock panel when it starts loading.
                    FormFuturesList form = new FormFuturesList();
                    form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(form);
                    form.Show(dockPanel);

                    // This message tells the new list that its info handler is set up.
                    InfoData infodata = new InfoData();
                    infodata.InfoType = InfoType.MarketList_Init_InfoHandler_Ok;
                    form.SendInfoToFrom(infodata);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Same flow as the futures quote list, for the Hong Kong stock quote list.
        /// </summary>
        private void 港股行情ToolStripMenuItem_Click(object sender, EventArgs e)
        {  
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体港股行情操作");

                // Reactivating does not send the init message again; only a form made below gets
                // it.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockHKList))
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
                    form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(form);
                    form.Show(dockPanel);

                    // Sent only after Show, the same order as for the futures quote list.
                    InfoData infodata = new InfoData();
                    infodata.InfoType = InfoType.MarketList_Init_InfoHandler_Ok;
                    form.SendInfoToFrom(infodata);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            } 
        }

        #endregion

        /// <summary>
        /// Same open-or-activate pattern as the other trade menus, for the domestic stock trade
        /// forms.
        /// </summary>
        private void 国内股票交易ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体国内股票交易操作");
                if (!GlobalValues.useNewTradeFlag)
                {
                    // With useNewTradeFlag false, only FormTradeStockCNOld is looked for or
                    // created.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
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
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
                else
                {
                    // With useNewTradeFlag true, the new FormTradeStockCN is used.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCN))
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
                        // A new form is registered with AddForm before it is docked, so later
                        // clicks find it.
                        FormTradeStockCN form = new FormTradeStockCN();
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            } 
        }

        /// <summary>
        /// 自选行情
        /// </summary>
        private void 自选行情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // At present this only logs the click; no window is opened.
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体自选行情操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

      

        /// <summary>
        /// Shows the password dialog for the given trade account type. pwdWin is a field so the
        /// dialog can be reached while it is open.
        /// </summary>
        private void OpenModifyPasswordForm(TradeType tradeType)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体修改密码操作");
                // Every call replaces pwdWin with a new dialog.
                pwdWin = new FormModifyPassword();
                pwdWin.userType = tradeType;
                pwdWin.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                // The field is cleared only after OK. After a cancel, pwdWin still points to the
                // closed dialog.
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
        /// Applies the parameter dialog. A change of trade form kind restarts the program; any
        /// other change goes to the open forms.
        /// </summary>
        private void 参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体参数设置操作");
                ParameterSetting.FormSetting set = new ParameterSetting.FormSetting();
                if (set.ShowDialog() == DialogResult.OK)
                {
                    // Old and new trade forms cannot be swapped while open, so a change of this
                    // flag restarts the program instead of updating forms.
                    if (GlobalValues.useNewTradeFlagChanged)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100159"), GlobalFunctions.getTxtByKey("Msg_Title_200016"));
                        // These flags are set before Close so the closing code skips its notice
                        // and the update check.
                        GlobalValues.exitNoNoticeFlag = true;
                        GlobalValues.hasNewVersion = false;
                        // The new process is started after Close returns, from the current
                        // directory and the configured exe name, so both instances may run for a
                        // short time.
                        this.Close(); 
                        string copyRightName = GlobalValues.mainExeName;
                        Process.Start(Directory.GetCurrentDirectory() + "/" + copyRightName + ".exe"); 
                        // Returning here skips doUpdateParamSet and the reset event, since this
                        // instance is closing.
                        return;
                    }
                    // The forms are updated first and then OnParameterReset is raised. The event
                    // is raised only if it has subscribers.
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
        /// Opens the modal dialog for default order quantities. Its result is not checked and no
        /// form is refreshed here.
        /// </summary>
        private void toolStripMenuItem_OrderNum_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体下单默认数量设置操作");
                VelnoVik.SetDefaultNum.FormSetting set = new VelnoVik.SetDefaultNum.FormSetting();
                set.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sends changed parameters to every open form that depends on them. It is called after the
        /// parameter dialog closes with OK. All steps share one try block, so an exception, such as
        /// a registered form of another class than its ID suggests, skips every later step.
        /// </summary>
        public void doUpdateParamSet()
        {
            try
            {
                // Only the first FormDragOrder found in LoadFormList gets paramSet, because of the
                // break.
                foreach (var item in GlobalValues.LoadFormList)
                {
                    if (item.Value is FormDragOrder)
                    {
                        (item.Value as FormDragOrder).paramSet();
                        break;
                    }
                }
                // The close-position buttons of the hold list are refreshed directly. The inner
                // hold list gets a message instead.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchHold))
                {
                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchHold) as VelnoVik.search.FormSearchHold).showPingCangButtons();
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchHoldInner))
                {
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchHoldInner, InfoType.INFORESULTSETPINGCANGINNER, null);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                {
                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormDragOrder) as FormDragOrder).showPingCangButtons();
                }
                // Every trade form gets the default-parameter update, whatever kind is active.
                InfoData info = new InfoData();
                info.InfoType = InfoType.TRADE_UPDATE_DEFAULT_PARAM;
                SendInfoToTradeFrm(info);
                // Only the active trade form recalculates its follow price. activedTradeFormKey is
                // checked against the IDs of the current kind; a key from the other kind matches
                // nothing.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockHK)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockHK).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFutures)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFutures).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockCN)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCN).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCN)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesCN).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockAM)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockAM).initFollowPrice();
                    }
                }
                else
                {
                    // Old-kind trade forms also need INFORESULTSETPINGCANGOLD below, which the new
                    // forms do not get.
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCNOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesCNOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockHKOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockHKOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockNew)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockNew).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockCNOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCNOld).initFollowPrice();
                    }
                    else if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockAMOld)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockAMOld).initFollowPrice();
                    }
                    // Sent to all trade forms after the active one has reset its follow price.
                    InfoData infoAll = new InfoData();
                    infoAll.InfoType = InfoType.INFORESULTSETPINGCANGOLD;
                    SendInfoToTradeFrm(infoAll);
                }
                // The hold data is reloaded only when the other account type is logged in. With
                // InnerTradeFlag true, a user in CurrentUserFutures is needed; with it false, a
                // user in CurrentUserFuturesInner is needed.
                if (GlobalValues.needReloadInnerHoldFlag)
                {
                    if ((GlobalValues.InnerTradeFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)) || (!GlobalValues.InnerTradeFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner)))
                    {
                        // The refresh flags are set before the request, so the reply is handled as
                        // a refresh of the domestic futures list.
                        GlobalValues.isFrushHoldDataList = true;
                        GlobalValues.isFrushFutures = false;
                        GlobalValues.isFrushFuturesCN = true;
                        if (GlobalValues.InnerTradeFlag)
                        {
                           frontServerObj.requestHoldDetail();
                        }
                        else
                        {
                        // This path asks for the data through the CITT connection and clears
                        // isFrushHoldDataList at once, while the other path leaves it set.
                        frontServerConnectionObj_CITT.requestData(CommonClassLib.CommandCode.OPENSEARCH, "");
                            GlobalValues.isFrushHoldDataList = false;
                        }
                    }
                }
                // Last step: INFO_TOBENOTSELECTED goes through the main handler with a null
                // sender, as if a child form had sent it.
                InfoData notSelectedInfo = new InfoData();
                notSelectedInfo.InfoType = InfoType.INFO_TOBENOTSELECTED;
                Info_InfoHandler(null, new InfoEvent(notSelectedInfo));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the contract search dialog as a modal window, with searchType passed to it. Picked
        /// contracts come back through Info_InfoHandler.
        /// </summary>
        public void openFindContract(string searchType)
        {
            try
            {
                FormKeySpirit f = new FormKeySpirit(searchType);
                // The dialog is placed 10 pixels right of and 50 pixels below the main window's
                // top-left corner, for example at (110, 250) for a window at (100, 200).
                f.Location = new Point(this.Left + 10, this.Top + 50);
                f.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                f.ShowDialog();    
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// keyData includes modifier bits, so Shift+F6 or Ctrl+H do not equal the plain keys tested
        /// here and pass through unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool f6Tmp = false;
            // Return is treated as F6 only when the active control is a K-line, minute or tick chart,
            // the market overview or the product list. In other views it keeps its normal meaning.
            if (this.ActiveControl != null && this.ActiveControl is FormInterface)
            {
                int formType = (this.ActiveControl as FormInterface).GetFromKey();
                if (formType == GlobalFormIDDefine.FormPicKLine || formType == GlobalFormIDDefine.FormPicMinute || formType == FormPicTicks.FORM_KEY || formType == GlobalFormIDDefine.FormAllMarket || formType == GlobalFormIDDefine.FormRecommendedProductLst)
                {
                    f6Tmp = true;
                }
            }
            if (keyData == Keys.Return && f6Tmp)
            {
                keyData = Keys.F6;
            }
            // Escape and H are forwarded too, but the log text always names F6, whatever key was
            // pressed.
            if (keyData == Keys.F6 || keyData == Keys.Escape || keyData == Keys.H)
            {
                GlobalFunctions.logOperation("主窗体发送" + Keys.F6.ToString() + "给主窗体！");
                KeyEventArgs ni = new KeyEventArgs(keyData);
                // doKeyDownUp gets the key after the Return-to-F6 mapping, so in chart views it
                // cannot tell Return from F6.
                doKeyDownUp(this, ni);
                ni.Handled = true;
                // Returning false lets normal key handling go on after doKeyDownUp, so the focused
                // control still gets the key.
                return false;
            }
            if (keyData == Keys.Tab)
            {
                // Returning true consumes Tab, so it never moves focus between controls in the
                // main window.
                return true;
            }
            // Every other key goes through to normal handling.
            return false;
        }
        //F6按键---切换走势图和开高低收图界面

        public bool changeKLineAndMinute()//KLine和Minute的切换
        {
            // Each press steps the active market view one stage further: minute chart, then
            // K-line, then ticks, then back to the market form. A layout form switches its own
            // display, and any other content opens the minute chart.
            try
            {
                if (marketDockPane.ActiveContent is FormLayoutBase)
                {
                    (marketDockPane.ActiveContent as FormLayoutBase).ChangeMarketDisplay();
                }
                else if (marketDockPane.ActiveContent is FormPicKLine)
                {
                    // From the K-line, F6 goes on to the tick view, not back to the minute chart.
                    OpenTick();
                }
                else
                {
                    if (marketDockPane.ActiveContent is FormPicMinute)
                    {
                        openKLine();
                    }
                    else if (marketDockPane.ActiveContent is FormPicTicks)
                    {
                        // activedMarketFormKey must be positive; with 0 or less, the tick view
                        // stays open and the method still returns true.
                        int marketFormKey = GlobalValues.activedMarketFormKey;
                        if (marketFormKey > 0)
                        {
                            if (GlobalValues.isUseFormMarketAll)
                            {
                                // With the combined market window turned on, that form is opened
                                // by key. Otherwise the registered form is made active in the
                                // market pane.
                                OpenMarketFormByFrmKy(marketFormKey);
                            }
                            else
                            {
                                // Both activations use the same form lookup and cast. A form that
                                // is not a DummyDoc gives null here.
                                marketDockPane.ActiveContent = GlobalFunctions.getFormByFormKey(marketFormKey) as DummyDoc;
                                activeWindow2(GlobalFunctions.getFormByFormKey(marketFormKey) as DummyDoc, false);
                            }
                        }
                    }
                    else
                    {
                        // Reached for any other content, including an empty pane, so the minute
                        // chart is the start of the cycle.
                        openMinute();
                    }
                }
                // true means no exception, not that the view changed.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // On an exception, false is returned after logging, so the caller can tell that
                // the switch failed.
                return false;
            }
        }
    }
}
