/*
 * Handles keyboard input and the menu commands of the main trading window. Keys from the main
 * window reach doKeyDownUp and FormMain_KeyUp. Function keys open query windows or switch between
 * K-line and minute charts, and Escape returns from a chart to the remembered market window. Other
 * keys are wrapped in an InfoData and sent to whichever trade or query window the global state
 * marks as active. Most menu handlers log the operation, then either activate a loaded form found
 * in GlobalValues.LoadFormList or create one, hook its InfoHandler to Info_InfoHandler, register
 * it with GlobalFunctions.AddForm and show it in dockPanel. Settings export and import zip or
 * unzip the folder at GlobalValues.SelfConfigPath, and ChangeTick pushes the selected stock, or a
 * request for one, into a tick chart window.
 */
using System;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BaseLib;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;
using VelnoVik;
using WPFFiveTen;
using Chart;
using VelnoVik.search;
using FenneLio;
using System.Diagnostics;
using DevExpress.Data;
using ValneNia;
using SystemLogin;
using StockCNLib;
using CommonFunction;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Dispatches one key event in fixed order: query shortcuts, then F6, then Escape, then the
        /// H toggle, and last the forwarding of the key to trade and query windows. Each shortcut
        /// branch except H returns early, so those keys are never forwarded. All exceptions are
        /// logged in the catch and do not leave the handler.
        /// </summary>
        public void doKeyDownUp(Object sender, KeyEventArgs e)
        {
            try
            {
                // Under the HK7180 type nothing below runs. No shortcut fires and no key is
                // forwarded to any window.
                if (GlobalValues.currType == (int)StockTypes.HK7180)
                {
                    return;
                }
                //增加快捷键处理",委托查询，成交查询，挂单查询，持仓查询，资金查询)
                if (GlobalValues.currType != 3)// 3: the market layout, as the layouts number currType
                {
                    // Shortcut keys open query windows, using the same Open* methods the menu
                    // items call. F8 opens orders, F10 fills, F9 pending orders, F11 holdings and
                    // F12 funds. Each branch returns at once, so the key does not also travel to
                    // trade or query windows below.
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
                //切换分时和K线的快捷菜单
                if (e.KeyCode == Keys.F6)
                {
                    // shunxu grows by one on every F6 press and is written into the operation log.
                    // The chart switch itself is done by changeKLineAndMinute.
                    shunxu++;
                    int r = shunxu % 2;
                    GlobalFunctions.logOperation("切换分时和K线" + shunxu);
                    if (!changeKLineAndMinute())
                    {//如果没有K线和分时图的窗口直接屏蔽F6主窗口发送过来的消息
                        // When changeKLineAndMinute reports false, the event stays marked as not
                        // handled. In both cases the method returns, so F6 is never forwarded to
                        // other windows.
                        e.Handled = false;
                    }
                    return;
                }

                if (e.KeyCode == Keys.Escape)
                {//全屏K线图的双击ESC键盘处理事件
                    // Escape acts only when the market pane shows a K-line, minute or tick chart.
                    // The method returns after this block whatever the pane shows, so Escape is
                    // never forwarded.
                    if (marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks)
                    {
                        int activedMarketFormKey = GlobalValues.activedMarketFormKey;
                        // A key of zero or below means no market form is remembered, so Escape
                        // does nothing.
                        if (activedMarketFormKey > 0)
                        {
                            // With isUseFormMarketAll set, the combined market window is brought
                            // forward. Otherwise the form for the remembered key is passed to
                            // activeWindow and then to activeWindow2 with false.
                            if (GlobalValues.isUseFormMarketAll)
                            {
                                ActiveWinMarketAll();
                            }
                            else
                            {
                                activeWindow(GlobalFunctions.getFormByFormKey(activedMarketFormKey) as BaseLib.DummyDoc);
                                activeWindow2(GlobalFunctions.getFormByFormKey(activedMarketFormKey) as BaseLib.DummyDoc, false);
                            }
                        }
                    }
                    return;
                }
                //字母H打开分时画线功能。
                if (e.KeyCode == Keys.H && !GlobalValues.isInputMode && marketDockPane.ActiveContent is FormPicMinute)
                {
                    // H acts only outside input mode with a minute chart active, and only when
                    // that chart has canLineOrder set. isShowLineOrderFlag decides whether the
                    // order box is hidden or shown. Unlike the other shortcuts this branch does
                    // not return, so H is also forwarded below.
                    FormPicMinute form = marketDockPane.ActiveContent as FormPicMinute;
                    if (form.canLineOrder)
                    {
                        if (form.isShowLineOrderFlag)
                        {
                            form.getPicObj().HideOrderBox();
                        }
                        else
                        {
                            form.getPicObj().ShowOrderBox();
                        }
                    }
                }
                // isSearchOK is set for every key that gets this far, before any forwarding.
                GlobalValues.isSearchOK = true;
                //决定当前处理按键的系统类型。
                InfoData idata = new InfoData();
                // The original KeyEventArgs is passed as Info with InfoType.MainForm_SendKey.
                // Receiving forms therefore see the same key code and modifiers.
                idata.Info = e;
                idata.InfoType = InfoType.MainForm_SendKey;
                //普通非查询窗口模式下。输入Tab键定位到交易窗口代码。
                if (GlobalValues.currType == (int)StockTypes.StockCN)
                {
                    // In input mode only Tab and Enter go to a trade form. Outside input mode
                    // every key that reaches here does. Each branch needs activedTradeFormKey to
                    // equal that form's ID and the form to be loaded, so at most one trade form
                    // receives the key.
                    if (!GlobalValues.isInputMode || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockCN && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCN))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCN).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockCNOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCNOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockHK && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockHK))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockHK).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockHKOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockHKOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockHKOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockNew && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockNew))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockNew).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeFutures && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFutures))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFutures).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeFuturesOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeFuturesCN && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesCN))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesCN).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeFuturesCNOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesCNOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockAM && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockAM))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockAM).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockAMOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockAMOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockAMOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStrategy && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStrategy))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStrategy).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStrategyOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStrategyOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStrategyOld).SendInfoToFrom(idata);
                        }
                    }
                }
                // Under FuturesCN the same input-mode rule applies, but only four trade form IDs
                // are checked. When any other trade form is the active one, the key is not sent to
                // a trade form.
                if (GlobalValues.currType == (int)StockTypes.FuturesCN)
                {
                    if (!GlobalValues.isInputMode || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockNew && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockNew))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockNew).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockOld && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockOld).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeFuturesNew && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesNew))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeFuturesNew).SendInfoToFrom(idata);
                        }
                        else if (GlobalValues.activedTradeFormKey == (int)GlobalFormIDDefine.FormTradeStockCNNew && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCNNew))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalValues.activedTradeFormKey) as FormTradeStockCNNew).SendInfoToFrom(idata);
                        }
                    }
                }
                // Under NewFuturesHk the key goes to the FormPicNewHk form whenever it is loaded,
                // without looking at activedTradeFormKey.
                if (GlobalValues.currType == (int)StockTypes.NewFuturesHk)
                {
                    if (!GlobalValues.isInputMode || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormPicNewHk))
                        {
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormPicNewHk).SendInfoToFrom(idata);
                        }
                    }
                }
                // Under FuturesHk the key goes to the FormHkFutures form whenever it is loaded,
                // again without looking at activedTradeFormKey.
                if (GlobalValues.currType == (int)StockTypes.FuturesHk)
                {
                    if (!GlobalValues.isInputMode || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormHkFutures))
                        {
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormHkFutures).SendInfoToFrom(idata);
                        }
                    }
                }
                // Outside input mode the key also goes to at most one query window. The combined
                // order query wins when isUseFormSearchOrderAll is set and the form is loaded.
                // Otherwise the order query or the pending-order query receives it, but only while
                // it is the active content of its own pane. The currType blocks above do not
                // exclude this one, so one key can reach both a trade form and a query form.
                if (!GlobalValues.isInputMode)
                {//非查询状态模式下，默认用户输入没有查询模式下，优先找查询表格窗口
                    if (GlobalValues.isUseFormSearchOrderAll && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll) as FormSearchOrderAll).SendInfoToFrom(idata);
                    }
                    else if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrder) && (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrder) as FormSearchOrder).Pane.ActiveContent == (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrder) as FormSearchOrder))
                    {
                        // These two query forms are reached through FormMain's own SendInfoToFrom,
                        // called with the form ID, not through the form instance.
                        SendInfoToFrom((int)GlobalFormIDDefine.FormSearchOrder, idata);
                    }
                    else if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchGuaDan) && (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchGuaDan) as FormSearchGuaDan).Pane.ActiveContent == (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchGuaDan) as FormSearchGuaDan))
                    {
                        SendInfoToFrom((int)GlobalFormIDDefine.FormSearchGuaDan, idata);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //主窗口的键盘抬起操作。
        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+L locks the window. The Ctrl test reads Control.ModifierKeys, the live
                // keyboard state, not e.Modifiers. The event is marked handled and nothing else
                // runs for it.
                if (((Control.ModifierKeys & Keys.Control) != 0) && e.KeyCode == Keys.L)
                {
                    LockSystem();
                    e.Handled = true;
                    return;
                }
                // Escape is skipped here as well as F6, so neither is passed to the layout form on
                // key-up.
                if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Escape)
                {
                    //不处理F6事件。留给主窗口KeyDown事件处理。
                    return;
                }
                // Every other key-up goes to the current layout form's ReceiveKey. If
                // CurrentLayoutForm is null, the resulting NullReferenceException is caught and
                // logged.
                GlobalValues.CurrentLayoutForm.ReceiveKey(sender, e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only F6 is touched here, and it is marked not handled. Every other key passes
                // through unchanged.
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

        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void FormMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                Keys keyCode = e.KeyCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The lockSystem field marks that the lock dialog is up. A second call while it is shown
        /// only focuses the existing dialog instead of opening another one.
        /// </summary>
        public void LockSystem()
        {
            try
            {
                if (lockSystem == null)
                {
                    lockSystem = new FormLockSystem();
                    this.Opacity = 1.5;
                    // The lock dialog is modal and owned by dockPanel, so the main window waits
                    // here until it closes. OK clears the field and sets Opacity back to 1. Any
                    // other result sets exitNoNoticeFlag and closes the main window, in the same
                    // order the exit menu item uses.
                    if (lockSystem.ShowDialog(dockPanel) == DialogResult.OK)
                    {
                        this.Opacity = 1;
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

        //打开美股行情窗体
        private void toolStripMenuItem_StockOut_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体打开美股行情窗体操作");
                // The US stock list is single instance. When it is loaded, LoadFormList is scanned
                // and each FormStockAMList found is activated, and no new form is made.
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockAMList))
                {//美股行情窗口是单实例
                    foreach (var FormItem in BaseLib.GlobalValues.LoadFormList)
                    {
                        if (FormItem.Value is FormStockAMList)
                        {
                            activeWindow(FormItem.Value as FormStockAMList);
                        }
                    }
                }
                else
                {
                    FormStockAMList form = new FormStockAMList();
                    // The handler is attached and the form registered before Show. The
                    // MarketList_Init_InfoHandler_Ok message is sent only after the form is
                    // showing in dockPanel.
                    form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(form);
                    form.Show(dockPanel);
                    BaseLib.InfoData infoData = new BaseLib.InfoData();
                    infoData.InfoType = InfoType.MarketList_Init_InfoHandler_Ok;
                    form.SendInfoToFrom(infoData);//主窗口发信息给该窗体添加处理函数。
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //委托查询
        private void 委托查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体委托查询操作");
            // The five query menu items differ only in their log text. Each calls the same Open*
            // method as its F8–F12 shortcut, but the menu path ignores currType.
            OpenOrderSearch();
        }

        //挂单查询
        private void 挂单查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体挂单查询操作");
            OpenGuaDanSearch();
        }

        //成交查询
        private void 成交查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体成交查询操作");
            OpenFillSearch();
        }

        //持仓查询
        private void 持仓查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体持仓查询操作");
            OpenHoldSearch();
        }

        //打开交易资金查询窗体
        private void 资金查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("直达鼎赢交易系统主窗体资金查询操作");
            OpenAccountSearch();
        }

        //自定义设置导出
        private void ToolStripMenuItem_SelfExport_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体自定义设置保存导出操作");
                // saveData runs before the file dialog opens, so current settings are saved to
                // disk even when the user then cancels the export.
                saveData();//先保存系统数据后，在导出压缩文件
                string uriPath = "";
                //保存文件的路径和名称
                SaveFileDialog sfd = new SaveFileDialog();
                // RestoreDirectory brings the working directory back after the dialog closes. The
                // zip filter is the only entry, so FilterIndex 1 selects it.
                sfd.InitialDirectory = "C://";
                sfd.Filter = "zip files (*.zip)|*.zip";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                // The default file name follows currentLanguage. zh-CN and zh-TW get their own
                // text, and every other value, including null, falls back to the English name.
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    sfd.FileName = "我的个性化设置.zip";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    sfd.FileName = "我的個性化設置.zip";
                }
                else
                {
                    sfd.FileName = "My personalized settings.zip";
                }
                // Cancel ends the export with no archive written. The data from saveData stays
                // saved.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    uriPath = sfd.FileName;
                }
                else
                {
                    return;
                }
                string rootPath = GlobalValues.SelfConfigPath;
                // When the settings folder is missing, a localized message is shown and no archive
                // is made. Import, by contrast, creates the folder.
                if (!System.IO.Directory.Exists(rootPath))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100035", null));
                    return;
                }
                // The whole SelfConfigPath folder is packed into the chosen file. The success
                // message appears only after ZipFile returns. An exception in it skips the message
                // and is logged.
                ZipFloClass fz = new ZipFloClass();
                fz.ZipFile(rootPath, uriPath);
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100030", null));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void MenuButtonOption_MenuButton_RegisterLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The address comes from key RegisterLink in section TradeFlag of SystemSetConfig
                // and is given to Process.Start, which opens it with the shell's default handler.
                // A failure to start is logged only; the user sees no message.
                Process.Start(GlobalFunctions.getIniValueFromDic("TradeFlag", "RegisterLink", GlobalValues.SystemSetConfig));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_ServerSelection_Click(object sender, EventArgs e)
        {
            try
            {
                FormLoginDirect x = new FormLoginDirect();
                x.setSelectedServer();
                // setSelectedServer on the new FormLoginDirect runs before the speed-test dialog
                // opens. That dialog is owned by the main window and modal, so the handler returns
                // only after it closes.
                Form form = new FormTestNetSpeed();
                form.Owner = this;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuButtonOption_MenuButton_ForgetLink_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the register link, reading key ForgetLink from the TradeFlag
                // section instead.
                Process.Start(GlobalFunctions.getIniValueFromDic("TradeFlag", "ForgetLink", GlobalValues.SystemSetConfig));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //自定义设置导入
        private void ToolStripMenuItem_SelfImport_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体自定义设置导入操作");
                string uriPath = "";
                //首先选择本地文件。
                OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
                // Same dialog setup as export: zip files only, with RestoreDirectory set so the
                // working directory is restored after the dialog closes.
                OpenFileDialog1.InitialDirectory = "c://";
                OpenFileDialog1.Filter = "zip files (*.zip)|*.zip";
                OpenFileDialog1.FilterIndex = 1;
                OpenFileDialog1.RestoreDirectory = true;
                // Cancel leaves the settings folder and the running program untouched.
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    uriPath = OpenFileDialog1.FileName;
                }
                else
                {
                    return;
                }

                // If the chosen file does not exist, the handler ends with no message, no
                // unpacking and no restart.
                if (File.Exists(uriPath))
                {
                    string rootPath = GlobalValues.SelfConfigPath;

                    // The folder is created when missing, so an import works even before any
                    // settings were ever saved.
                    if (!System.IO.Directory.Exists(rootPath))
                    {
                        System.IO.Directory.CreateDirectory(rootPath);
                    }

                    UnZipFloClass fz = new UnZipFloClass();
                    // The archive is unpacked into SelfConfigPath before the restart, so the next
                    // instance starts from these files.
                    fz.unZipFile(uriPath, rootPath);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100031", null));

                    // exitNeedSaveDataFlag is cleared and exitNoNoticeFlag set, and both are set
                    // before RestartExeDirectly is called.
                    GlobalValues.exitNeedSaveDataFlag = false;
                    GlobalValues.exitNoNoticeFlag = true;
                    //重新执行鼎赢程序。
                    // This window's close ends the process, so the restart starts the new instance
                    // once it has ended, from the settings just unpacked.
                    GlobalFunctions.RestartExeDirectly();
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
                // Re-login is only a restart. Unlike import, it leaves exitNeedSaveDataFlag and
                // exitNoNoticeFlag as they are.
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
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体重新登录操作");
                // Logs the action, then delegates to reLoginSystem, whose own catch logs any
                // failure of the restart.
                reLoginSystem();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //退出系统
        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体退出系统操作");
                // Both texts come from the localization keys. Cancel returns with nothing changed.
                // OK sets exitNoNoticeFlag before Close, and Close is only reached on that path.
                string content = GlobalFunctions.getTxtByKey("Msg_Content_100106", null);
                string title = GlobalFunctions.getTxtByKey("Msg_Title_200009", null);
                if (MessageBox.Show(content, title,
                    MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                {
                    return;
                }

                GlobalValues.exitNoNoticeFlag = true;
                Close();//关闭应用
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //打开国内期货行情窗体
        private void toolStripMenuItem_FuturesCNList_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体打开或者激活国内期货行情窗体操作");
                // The domestic futures list follows the same single-instance pattern as the US
                // stock list. Each loaded FormFuturesCNList is activated; otherwise a new one is
                // hooked, registered, shown and then sent the init message.
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesCNList))
                {
                    //别外打开了。激活一下窗口即可
                    foreach (var FormItem in BaseLib.GlobalValues.LoadFormList)
                    {
                        if (FormItem.Value is FormFuturesCNList)
                        {
                            activeWindow(FormItem.Value as FormFuturesCNList);
                        }
                    }
                }
                else
                {
                    FormFuturesCNList form = new FormFuturesCNList();
                    form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(form);
                    form.Show(dockPanel);
                    BaseLib.InfoData infoData = new BaseLib.InfoData();
                    infoData.InfoType = InfoType.MarketList_Init_InfoHandler_Ok;
                    form.SendInfoToFrom(infoData);//主窗口发信息给该窗体添加处理函数。
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //买入卖出
        private void toolStripMenuItem_TradeFuturesCN_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体打开或者激活国内期货交易窗体操作");
                // useNewTradeFlag chooses between the FormTradeFuturesCN and FormTradeFuturesCNOld
                // forms. Each is checked and created under its own form ID, so a loaded form of
                // the other kind is neither activated nor reused.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesCN))
                    {
                        //别外打开了。激活一下窗口即可
                        foreach (var FormItem in BaseLib.GlobalValues.LoadFormList)
                        {
                            if (FormItem.Value is FormTradeFuturesCN)
                            {
                                activeWindow(FormItem.Value as FormTradeFuturesCN);
                            }
                        }
                    }
                    else
                    {
                        FormTradeFuturesCN form = new FormTradeFuturesCN();
                        // Unlike the market list forms, the trade form gets no
                        // MarketList_Init_InfoHandler_Ok message after Show. Only the InfoHandler
                        // hook and AddForm happen.
                        form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesCNOld))
                    {
                        //别外打开了。激活一下窗口即可
                        foreach (var FormItem in BaseLib.GlobalValues.LoadFormList)
                        {
                            if (FormItem.Value is FormTradeFuturesCNOld)
                            {
                                activeWindow(FormItem.Value as FormTradeFuturesCNOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeFuturesCNOld form = new FormTradeFuturesCNOld();
                        form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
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
        //买入卖出
        private void toolStripMenuItem_TradeStockAM_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体打开或者激活美股交易窗体操作");
                // Same new/old choice as the futures trade menu, here between FormTradeStockAM and
                // FormTradeStockAMOld, each under its own ID.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockAM))
                    {
                        //别外打开了。激活一下窗口即可
                        foreach (var FormItem in BaseLib.GlobalValues.LoadFormList)
                        {
                            if (FormItem.Value is FormTradeStockAM)
                            {
                                activeWindow(FormItem.Value as FormTradeStockAM);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockAM form = new FormTradeStockAM();
                        form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockAMOld))
                    {
                        //别外打开了。激活一下窗口即可
                        foreach (var FormItem in BaseLib.GlobalValues.LoadFormList)
                        {
                            if (FormItem.Value is FormTradeStockAMOld)
                            {
                                activeWindow(FormItem.Value as FormTradeStockAMOld);
                            }
                        }
                    }
                    else
                    {
                        FormTradeStockAMOld form = new FormTradeStockAMOld();
                        form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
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

        //添加指标函数
        private void MenuItem_Select_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体分析-选择指标操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //转账处理窗口
        private void toolStripMenuItem_Transfer_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体资金转帐操作");
                // No single-instance check here: every click builds a new transfer form and
                // registers it with AddForm. ShowDialog makes it modal, so the handler returns
                // only when it closes.
                FormTransferAccount form = new FormTransferAccount();
                form.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(form);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //获取某一个窗体的股票的分钟数据
        public void ChangeTick(FormPicTicks activeForm, StockInfo stock)
        {
            // Loads data for a tick chart and then activates it. The global selected stock is
            // preferred when set; otherwise the chart is asked for its own data. In every path
            // that gets past the null check, doWinActived runs once at the end.
            try
            {
                // A null form ends the method before anything is sent or activated.
                if (activeForm == null)
                {
                    return;
                }
                //如果全局有当前选择，首选使用全局选择。
                KLineInfo kInfo = null;
                // With a global selection, the KLineInfo is built from it, and the chart is sent
                // data only in the checks below. Without one, GetKInfo with a null Info asks the
                // chart to fetch its current value, and the chart is activated right away.
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    kInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }
                else
                {//全局未设置，那么直接通知分时获取当前值。
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.GetKInfo;
                    infoData.Info = null;
                    activeForm.SendInfoToFrom(infoData);

                    //发送后，激活窗体
                    if (activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                    }
                    else
                    {
                        activeForm.doWinActived();
                    }
                }
                //如果不为空就发送给当前的分时
                if (kInfo != null)
                {
                    // A chart with no KLineInfo always gets SendKByKInfo. A chart that has one
                    // gets it only when commodityNo plus contactNo differs from the selected code.
                    // For example, "CL" and "2412" give "CL2412", which matches a selected code of
                    // "CL2412", so nothing is resent.
                    if (activeForm.getKLineInfo() == null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.SendKByKInfo;
                        infoData.Info = kInfo;
                        activeForm.SendInfoToFrom(infoData);
                    }//当前KEY不是本身发送的，发送值
                    else if (activeForm.getKLineInfo() != null && (GlobalValues.currSelectedStockInfo == null || activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code))
                    {
                        //发送给分时图形去查询
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.SendKByKInfo;
                        infoData.Info = kInfo;
                        activeForm.SendInfoToFrom(infoData);
                    }
                }
                //最后发送后，激活窗体
                if (activeForm.Pane.ActiveContent != activeForm)
                {
                    activeForm.Activate();
                }
                //active当前分时图形操作
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
