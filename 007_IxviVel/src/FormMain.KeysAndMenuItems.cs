/*
 * Handles keyboard input and menu commands for the main docked window, driven by shared state in
 * GlobalValues such as currType, isInputMode, activedTradeFormKey and the exit flags. doKeyDownUp
 * first runs shortcut keys: F8–F12 open query windows, F6 switches chart views, Escape goes back
 * from a chart to its market list, and H toggles a minute chart's order box. Every other key is
 * wrapped in an InfoData and sent to the active trade, market or search form. Most menu handlers
 * use one open-or-activate pattern: check FormIsExist for a form key, then either activate the
 * instance found in LoadFormList, or create the form, hook Info_InfoHandler, register it with
 * AddForm and show it in dockPanel. Other handlers lock the screen, export and import settings as
 * zip files, re-login or exit.
 */
using BaseLib;
using FenneLio;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using FenneLio.market;
using System.IO;
using VelnoVik;
using FenneLio.market.industry;
using VelnoVik.search;
using SystemLogin;
using CommonFunction.Controller;
using DevExpress.XtraPrinting;
using System.Windows.Threading;

namespace IxviVel
{
    /// <summary>
    /// 新程序主界面
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 给子窗体发送按键信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void doKeyDownUp(Object sender, KeyEventArgs e)
        {
            // Everything below runs inside one try, so an exception thrown by a child form while
            // it receives a key is only logged, and the key is dropped.
            try {
                // When currType is 6 the method returns at once, so no shortcut, toggle or
                // forwarding happens at all.
                if (GlobalValues.currType == 6)
                {
                    return;
                }
                // The F8–F12 query shortcuts work only when currType is not 7. Under 7 those keys
                // skip this block and go on to the forwarding logic below.
                if (GlobalValues.currType != 7)
                {
                    // Each shortcut returns right after opening its window, so the key is never
                    // also sent to a child form.
                    if (e.KeyCode == Keys.F8)
                    {
                        OpenOrderSearch();
                        return;
                    }
                    else if (e.KeyCode == Keys.F10)
                    {
                        OpenFillSearch();
                        return;
                    }
                    else if (e.KeyCode == Keys.F9)
                    {
                        OpenGuaDanSearch();
                        return;
                    }
                    else if (e.KeyCode == Keys.F11)
                    {
                        OpenHoldSearch();
                        return;
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        OpenAccountSearch();
                        return;
                    }
                }
                // F6 is checked for every currType except 6. shunxu is incremented before the
                // switch, so the operation log records a running count of F6 presses, including
                // failed ones.
                if (e.KeyCode == Keys.F6)
                {
                    shunxu++;

                    GlobalFunctions.logOperation("切换分时和K线" + shunxu);

                    //如果切换失败，F6继续传递
                    if (!changeKLineAndMinute())
                    {
                        e.Handled = false;
                    }
                    return;
                }
                else if (e.KeyCode == Keys.Escape
                    )
                {
                    // Escape returns in every case, so it is never forwarded to child forms. It
                    // only acts when the market pane is showing a K-line, minute or tick chart.
                    if (marketDockPane.ActiveContent is FormPicKLine
                        || marketDockPane.ActiveContent is FormPicMinute
                        || marketDockPane.ActiveContent is FormPicTicks
                        )
                    {
                        int formKey = GlobalValues.activedMarketFormKey;

                        // An activedMarketFormKey of zero or less means there is no market window
                        // to go back to, so Escape does nothing.
                        if (formKey > 0)
                        {
                            // With isUseFormMarketAll set, the combined market window is shown.
                            // Otherwise the form stored under the key is passed first to
                            // activeWindow and then to activeWindow2 with false.
                            if (GlobalValues.isUseFormMarketAll)
                            {
                                ActiveWinMarketAll();
                            }
                            else
                            {
                                activeWindow(GlobalFunctions.getFormByFormKey(formKey) as DummyDoc);
                                activeWindow2(GlobalFunctions.getFormByFormKey(formKey) as DummyDoc, false);
                            }
                        }
                    }
                    return;
                }
                else if (e.KeyCode == Keys.H && (GlobalValues.isInputMode == false) && (marketDockPane.ActiveContent is FormPicMinute))
                {
                    FormPicMinute tempMinute = (marketDockPane.ActiveContent as FormPicMinute);
                    // canLineOrder must be true for H to act. isShowLineOrderFlag decides the
                    // direction: a shown box is hidden and a hidden one is shown.
                    if (tempMinute.canLineOrder)
                    {
                        if (tempMinute.isShowLineOrderFlag)
                        {
                            tempMinute.getPicObj().HideOrderBox();
                        }
                        else
                        {
                            tempMinute.getPicObj().ShowOrderBox();
                        }
                    }
                }
                // isSearchOK is set to true for every key that gets this far, whichever form ends
                // up receiving it.
                GlobalValues.isSearchOK = true;
                // A single InfoData carries the key. It can go to one trade, market or form-1039
                // recipient chosen by currType, and then again to one search form, so one key can
                // reach two forms.
                InfoData nfo = new InfoData();
                nfo.Info = e;

                nfo.InfoType = InfoEvent.INFOTYPE_KEYDOWN_EVENT;
                //如果当前菜单栏是交易
                if (GlobalValues.currType == BaseDefine.SYSTEM_MENU_ID_ORDER)
                {
                    if (GlobalValues.isInputMode == false ||
                        e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        // A branch fires only if activedTradeFormKey equals its key and that form
                        // is registered. A direct cast is used, so the form under that key must be
                        // the named type or the outer catch logs the error. If no key matches, no
                        // trade form gets the key.
                        if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_CN && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_CN))
                        {
                            ((VelnoVik.FormTradeStockCN)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_CN_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_CN_OLD))
                        {
                            ((VelnoVik.FormTradeStockCNOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_HK && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_HK))
                        {
                            ((VelnoVik.FormTradeStockHK)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_HK_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_HK_OLD))
                        {
                            ((VelnoVik.FormTradeStockHKOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo); 
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_NEW && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_NEW))
                        {
                            ((VelnoVik.FormTradeStockNew)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_OLD))
                        {
                            ((VelnoVik.FormTradeStockOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_QH && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH))
                        {
                            ((VelnoVik.FormTradeFutures)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_QH_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH_OLD))
                        {
                            ((VelnoVik.FormTradeFuturesOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_QH_CN && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH_CN))
                        {
                            ((VelnoVik.FormTradeFuturesCN)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_QH_CN_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH_CN_OLD))
                        {
                            ((VelnoVik.FormTradeFuturesCNOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_AM && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_AM))
                        {
                            ((VelnoVik.FormTradeStockAM)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_AM_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_AM_OLD))
                        {
                            ((VelnoVik.FormTradeStockAMOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_STRATEGY && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_STRATEGY))
                        {
                            ((VelnoVik.FormTradeStrategy)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_STRATEGY_Old && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_STRATEGY_Old))
                        {
                            ((VelnoVik.FormTradeStrategyOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                    }
                    
                }
                else if (GlobalValues.currType == BaseDefine.SYSTEM_MENU_ID_ORDER_EUROPEAN)
                {
                    // The European trade menu recognises only four form keys: GP_NEW, GP_OLD,
                    // QH_NEW and GP_CN_NEW. Any other active trade form receives nothing here.
                    if (GlobalValues.isInputMode == false ||
                        e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_NEW && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_NEW))
                        {
                            ((VelnoVik.FormTradeStockNew)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_OLD && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_OLD))
                        {
                            ((VelnoVik.FormTradeStockOld)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_QH_NEW && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH_NEW))
                        {
                            ((VelnoVik.FormTradeFuturesNew)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                        else if (GlobalValues.activedTradeFormKey == BaseDefine.FORM_INDEX_ORDER_GP_CN_NEW && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_CN_NEW))
                        {
                            ((VelnoVik.FormTradeStockCNNew)(GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey))).SendInfoToFrom(nfo);
                        }
                    }
                }
                else if (GlobalValues.currType == 4)
                {
                    // When currType is 4, keys go to the form registered under the literal key
                    // 1039, with the same input-mode and Tab/Enter gate as the trade branches.
                    if (GlobalValues.isInputMode == false ||
                        e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalFunctions.FormIsExist(1039))
                        {
                            (GlobalFunctions.getFormByFormKey(1039)).SendInfoToFrom(nfo);
                        }
                    }
                }
                else if(GlobalValues.currType == 2)
                {
                    // When currType is 2, keys go to the form registered as FORM_INDEX_MARKET,
                    // using the same gate.
                    if (GlobalValues.isInputMode == false ||
                        e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_MARKET))
                        {
                            (GlobalFunctions.getFormByFormKey(BaseDefine.FORM_INDEX_MARKET)).SendInfoToFrom(nfo);
                        }
                    }
                }
                
                // Search forms get keys only outside input mode, and Tab and Enter are not exempt
                // here. The checks run in priority order and stop at the first match, so at most
                // one search form receives the key.
                if (GlobalValues.isInputMode == false)
                {
                    // When isUseFormSearchOrderAll is set and the combined search form exists, it
                    // takes the key, and the separate order and pending-order search forms are not
                    // checked.
                    if (GlobalValues.isUseFormSearchOrderAll && GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_SEARCH_ALL))
                    {
                        (GlobalFunctions.getFormByFormKey(BaseDefine.FORM_INDEX_SEARCH_ALL) as FormSearchOrderAll).SendInfoToFrom(nfo);
                    }
                    else if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_SEARCH_ORDER) &&
                        (GlobalFunctions.getFormByFormKey(BaseDefine.FORM_INDEX_SEARCH_ORDER) as FormSearchOrder).Pane.ActiveContent
                        == (GlobalFunctions.getFormByFormKey(BaseDefine.FORM_INDEX_SEARCH_ORDER) as FormSearchOrder))
                    {
                        SendInfoToFrom(BaseDefine.FORM_INDEX_SEARCH_ORDER, nfo);
                    }
                    else if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_SEARCH_GUADAN) &&
                        ((GlobalFunctions.getFormByFormKey(BaseDefine.FORM_INDEX_SEARCH_GUADAN) as FormSearchGuaDan).Pane.ActiveContent
                        == (GlobalFunctions.getFormByFormKey(BaseDefine.FORM_INDEX_SEARCH_GUADAN) as FormSearchGuaDan)))
                    {
                        SendInfoToFrom(BaseDefine.FORM_INDEX_SEARCH_GUADAN, nfo);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged but not rethrown, so a faulty child form cannot stop later
                // key events from being handled.
                GlobalFunctions.logException(ex);
            }
        }

        //窗体KEYUP
        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // ModifierKeys is read at the moment the key comes up, so Ctrl must still be held
                // when L is released. Handled is set to true so the lock keystroke is not passed
                // on.
                if ((ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.L)
                {
                    LockSystem();
                    e.Handled = true;
                }
                else
                {
                    // F6 and Escape are skipped here because doKeyDownUp handles them itself.
                    if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Escape)
                    {
                        return;
                    }
                    // Every other released key is sent to GlobalValues.CurrentLayoutForm with the
                    // original sender and arguments.
                    GlobalValues.CurrentLayoutForm.ReceiveKey(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //窗体KEYDOWN
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F6 is explicitly left unhandled on key down so that it keeps travelling to later
                // handlers.
                if (e.KeyCode == Keys.F6)
                {
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //窗体KEYPRESS
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        //窗体PreviewKeyDown 
        private void FormMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //键盘锁定方法
        public void LockSystem()
        {
            try
            {
                // The lockSystem field acts as a guard. While a lock dialog is open, another
                // Ctrl+L only focuses that dialog instead of opening a second one.
                if (lockSystem == null)
                {
                    lockSystem = new FormLockSystem();

                    this.Opacity = 1.5;
                    // ShowDialog is modal with dockPanel as owner. On OK, opacity is restored to
                    // 1.0 and the field is cleared so the next lock creates a new dialog. Any
                    // other result sets exitNoNoticeFlag and closes the main window.
                    if (lockSystem.ShowDialog(dockPanel) == DialogResult.OK)
                    {
                        this.Opacity = 1.0;
                        lockSystem = null;
                    }
                    else
                    {
                        GlobalValues.exitNoNoticeFlag = true;
                        this.Close();
                    }
                }
                else
                {
                    lockSystem.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开或激活美股行情窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StockOut_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体打开美股行情窗体操作");
                // The existence check uses the form key, but activation scans LoadFormList by
                // type. Every FormStockAMList found is activated, not just the first.
                if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_STOCK_AM_LIST))
                {
                    foreach (KeyValuePair<int, FormInterface> formInstance in GlobalValues.LoadFormList)
                    {
                        if (formInstance.Value is FormStockAMList)
                        {
                            this.activeWindow(formInstance.Value as FormStockAMList);
                        }
                    }
                }
                else
                {
                    // A new list form is hooked to Info_InfoHandler and registered with AddForm
                    // before Show. Only after it is docked in dockPanel is it sent
                    // INFOTYPE_FROM_LOAD to start loading.
                    FormStockAMList newStockList = new FormStockAMList();
                    newStockList.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(newStockList);
                    newStockList.Show(dockPanel);

                    InfoData infoDataObj = new InfoData();
                    infoDataObj.InfoType = InfoEvent.INFOTYPE_FROM_LOAD;
                    newStockList.SendInfoToFrom(infoDataObj);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //打开或者激活委托查询窗口
        private void 委托查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The query menu items log the action and then call the same Open methods as the
            // F8–F12 shortcuts, so menu and keyboard behave the same way.
            GlobalFunctions.logOperation("示例交易系统主窗体委托查询操作");
            OpenOrderSearch();
        }

        //打开或者激活挂单查询窗口
        private void 挂单查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the F9 shortcut.
            GlobalFunctions.logOperation("示例交易系统主窗体挂单查询操作");
            OpenGuaDanSearch();
        }

        //打开或者激活成交查询窗口
        private void 成交查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the F10 shortcut.
            GlobalFunctions.logOperation("示例交易系统主窗体成交查询操作");
            OpenFillSearch();
        }

        //打开或者激活持仓查询窗口
        private void 持仓查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the F11 shortcut.
            GlobalFunctions.logOperation("示例交易系统主窗体持仓查询操作");
            OpenHoldSearch();
        }

        //打开或者激活资金查询窗口
        private void 资金查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the F12 shortcut.
            GlobalFunctions.logOperation("示例交易系统主窗体资金查询操作");
            OpenAccountSearch();
        }










        /// <summary>
        /// 文件菜单事件
        /// </summary>

        //自定义设置导出
        private void ToolStripMenuItem_SelfExport_Click(object sender, EventArgs e)
        {
            try
            {
                // saveData runs before the file dialog, so the current settings are written to
                // disk even if the user then cancels the export.
                GlobalFunctions.logOperation("示例交易系统主窗体自定义设置保存导出操作");

                //调用保存数据
                saveData();

                string fileName = "";

                //获取文件路径和名称
                SaveFileDialog exportSelf = new SaveFileDialog();
                // The dialog allows only .zip files. The default file name depends on
                // currentLanguage: simplified Chinese, traditional Chinese, or English for any
                // other language.
                exportSelf.InitialDirectory = "C://";
                exportSelf.Filter = "zip files (*.zip)|*.zip";
                exportSelf.FilterIndex = 1;
                exportSelf.RestoreDirectory = true;

                if (GlobalValues.currentLanguage == GlobalValues.LANGUAGE_PACKAGE_CN)
                {
                    exportSelf.FileName = "我的个性化设置.zip";
                }
                else if (GlobalValues.currentLanguage == GlobalValues.LANGUAGE_PACKAGE_TW)
                {
                    exportSelf.FileName = "我的個性化設置.zip";
                }
                else
                {
                    exportSelf.FileName = "My personalized settings.zip";
                }

                // Cancelling the dialog returns before any check or zipping, leaving fileName
                // unused.
                if (exportSelf.ShowDialog() == DialogResult.OK)
                {
                    fileName = exportSelf.FileName;
                }
                else
                {
                    return;
                }



                //获取源文件路径
                string sourcePath = GlobalValues.SelfConfigPath;

                // The settings folder is checked only after a target file has been chosen. If the
                // folder is missing, message 100035 is shown and no archive is written.
                if (!Directory.Exists(sourcePath))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(BaseDefine.MSG_CONTENT_100035));
                    return;
                }

                // The whole SelfConfigPath folder is zipped into the chosen file, and then message
                // 100030 is shown. If zipping throws, the exception is only logged and no message
                // appears.
                ZipFloClass zipFloObj = new ZipFloClass();
                zipFloObj.ZipFile(sourcePath, fileName);

                MessageBox.Show(GlobalFunctions.getTxtByKey(BaseDefine.MSG_CONTENT_100030));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 服务菜单事件
        /// </summary>

        //注册链接
        private void MenuButtonOption_MenuButton_RegisterLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The sign-up address is read from the opening_account_netaddress_simulation key
                // of the TradeFlag section in CompanyConfig and handed to Process.Start. A failed
                // start is only logged.
                Process.Start(GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_netaddress_simulation", GlobalValues.CompanyConfig));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //服务器选择
        private void ToolStripMenuItem_ServerSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // setSelectedServer is called on a new FormLoginDirect that is never shown. The
                // speed-test dialog then opens modally with the main window as owner.
                new FormLoginDirect().setSelectedServer();
                Form testNetForm = new FormTestNetSpeed();
                testNetForm.Owner = this;
                testNetForm.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        /// <summary>
        /// 帮助菜单事件
        /// </summary>

        //忘记密码
        private void MenuButtonOption_MenuButton_ForgetLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The forgotten-password address comes from the ForgetLink key in SystemSetConfig,
                // not from CompanyConfig as the sign-up link does.
                Process.Start(GlobalFunctions.getIniValueFromDic("TradeFlag", "ForgetLink", GlobalValues.SystemSetConfig));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 开始菜单事件
        /// </summary>

        //自定义设置导入
        private void ToolStripMenuItem_SelfImport_Click(object sender, EventArgs e)
        {
            try
            {

                GlobalFunctions.logOperation("示例交易系统主窗体自定义设置导入操作");
                string fileName = "";

                //获取文件路径和名称
                OpenFileDialog exportSelf = new OpenFileDialog();
                exportSelf.InitialDirectory = "c://";
                exportSelf.Filter = "zip files (*.zip)|*.zip";
                exportSelf.FilterIndex = 1;
                exportSelf.RestoreDirectory = true;
                // Cancelling the open dialog returns without touching the settings folder.
                if (exportSelf.ShowDialog() == DialogResult.OK)
                {
                    fileName = exportSelf.FileName;
                }
                else
                {
                    return;
                }

                // If the chosen file no longer exists, nothing happens and no message is shown.
                if (File.Exists(fileName))
                {
                    //获取源文件路径
                    string destinationPath = GlobalValues.SelfConfigPath;

                    // Unlike export, which stops when the folder is missing, import creates
                    // SelfConfigPath if it is absent and then unzips the archive into it.
                    if (!Directory.Exists(destinationPath))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }

                    UnZipFloClass unzipFloObj = new UnZipFloClass();
                    unzipFloObj.unZipFile(fileName, destinationPath);

                    MessageBox.Show(GlobalFunctions.getTxtByKey(BaseDefine.MSG_CONTENT_100031));

                    // exitNeedSaveDataFlag is cleared and exitNoNoticeFlag is set before Close.
                    // The exit menu and the lock dialog also set exitNoNoticeFlag before closing.
                    GlobalValues.exitNeedSaveDataFlag = false;
                    GlobalValues.exitNoNoticeFlag = true;
                    Close();

                    // The relaunch path is built from the current working directory and
                    // mainExeName. For example, a mainExeName of "App" gives the working directory
                    // plus "/App.exe".
                    string exeName = GlobalValues.mainExeName;
                    Process.Start(Directory.GetCurrentDirectory() + "/" + exeName + ".exe");
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //重新登录
        public void reLoginSystem()
        {
            try
            {
                // RestartExeDirectly is called without setting any exit flags, unlike the import
                // and exit paths.
                GlobalFunctions.RestartExeDirectly();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void ToolStripMenuItem_DoAgain_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体重新登录操作");
                reLoginSystem();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //退出
        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体退出系统操作");

                string message1 = GlobalFunctions.getTxtByKey(BaseDefine.MSG_CONTENT_100106);
                string caption1 = GlobalFunctions.getTxtByKey(BaseDefine.MSG_TITLE_200009);
                // The confirmation text and caption are looked up by key, so they follow the
                // current language. Cancel returns, and exitNoNoticeFlag is set only after the
                // user confirms with OK.
                if (MessageBox.Show(message1,caption1,
                     MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                {

                    return;
                }
                GlobalValues.exitNoNoticeFlag = true;
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 市场菜单下public事件
        /// </summary>

        //打开或者激活国内期货行情窗口
        private void toolStripMenuItem_FuturesCNList_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体打开或者激活国内期货行情窗体操作");
                // This uses the same open-or-activate pattern as the US stock list. A new form is
                // sent INFOTYPE_FROM_LOAD only after it is docked.
                if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_QH_CN_LIST))
                {
                    foreach (KeyValuePair<int, FormInterface> formInstance in GlobalValues.LoadFormList)
                    {
                        if (formInstance.Value is FormFuturesCNList)
                        {
                            this.activeWindow(formInstance.Value as FormFuturesCNList);
                        }
                    }
                }
                else
                {
                    FormFuturesCNList newFuturesList = new FormFuturesCNList();
                    newFuturesList.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(newFuturesList);
                    newFuturesList.Show(dockPanel);

                    InfoData infoDataObj = new InfoData();
                    infoDataObj.InfoType = InfoEvent.INFOTYPE_FROM_LOAD;
                    newFuturesList.SendInfoToFrom(infoDataObj);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 交易菜单下public事件
        /// </summary>

        //打开或者激活国内期货交易窗口
        private void toolStripMenuItem_TradeFuturesCN_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体打开或者激活国内期货交易窗体操作");
                // useNewTradeFlag chooses between the new and old futures trade forms. Their keys,
                // QH_CN and QH_CN_OLD, are the same ones doKeyDownUp uses to route keys. Unlike
                // the list forms, a new trade form is not sent INFOTYPE_FROM_LOAD here.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH_CN))
                    {
                        foreach (KeyValuePair<int, FormInterface> formInstance in GlobalValues.LoadFormList)
                        {
                            if (formInstance.Value is FormTradeFuturesCN)
                            {
                                this.activeWindow(formInstance.Value as FormTradeFuturesCN);
                            }
                        }
                    }
                    else
                    {
                        FormTradeFuturesCN newTrade = new FormTradeFuturesCN();
                        newTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(newTrade);
                        newTrade.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_QH_CN_OLD))
                    {
                        foreach (KeyValuePair<int, FormInterface> formInstance in GlobalValues.LoadFormList)
                        {
                            if (formInstance.Value is FormTradeFuturesCNOld)
                            {
                                this.activeWindow(formInstance.Value as FormTradeFuturesCNOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeFuturesCNOld newTrade = new FormTradeFuturesCNOld();
                        newTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(newTrade);
                        newTrade.Show(dockPanel);
                    }
                }                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        //打开或者激活美股交易窗口
        private void toolStripMenuItem_TradeStockAM_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体打开或者激活美股交易窗体操作");
                // useNewTradeFlag chooses between the GP_AM and GP_AM_OLD trade forms, following
                // the same pattern and key matching as the domestic futures item.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_AM))
                    {
                        foreach (KeyValuePair<int, FormInterface> formInstance in GlobalValues.LoadFormList)
                        {
                            if (formInstance.Value is FormTradeStockAM)
                            {
                                this.activeWindow(formInstance.Value as FormTradeStockAM);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockAM newTrade = new FormTradeStockAM();
                        newTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(newTrade);
                        newTrade.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(BaseDefine.FORM_INDEX_ORDER_GP_AM_OLD))
                    {
                        foreach (KeyValuePair<int, FormInterface> formInstance in GlobalValues.LoadFormList)
                        {
                            if (formInstance.Value is FormTradeStockAMOld)
                            {
                                this.activeWindow(formInstance.Value as FormTradeStockAMOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockAMOld newTrade = new FormTradeStockAMOld();
                        newTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(newTrade);
                        newTrade.Show(dockPanel);
                    }
                }                              
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 分析菜单下public事件
        /// </summary>

        //图形分析-指标选择
        private void MenuItem_Select_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler only writes the operation log. It opens no window.
                GlobalFunctions.logOperation("示例交易系统主窗体分析-选择指标操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 资金菜单下public事件
        /// </summary>

        //资金转帐
        private void toolStripMenuItem_Transfer_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体资金转帐操作");

                // A new transfer dialog is created on every click, with no existence check. It is
                // registered with AddForm and then shown modally.
                FormTransferAccount transferAccount = new FormTransferAccount();
                transferAccount.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(transferAccount);
                transferAccount.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 页面切换事件 公共方法
        /// </summary>
        /// 

        #region

        /// <summary>
        /// 内存镜像公用方法调用，t0类型快捷键调用
        /// </summary>
        /// <param name="activeForm"></param>
        public void ChangeTick(FormPicTicks activeForm, StockInfo stock)
        {
            try
            {
                // A null form returns at once. The stock argument is not read by this method.
                if (activeForm == null)
                {
                    return;
                }

                // If a stock is currently selected, a KLineInfo is built from it. Otherwise the
                // chart is sent INFOTYPE_FROM_LOAD_SUPPORT_OLD with null data and activated
                // straight away.
                KLineInfo kChartinfo = null;
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    kChartinfo
                        = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }
                else
                {
                    InfoData infoDataObj1 = new InfoData();
                    infoDataObj1.InfoType = InfoEvent.INFOTYPE_FROM_LOAD_SUPPORT_OLD;
                    infoDataObj1.Info = null;
                    activeForm.SendInfoToFrom(infoDataObj1);
                    // If the chart is not its pane's active content it is activated; otherwise
                    // doWinActived is called directly.
                    if (activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                    }
                    else
                    {
                        activeForm.doWinActived();
                    }
                }
                if (kChartinfo != null)
                {
                    // Chart data is resent only when the chart has none, or when its commodityNo
                    // plus contactNo differs from the selected code. For example, "CL" and "2412"
                    // join to "CL2412"; if the selected code is also "CL2412", nothing is resent.
                    if (activeForm.getKLineInfo() == null || (activeForm.getKLineInfo() != null && (GlobalValues.currSelectedStockInfo == null ||
                        !(activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo == GlobalValues.currSelectedStockInfo.code)))
                        )
                    {
                        InfoData infoDataObj = new InfoData();
                        infoDataObj.InfoType = InfoEvent.INFOTYPE_FROM_UPDATE_BACKGROUND_COLOR_AND_SETDATA;
                        infoDataObj.Info = kChartinfo;
                        activeForm.SendInfoToFrom(infoDataObj);
                    }
                }

                // The final activation always runs. On the path with no selected stock, the chart
                // has already been activated once above, so doWinActived can run twice.
                if (activeForm.Pane.ActiveContent != activeForm)
                {
                    activeForm.Activate();
                }
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the tick chart stays as it was.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

    }
}
