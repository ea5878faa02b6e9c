/*
 * Routes main-window events to the actions that open market lists, charts and trade layouts. These
 * events are info messages from market forms, top-menu and toolbar commands, and menu items named
 * by string. Many commands go through SwitchMarketType, which opens a market list, opens a chart
 * with a period code, or calls ChgMainWinDispWithOutConfig with a numeric layout type. That method
 * changes GlobalValues.currType, the layout handler's LayoutType, the trade and order pane sizes
 * and the trade history, guarded against re-entry by isChangingMainWinDisp.
 * GlobalValues.historyOperationList backs the back command. historyTradeOperation remembers the
 * last trade layout so the trade button can toggle between that layout and layout 3.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Control;
using BaseLib.ConvertClass;
using BaseLib.Keyboard;
using BaseLib.Menu;
using BaseLib.DraraVio;
using BaseLib.ZDImage;
using BaseLib.ZDToolMenuControl;
using BaseLib.ZDXmlSerialize;
using CommonClassLib;
using StockCNLib;
using WeifenLuo.WinFormsUI.Docking;
using Timer = System.Windows.Forms.Timer;
using FenneLio;
using VelnoVik.Bean;
using GroupTradeLib;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Dispatches an InfoData by its InfoType, with one branch per type; types that match no
        /// branch are ignored. Each branch casts Info itself, so the payload must have the type
        /// that branch expects: NetInfo, StockInfo, int, MarketType or NewsInfo.
        /// </summary>
        public void DoInfoFormMarketAll(InfoData data)
        {
            if (data.InfoType == InfoDataDef.RECONNECT_HQ_SERVER)
            {
                var netInfo = (NetInfo)data.Info;
                //每次重连都要全部重新请求
                requestMarket();
            }
            else if (data.InfoType == InfoDataDef.msgGetMarkerSuccess)//保存autosavedata
            {
                // The stock is selected only while exitNeedSaveDataFlag is set; otherwise this
                // success message has no effect.
                if (GlobalValues.exitNeedSaveDataFlag)
                {
                    var info = data.Info as StockInfo;
                    // Info is read with 'as', so a payload that is not a StockInfo reaches
                    // selectStockByStockInfo as null.
                    selectStockByStockInfo(info, true);
                }
            }
            else if (data.InfoType == InfoDataDef.ReLogin)
            {
                // Shows the localized text for the key as a blocking message box, then closes the
                // main form once the user dismisses it.
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100698"));
                // Set before Close, so the flag is already in place when the form's closing
                // handlers run during Close.
                GlobalValues.exitNoNoticeFlag = true;
                this.Close();
            }
            else if (data.InfoType == InfoDataDef.FileNotFind)
            {
                this.mainLogicObj.doSystemFileNotFind();
            }
            else if (data.InfoType == InfoDataDef.EXCEPTION)
            {
                // The exception is logged through the front server only when that object exists;
                // otherwise the message is dropped without logging.
                if (this.frontServerObj != null)
                {
                    this.frontServerObj.logException(data);
                }
            }
            else if (data.InfoType == InfoDataDef.AUTOSELECTSTOCK_UPDATE)
            {
                // The flag is raised only around the three linkage calls below and lowered right
                // after them. Code those calls reach therefore sees it set only during this
                // update.
                GlobalValues.IsSelfMarketSelectedFlag = true;
                //自选行情切换联动 
                changeActionTradeFormTabByStockInfo(GlobalValues.currSelectedStockInfo, (int)data.Info);
                changeActionSearchFormTabByStockInfo(GlobalValues.currSelectedStockInfo);
                SynLeftMenuSelectedItem(null);
                GlobalValues.IsSelfMarketSelectedFlag = false;
            }
            else if (data.InfoType == InfoDataDef.SelectStockBySearch)
            {
                // Search selections are forwarded unchanged to the trade form.
                SendInfoToTradeFrm(data);
            }
            else if (data.InfoType == InfoDataDef.Menu_OpenKLine)
            {
                openKLine();
            }
            else if (data.InfoType == InfoDataDef.Menu_OpenTick)
            {
                OpenTick();
            }
            else if (data.InfoType == InfoDataDef.Menu_OpenMinute)
            {
                openMinute();
            }
            else if (data.InfoType == InfoDataDef.msgOpenChartMatrix)
            {
                // The chart matrix opens on the current layout form. The multi-level display
                // change below goes to the default layout form instead.
                GlobalValues.CurrentLayoutForm.OpenChartMatrix();
            }
            else if (data.InfoType == InfoDataDef.RefreshSelfDefOrderMenu)
            {
                generateSelfDefineSubMenu();
            }
            else if (data.InfoType == InfoDataDef.ChangeMultiLevelMarketDisplay)
            {
                GlobalValues.DefaultLayoutForm.ChangeMultiLevelMarketDisplay();
            }           
            else if (data.InfoType == InfoDataDef.OpenMarket_NotRefreshBlock)
            {
                // Only HK and SH open the plate menu, each with its own TradeType; any other
                // market type in the payload does nothing.
                var marketType = (ZDEnumCls.MarketType)data.Info;
                if (marketType == ZDEnumCls.MarketType.HK)
                {
                    // The menu is anchored at plateMainLocation, converted from this form's client
                    // coordinates to screen coordinates.
                    ZDPlateMenu.Show(PointToScreen(GlobalValues.plateMainLocation), TradeType.PLATE_HK);
                }
                else if (marketType == ZDEnumCls.MarketType.SH)
                {
                    ZDPlateMenu.Show(PointToScreen(GlobalValues.plateMainLocation), TradeType.A_HJYP);
                }
            }
            else if (data.InfoType == InfoDataDef.showhoulist1)
            {
                NewsInfo newsInfo = data.Info as NewsInfo;
                // The 'as' cast plus null check silently ignores payloads that are not a NewsInfo.
                if (newsInfo != null)
                {
                    showStockNewsDetail(newsInfo);
                }
            }
            else if (data.InfoType == InfoDataDef.Menu_A_AlarmManage)
            {
                // Reuses the alarm-manage menu click handler, passing this form as sender.
                toolStripMenuItem_alarmManage_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Shows or hides the market news panel. The flag is sent as a CloseMarketNews message to
        /// the all-market form when isUseFormMarketAll is set. Otherwise it goes by a direct call
        /// to the form registered under key 2022, if that form exists. If neither holds, nothing
        /// happens.
        /// </summary>
        private void ChangeMarketMode(bool isCloseNews)
        {
            if (GlobalValues.isUseFormMarketAll)
            {
                this.SendInfoToFrom(FenneLio.FormAllMarket.FORM_KEY, InfoDataDef.CloseMarketNews, isCloseNews);
            }
            else
            {
                if (GlobalFunctions.FormIsExist(2022))
                {
                    ((FenneLio.FormStockHAList)GlobalFunctions.getFormByFormKey(2022)).showOrhideNews(isCloseNews);
                }
            }
        }

        //初始化，在没有启动配置情况下的方式
        private void InitLoadFormWithOutConfig()
        {
            // Builds the default layout form and docks it into dockPanel. Contents[0] must be a
            // DockContent after this Show, because its Pane becomes marketDockPane, which SetForm
            // later fills with market forms.
            SystemLayout.FormDefaultLayout2 form2 = new SystemLayout.FormDefaultLayout2();
            form2.Show(dockPanel);
            marketDockPane = (dockPanel.Contents[0] as DockContent).Pane;
            // Active-tab changes in the market pane are routed to ActiveMarketFormChanged from
            // here on.
            marketDockPane.ActiveContentChanged += DockPanel_ActiveContentChanged;
            GlobalValues.DefaultLayoutForm = form2;
            // Seeds the navigation history with ALL as its base entry; the back command acts only
            // when the list holds more than one entry.
            GlobalValues.historyOperationList.Add(MenuOption.ALL);
        }



        /// <summary>
        /// 原有布局，他的方式是，加载布局前，把Content保存到Dic字典。他和新的加载布局冲突。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isClickMenu"></param>
        private void ChgMainWinDispWithOutConfig(int type, bool isClickMenu = true)
        {
            // Re-entry guard: a call made while a layout change is in progress returns at once.
            // The flag is cleared in finally, which also covers the early return below and any
            // exception.
            if (isChangingMainWinDisp)
            {
                return;
            }
            try
            {
                GlobalFunctions.logOperation("主窗体布局变更 开始");
                isChangingMainWinDisp = true;
                // Layout work happens only when the requested type differs from currType.
                // Requesting the current type again skips straight to the shared tail, which
                // updates history, news mode, stock sync and the trade-mode settings.
                if (GlobalValues.currType != type)
                {
                    //  判断布局是否发生变化
                    //  是，处理显示，并重置布局。
                    if (LayoutChanged(type))
                    {
                        // By now LayoutChanged has written the new LayoutType onto the layout
                        // handler. Display is called only for menu clicks, not for calls from
                        // ResetLayout or the startup timer, which pass false.
                        if (isClickMenu)
                        {
                            GlobalValues.DefaultLayoutForm.Display();
                        }
                        // prvType keeps the mode being left before currType is overwritten with
                        // the new one.
                        prvType = GlobalValues.currType;
                        GlobalValues.currType = type;
                        // Only the four trade layouts 1, 2, 4 and 5 are stored as the default
                        // trade mode; other types leave the stored value as it was.
                        if (type == 1 || type == 2 ||
                            type == 4 || type == 5)
                        {
                            GlobalValues.ParameterConfig.Common.DefaultTradeMode = type.ToString();
                        }
                        //设置历史
                        if (type == 1)
                        {
                            // Each trade layout maps to its menu option, e.g. type 5 stores
                            // tradeGroup. The trade button in DoTopMenuAction and doMenulist
                            // returns to this option when the current mode is not a trade layout.
                            GlobalValues.historyTradeOperation = MenuOption.tradeClassic;
                        }
                        else if (type == 2)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.tradeGD;
                        }
                        else if (type == 5)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.tradeGroup;
                        }
                        else if (type == 4)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.tradeEasy;
                        }
                        // Returns early for types 1 to 5. The news mode, stock sync and
                        // CurrentTradeForm handling in the tail are skipped, while finally still
                        // clears the re-entry flag.
                        return;
                    }
                    //  否，判断是否变更为系统设置，进行单独处理
                    else
                    {
                        // Reached for every type LayoutChanged rejects, that is, anything outside
                        // 1 to 5. Types 3, 6 and 8 collapse both the trade pane and the
                        // other-order pane before placing a form in the market pane.
                        if (type == 3 || type == 8 || type == 6)
                        {
                            // Both calls pass 0, which SetPane turns into -0.01 before handing it
                            // to the pane.
                            SetPane(tradeDockPane, 0.0 );
                            SetPane(otherOrderDockPane, 0.0);

                            if (type == 3)
                            {
                                // currType still holds the mode being left at this point, so
                                // FormAllMarket is re-docked only when leaving layout 6 or 8.
                                SetMarketDockPaneWithCondition(FormAllMarket.FORM_KEY);
                            }
                            else if (type == 6)
                            {
                                // The strategy form is created and registered only when no form
                                // exists under its key, with InfoHandler wired to
                                // Info_InfoHandler. Later visits reuse the registered instance.
                                if (!GlobalFunctions.FormIsExist(VelnoVik.FormStrategy.FORM_KEY))
                                {
                                    VelnoVik.FormStrategy frm = new VelnoVik.FormStrategy();
                                    frm.InfoHandler += Info_InfoHandler;
                                    GlobalFunctions.AddForm(frm);
                                }
                                SetForm(VelnoVik.FormStrategy.FORM_KEY, marketDockPane);
                            }
                            else if (type == 8)
                            {
                                // Docks the form registered under key 2027 into the market pane,
                                // if such a form exists.
                                SetForm(2027, marketDockPane);
                            }
                            // Clears the handler's selected stock by passing null and 0 after the
                            // market pane content has been swapped.
                            GlobalValues.DefaultLayoutForm.handler.SetCurrSelectedStockInfo(null, 0);
                        }
                        // Type 7 sets the trade pane to a 0.7 proportion and collapses the
                        // other-order pane. It shows FormAllMarket in the market pane with its
                        // market set to SH, then puts the tractor form into the trade pane.
                        if (type == 7)
                        {
                            SetPane(tradeDockPane, 0.7 );
                            SetPane(otherOrderDockPane, 0.0);
                            // SetForm does nothing when FormAllMarket is not registered. The next
                            // line still casts the looked-up form and sets MarketType, so this
                            // branch expects that form to be registered already.
                            SetForm(FormAllMarket.FORM_KEY, marketDockPane);
                            (GlobalFunctions.getFormByFormKey(FormAllMarket.FORM_KEY) as FormAllMarket).MarketType = ZDEnumCls.MarketType.SH;

                            // The tractor form is created once. Besides registering it, it is
                            // added to NeedMarketFormList under its AddKey; TryAdd leaves any
                            // entry already stored under that key in place.
                            if (!GlobalFunctions.FormIsExist(VelnoVik.Tractor.Form_Tractor.FORM_KEY))
                            {
                                VelnoVik.Tractor.Form_Tractor form = new VelnoVik.Tractor.Form_Tractor();
                                form.Container = this;
                                form.InfoHandler += Info_InfoHandler;
                                GlobalFunctions.AddForm(form);
                                GlobalValues.NeedMarketFormList.TryAdd(form.AddKey, form);
                            }
                           (GlobalFunctions.getFormByFormKey(VelnoVik.Tractor.Form_Tractor.FORM_KEY) as DummyDoc).Show(tradeDockPane, tradeDockPane.ActiveContent);
                        }
                        // Types outside 1 to 5 that match none of the branches above still become
                        // currType, with no pane or form changes.
                        prvType = GlobalValues.currType;
                        GlobalValues.currType = type;
                    }
                }

                //设置历史
                if (type == 1)
                {
                    // The tail runs for types 6, 7 and 8, for unknown types, and for a type equal
                    // to currType. Here the history updates therefore take effect only when a
                    // trade layout is requested again while already active, e.g. classic while
                    // currType is 1.
                    GlobalValues.historyTradeOperation = MenuOption.tradeClassic;
                }
                else if (type == 2)
                {
                    GlobalValues.historyTradeOperation = MenuOption.tradeGD;
                }
                else if (type == 5)
                {
                    GlobalValues.historyTradeOperation = MenuOption.tradeGroup;
                }
                else if (type == 4)
                {
                    GlobalValues.historyTradeOperation = MenuOption.tradeEasy;
                }
                else if (GlobalValues.currType == 6)
                {
                    // This tests currType, not type. Here it equals 6 only when 6 was requested,
                    // so the strategy form gets TradeInfoChanged whether it was just switched in
                    // or was already active.
                    SendInfoToFrom(VelnoVik.FormStrategy.FORM_KEY, InfoDataDef.TradeInfoChanged, null);
                }
                // The news panel is shown (argument false) only for layout 8 when
                // isShowNewsStockHK is on and the UI language is not en-US. Every other case
                // passes true.
                if (GlobalValues.currType == 8
                    && GlobalValues.isShowNewsStockHK
                    && GlobalValues.currentLanguage != "en-US")
                {
                    ChangeMarketMode(false);
                }
                else
                {
                    ChangeMarketMode(true);
                }

                SynchroStockInfo(true);
                // IsClickOrder is cleared whenever the resulting mode is anything other than
                // layout 2.
                if ((GlobalValues.currType != 2) && (GlobalValues.IsClickOrder == true))
                {
                    GlobalValues.IsClickOrder = false;
                }

                // Trade layouts store their type again as the default trade mode. Every other mode
                // clears CurrentTradeForm.
                if (type == 1 || type == 2 ||
                    type == 4 || type == 5)
                {
                    GlobalValues.ParameterConfig.Common.DefaultTradeMode = type.ToString();
                }
                else
                {
                    GlobalValues.CurrentTradeForm = null;
                }

                GlobalFunctions.logOperation("主窗体布局变更 终了");
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers never see an exception from a
                // layout change.
                GlobalFunctions.logException(ex);
            }
            finally
            {
                isChangingMainWinDisp = false;
            }
        }
        /// <summary>
        /// 当前布局相对于上一布局是否改变
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        bool LayoutChanged(int type)
        {
            // Besides answering, this assigns the handler's LayoutType for types 1 to 5 and
            // returns true for them. Any other type returns false and leaves the handler
            // untouched. A throw during the assignment is logged and also yields false.
            try
            {
                if (type == 1)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.Trade;
                }
                else if (type == 2)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.TopTrade;
                }
                else if (type == 3)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.SystemSet;
                }
                else if (type == 4)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.EasyOrder;
                }
                else if (type == 5)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.GroupOrder;
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 重置布局，用于切换布局的时候
        /// </summary>
        public void ResetLayout(bool enabled = false)
        {
            try
            {
                // When called off the UI thread, the call is marshalled onto it with a blocking
                // Invoke and re-enters; only the UI-thread pass does the work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ResetLayout(enabled);
                    }));
                    return;
                }
                // enabled true makes the call a no-op. The default false switches to layout 3 with
                // isClickMenu false, so Display is not called.
                if (enabled)
                {
                    return;
                }

                ChgMainWinDispWithOutConfig(3, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置行情Form的位置，主要为系统设置和消警提示
        /// </summary>
        /// <param name="formKy"></param>
        private void SetMarketDockPaneWithCondition(int formKy)
        {
            // Docks the form only when the current mode is 6 or 8; in any other mode the form
            // stays where it is.
            if (GlobalValues.currType == 6 || GlobalValues.currType == 8)
            {
                SetForm(formKy, marketDockPane);
            }
        }
        /// <summary>
        /// 设置Window的大小
        /// </summary>
        /// <param name="pane"></param>
        /// <param name="proportion"></param>
        /// <param name="isTradePane"></param>
        private void SetPane(DockPane pane, double proportion, bool isTradePane = false)
        {
            // A null pane is ignored. An exact 0 becomes -0.01 and an exact 1 becomes 1.01, just
            // outside the unit range, before SetNestedDockingProportion. Any other value, such as
            // 0.7, is passed through unchanged.
            if (pane != null)
            {
                if (proportion == 0)
                {
                    pane.SetNestedDockingProportion(-0.01, true);
                }
                else if (proportion == 1)
                {
                    pane.SetNestedDockingProportion(1.01, true);
                }
                else
                {
                    pane.SetNestedDockingProportion(proportion, true);
                }
            }
        }

        /// <summary>
        /// 设置对应编号的Form在指定的Pane中
        /// </summary>
        /// <param name="formKy"></param>
        /// <param name="pane"></param>
        private void SetForm(int formKy, DockPane pane)
        {
            // Does nothing when no form is registered under the key, or when that form is already
            // the pane's active content.
            if (GlobalFunctions.FormIsExist(formKy))
            {
                DummyDoc Doc = GlobalFunctions.getFormByFormKey(formKy) as DummyDoc;
                if (pane.ActiveContent != Doc)
                {
                    // Shows the form in the pane relative to the current active content, then
                    // reapplies its skin after the move.
                    Doc.Show(pane, pane.ActiveContent);
                    Doc.changeFormSkinNo();
                    if (formKy == FormAllMarket.FORM_KEY) //当为全行情界面的时候，刷新市场状态
                    {
                        (Doc as FormAllMarket).WindowActived();
                    }
                }
            }
        }
        /// <summary>
        /// 显示对应编号的Form，回去显示的Form对象的窗体，非挂接方式
        /// </summary>
        /// <param name="formKy"></param>
        /// <param name="pane"></param>
        /// <param name="align"></param>
        /// <param name="proportion"></param>
        private DockPane ShowForm(int formKy, DockPane pane, DockAlignment align = DockAlignment.Top, double proportion = 1)
        {
            // On first use, the form is docked into the given pane on the given side with the
            // given proportion, by default Top and 1. Once it has a PanelPane it is only shown
            // again. Returns that pane, or null when the key is not registered.
            if (GlobalFunctions.FormIsExist(formKy))
            {
                DummyDoc Doc = GlobalFunctions.getFormByFormKey(formKy) as DummyDoc;
                if (Doc.PanelPane == null)
                {
                    Doc.Show(pane, align, proportion);
                }
                else
                {
                    Doc.Show();
                }
                Doc.changeFormSkinNo();
                return Doc.PanelPane;
            }
            return null;
        }
        
        /// <summary>
        /// 更改到初始化交易模式
        /// </summary>
        public void ChgToDefaultTradeMode()
        {
            // The task only hops back onto the UI thread via Invoke, so the timer is configured
            // there. The timer is configured only when InitialFormWithOutConfig is set.
            Task task = new Task(() =>
            {
                this.Invoke(new Action(() =>
                {
                    if (GlobalValues.InitialFormWithOutConfig)
                    {
                        // The timer polls every 100 ms; its Tick handler waits for the window to
                        // leave the minimized state before acting.
                        tmrDefaultModeChg.Interval = 100;
                        tmrDefaultModeChg.Tick += tmrDefaultModeChg_Tick;
                        tmrDefaultModeChg.Enabled = true;
                    }
                }));
            });
            task.Start();
        }
        /// <summary>
        /// 改变交易模式
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void tmrDefaultModeChg_Tick(object obj, EventArgs e)
        {
            // While the window is minimized, each tick returns and the timer keeps running. The
            // first tick with a non-minimized window disables the timer, so the mode change
            // happens once.
            if (this.WindowState != FormWindowState.Minimized)
            {
                tmrDefaultModeChg.Enabled = false;
                // The default trade mode is read as text from the common section of
                // SelfParamSetConfig.
                string val = GlobalFunctions.getIniValueFromDic("common", "Common_DefaultTradeMode", GlobalValues.SelfParamSetConfig);
                int type = 1;
                // TryParse sets type to 0 on failure, so the fallback passes 1 explicitly. For
                // example, a stored "5" calls ChgMainWinDispWithOutConfig(5, false), and a
                // non-numeric value calls it with 1.
                if (int.TryParse(val, out type))
                {
                    ChgMainWinDispWithOutConfig(type, false);
                }
                else
                {
                    ChgMainWinDispWithOutConfig(1, false);
                }
            }
        }

        private void OpenMarketFormByFrmKy(int formkey)
        {
            // Maps a form key to the market type for OpenMarketAll, e.g. 2012 opens SZ and 2022
            // opens HK. Keys not listed do nothing.
            if (formkey == 2010)
            {
                OpenMarketAll(ZDEnumCls.MarketType.ALL);
            }
            else if (formkey == 2000)
            {
                OpenMarketAll(ZDEnumCls.MarketType.SH);
            }
            else if (formkey == 2012)
            {
                OpenMarketAll(ZDEnumCls.MarketType.SZ);
            }
            else if (formkey == 2022)
            {
                OpenMarketAll(ZDEnumCls.MarketType.HK);
            }
            else if (formkey == 2026)
            {
                OpenMarketAll(ZDEnumCls.MarketType.StockConnect);
            }
            else if (formkey == FenneLio.FormSelectOption.FORM_KEY)
            {
                OpenMarketAll(ZDEnumCls.MarketType.OPTION);
            }

        }
        /// <summary>
        /// 显示重要声明
        /// </summary>
        public void ShowImportantNotice()
        {
            // Invoke runs the important-statement handler on the UI thread and blocks the calling
            // thread until it returns.
            this.Invoke(new Action(() =>
            {
                ToolStripMenuItem_ImportantStatement_Click(null, new EventArgs());
            }));
        }

        /// <summary>
        /// 选择主窗体地区样式
        /// </summary>
        /// <param name="type"></param>
        public void SwitchMarketType(MenuOption type)
        {
            // Options numbered below 100 select a market or region; 100 and above are chart views
            // and layout modes. A value below 100 that matches no inner branch is ignored.
            if ((int)type < 100)
            {
                if (type == MenuOption.A)
                {
                    // The region options open the recommended product list with index 0 for A, 1
                    // for HK and 2 for the stock-connect option.
                    OpenRecommendedProductLst(0);
                }
                else if (type == MenuOption.HK)
                {
                    OpenRecommendedProductLst(1);
                }
                else if (type == MenuOption.HS_HK_STOCK_CONNECT)
                {
                    OpenRecommendedProductLst(2);
                }
                else if (type == MenuOption.mainMenu_HKInnerSwitch)
                {
                    openKLine();
                }
                else if (type == MenuOption.mainMenu_KTicksForHKSwitch)
                {
                    OpenTick();
                }
                else if (type == MenuOption.mainMenu_KMinuteForHKSwitch)
                {
                    openMinute();
                }
                else if ((int)type >= 0 && (int)type <= 5 || type == MenuOption.OPTION || type == MenuOption.CFD)
                {
                    // For 0 to 5, OPTION and CFD, the MenuOption value is cast straight to
                    // ZDEnumCls.MarketType, so those numeric values must line up. The option is
                    // then sent to the trade form as LinkageF10Select, and the default layout is
                    // displayed.
                    this.OpenMarketAll((ZDEnumCls.MarketType)type);
                    InfoData data = new InfoData();
                    data.Info = type;
                    data.InfoType = InfoDataDef.LinkageF10Select;
                    SendInfoToTradeFrm(data);
                    //新需求主界面选择市场，会跳转到当前活动窗体
                    GlobalValues.DefaultLayoutForm.Display();
                }
            }
            else if (type == MenuOption.market)
            {
                ActiveWinMarketAll();
            }
            else if (type == MenuOption.minute)
            {
                OpenMinute(1, MarketConst.MIN01);
            }
            else if (type == MenuOption.Tticks)
            {
                OpenTick();
            }
            else if (type == MenuOption.kday)
            {
                // Each K-line option passes its own period code with true, e.g. kday 10, kweek 11,
                // kmonth 12 and k1min 4 up to k60min 9. kany converts MarketConst.SEC30 to int.
                OpenKLine(10, true);
            }
            else if (type == MenuOption.kweek)
            {
                OpenKLine(11, true);
            }
            else if (type == MenuOption.kmonth)
            {
                OpenKLine(12, true);
            }
            else if (type == MenuOption.k1min)
            {
                OpenKLine(4, true);
            }
            else if (type == MenuOption.k3min)
            {
                OpenKLine(5, true);
            }
            else if (type == MenuOption.k5min)
            {
                OpenKLine(6, true);
            }
            else if (type == MenuOption.k15min)
            {
                OpenKLine(7, true);
            }
            else if (type == MenuOption.k30min)
            {
                OpenKLine(8, true);
            }
            else if (type == MenuOption.k60min)
            {
                OpenKLine(9, true);
            }
            else if (type == MenuOption.kany)
            {
                OpenKLine(ZDExtensionMethods.Int(MarketConst.SEC30), true);
            }
            else if (type == MenuOption.trade)
            {
                // Layout options map to layout types for ChgMainWinDispWithOutConfig, all with
                // isClickMenu true. The mapping is trade 3, tradeClassic 1, tradeGD 2, tradeGroup
                // 5, tradeStrategy 6, tractor 7 and tradeEasy 4.
                ChgMainWinDispWithOutConfig(3, true);
            }
            else if (type == MenuOption.tradeClassic)
            {
                ChgMainWinDispWithOutConfig(1, true);
            }
            else if (type == MenuOption.tradeGD)
            {
                ChgMainWinDispWithOutConfig(2, true);
            }
            else if (type == MenuOption.tradeGroup)
            {
                ChgMainWinDispWithOutConfig(5, true);
            }
            else if (type == MenuOption.tradeStrategy)
            {
                ChgMainWinDispWithOutConfig(6, true);
            }
            else if (type == MenuOption.tractor)
            {
                ChgMainWinDispWithOutConfig(7, true);
            }
            else if (type == MenuOption.tradeEasy)
            {
                ChgMainWinDispWithOutConfig(4, true);
            }

        }

        /// <summary>
        /// Subscribed to marketDockPane in InitLoadFormWithOutConfig, so it fires when that pane's
        /// active tab changes.
        /// </summary>
        private void DockPanel_ActiveContentChanged(object sender, EventArgs e)
        {
            ActiveMarketFormChanged();
        }

        private void ActiveMarketFormChanged()
        {
            FormInterface currForm = marketDockPane.ActiveContent as FormInterface;
        }

        #region 行情新闻

        /// <summary>
        /// 港股通提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_StockHKAlarm_Click(object sender, EventArgs e)
        {
            // Reuses the alarm-manage handler, passing null for both sender and arguments.
            toolStripMenuItem_alarmManage_Click(null, null);
        }
        /// <summary>
        /// 系统消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_systemNews_Click(object sender, EventArgs e)
        {
            OpenSystemMsgWin();
        }

        #endregion

        #region 脚本Action处理
        /// <summary>
        /// Handles three kinds of top-menu message: main-menu panel changes, icon commands and
        /// trade-menu items. Info is cast directly, so it must be a MenuOption for the first two
        /// kinds. For the third it must be a Control whose Tag is a ZDSwitchTitleToolMenu.MenuItem.
        /// Any cast or handler failure is logged by the catch.
        /// </summary>
        public void DoTopMenuAction(object sender, InfoData data)
        {
            #region 切换主菜单面板
            try
            {
                if (data.InfoType == InfoDataDef.MainMenuChange)
                {
                    MenuOption type = (MenuOption)data.Info;
                    // back reopens the second-to-last history entry and truncates the list down to
                    // it. For example, with [ALL, A, HK], prev is 1, A is reopened and HK is
                    // removed. With a single entry nothing happens.
                    if (type == MenuOption.back)
                    {
                        int prev = 0;
                        if (GlobalValues.historyOperationList.Count > 1)
                        {
                            prev = GlobalValues.historyOperationList.Count - 2;
                            SwitchMarketType(GlobalValues.historyOperationList[prev]);
                            // Count is read after SwitchMarketType returns, so everything above
                            // prev at that moment is removed, including anything the switch
                            // appended.
                            for (int i = GlobalValues.historyOperationList.Count - 1; i > prev; i--)
                            {
                                GlobalValues.historyOperationList.RemoveAt(i);
                            }
                        }
                    }
                    else if (type == MenuOption.tKTickForHK)
                    {
                        // These two options open K-lines with codes 16 and 15. tKTickHumanized
                        // uses the toolbar's current KLineType with false.
                        OpenKLine(16, true);
                    }
                    else if (type == MenuOption.minuteForHK)
                    {
                        OpenKLine(15, true);
                    }
                    else if (type == MenuOption.tKTick)
                    {
                        OpenKLine(ZDExtensionMethods.Int(MarketConst.ANY_SECONDS), true);
                    }
                    else if (type == MenuOption.tKTickHumanized)
                    {
                        OpenKLine(zdToolbarControl1.KLineType, false);
                    }
                    else if(type == MenuOption.groupStockOperation)
                    {
                        // Places the group-stock menu just below the toolbar, 8 pixels in from its
                        // right edge. The start point is the toolbar Location mapped through the
                        // toolbar's own PointToScreen.
                        Point point = zdToolbarControl1.PointToScreen(zdToolbarControl1.Location);
                        point.X = point.X + zdToolbarControl1.Width - 8;
                        point.Y = point.Y + zdToolbarControl1.Height;
                        commonMenu.ShowMenu(ZDCommonMenu.MenuOption.GroupStock, point);
                    }
                    else
                    {
                        SwitchMarketType(type);
                    }

                    // After any main-menu change, a strategy (6) or tractor (7) mode is recorded
                    // as 3, even right after SwitchMarketType has switched into one of them.
                    if (GlobalValues.currType == 6 || GlobalValues.currType == 7)
                    {
                        GlobalValues.currType = 3;
                    }
                }
                else if (data.InfoType == InfoDataDef.MainMenuIconCommand)
                {
                    MenuOption type = (MenuOption)data.Info;
                    if (type == MenuOption.drawLines)
                    {
                        openDrawLine();
                    }
                    else if (type == MenuOption.conditionSet)
                    {
                        OpenConditionSet();
                    }
                    else if (type == MenuOption.stopProfit)
                    {
                        OpenYingSunSet(null);
                    }
                    else if (type == MenuOption.mainMenu_GroupOperation)
                    {
                        // Same placement rule as the group-stock menu, but this opens the
                        // group-order menu.
                        Point point = zdToolbarControl1.PointToScreen(zdToolbarControl1.Location);
                        point.X = point.X + zdToolbarControl1.Width - 8;
                        point.Y = point.Y + zdToolbarControl1.Height;
                        commonMenu.ShowMenu(ZDCommonMenu.MenuOption.GroupOrder, point);
                    }
                    else if (type == MenuOption.trade)
                    {
                        // The trade button toggles. From a trade layout (1, 2, 4, 5) it goes to
                        // layout 3; from any other mode it returns to the last trade layout stored
                        // in historyTradeOperation.
                        if (GlobalValues.currType == 1 || GlobalValues.currType == 2 ||
                        GlobalValues.currType == 4 || GlobalValues.currType == 5)
                        {
                            SwitchMarketType(MenuOption.trade);
                        }
                        else
                        {
                            SwitchMarketType(GlobalValues.historyTradeOperation);
                        }
                    }
                    else if (type == MenuOption.selfStockOperation)
                    {
                        // Only flips showTenMarket; no other action is taken in this branch.
                        GlobalValues.showTenMarket = !GlobalValues.showTenMarket;
                    }
                    else
                    {
                        // Icon commands without a branch of their own go through SwitchMarketType.
                        SwitchMarketType(type);
                    }
                }
                else if (data.InfoType == InfoDataDef.topmenuTradeMenu)
                {
                    // The item's MarketType is turned into a string and matched by name. Only the
                    // Online and ImportentNotice names trigger an action; other listed names and
                    // unknown names do nothing.
                    string name = ((data.Info as System.Windows.Forms.Control).Tag as ZDSwitchTitleToolMenu.MenuItem).MarketType.ToString();
                    switch (name)
                    {
                        case "MenuTool_Account":
                            break;
                        case "MenuTool_Online":
                            OpenFormOnlineBusinessService();
                            break;
                        case "MenuTool_SystemTool":
                            break;
                        case "MenuTool_SystemHelp":
                            break;
                        case "MenuTool_ImportentNotice":
                            ToolStripMenuItem_ImportantStatement_Click(null, null);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            #endregion
        }

        public void DoToolMenuAction(object sender, InfoData data)
        {
            try
            {
                // ToolStripItem is tested first because it does not derive from Control. In both
                // branches a null Tag ends the call. A Tag that is not an ItemType makes the
                // unboxing cast throw, which the catch logs. ItemType values without a case do
                // nothing.
                if (data.Info is System.Windows.Forms.ToolStripItem)//当数据为ToolbarControl
                {
                    System.Windows.Forms.ToolStripItem menu = data.Info as System.Windows.Forms.ToolStripItem;
                    if (menu.Tag == null)
                    {
                        return;
                    }
                    switch ((ItemType)menu.Tag)
                    {
                        case ItemType.MenuItemOnlineService:
                            OpenFormOnlineBusinessService();
                            break;
                        case ItemType.MenuItemAlert:
                            pictureBox_StockHKAlarm_Click(null, null);
                            break;
                        case ItemType.MenuItemScreen:
                            zdScreenManagerControl1.Add();
                            break;
                        case ItemType.MenuItemSave:
                            // Saving applies only when the current layout is a FormCustomerLayout;
                            // for any other layout this item does nothing.
                            SystemLayout.FormCustomerLayout Form = GlobalValues.CurrentLayoutForm as SystemLayout.FormCustomerLayout;
                            if (Form != null)
                            {
                                Form.SaveLayout();
                            }
                            break;
                    }
                }
                else if (data.Info is System.Windows.Forms.Control)//当数据为Control
                {
                    System.Windows.Forms.Control menu = data.Info as System.Windows.Forms.Control;
                    if (menu.Tag == null)
                    {
                        return;
                    }

                    switch ((ItemType)menu.Tag)
                    {
                        case ItemType.Language:
                            ToolStripMenuItem_ImportantStatement_Click(null, null);
                            break;
                        case ItemType.Account:
                            // The login menu opens at (0, menu.Bottom), converted through the
                            // control's own PointToScreen.
                            ZDLoginMenu.ShowMenu(menu.PointToScreen(new Point(0, menu.Bottom)));
                            break;
                        case ItemType.OnlineService:
                            OpenFormOnlineBusinessService();
                            break;
                        case ItemType.Lock:
                            LockSystem();
                            break;
                        case ItemType.Alert:
                            pictureBox_StockHKAlarm_Click(null, null);
                            break;
                        case ItemType.Message:
                            pictureBox_systemNews_Click(null, null);
                            break;
                        case ItemType.Minsize:
                            pictureBox_min_Click(null, null);
                            break;
                        case ItemType.MaxSize:
                            pictureBox_max_Click(null, null);
                            break;
                        case ItemType.Close:
                            pictureBox_close_Click(null, null);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region  主菜单
        /// <summary>
        /// Maps menu item names to actions, mostly through SwitchMarketType. The any-day and
        /// any-minute items call OpenKLine directly with 16 and 15, the same codes DoTopMenuAction
        /// uses for tKTickForHK and minuteForHK. Names without a branch are ignored.
        /// </summary>
        private void doMenulist(string type)
        {
           
            //来自左上角图标菜单
            if (type == "toolStripMenuItem_History")
            {
                // Same back logic as MenuOption.back in DoTopMenuAction: reopen the second-to-last
                // history entry and drop the entries above it.
                int prev = 0;
                if (GlobalValues.historyOperationList.Count > 1)
                {
                    prev = GlobalValues.historyOperationList.Count - 2;
                    SwitchMarketType(GlobalValues.historyOperationList[prev]);
                    for (int i = GlobalValues.historyOperationList.Count - 1; i > prev; i--)
                    {
                        GlobalValues.historyOperationList.RemoveAt(i);
                    }
                }
            }
            else if (type == "toolStripMenuItem_Market")
            {
                SwitchMarketType(MenuOption.market);
            }
            else if (type == "toolStripMenuItem_PicMinute")
            {
                SwitchMarketType(MenuOption.minute);
            }
            else if (type == "toolStripMenuItem_PicTicks")
            {
                SwitchMarketType(MenuOption.Tticks);
            }
            else if (type == "toolStripMenuItem_PicKLineday")
            {
                SwitchMarketType(MenuOption.kday);
            }
            else if (type == "toolStripMenuItem_PicKLineAnyday")
            {
                OpenKLine(16, true);
            }
            else if (type == "toolStripMenuItem_PicKLineweek")
            {
                SwitchMarketType(MenuOption.kweek);
            }
            else if (type == "toolStripMenuItem_PicKLinemonth")
            {
                SwitchMarketType(MenuOption.kmonth);
            }
            else if (type == "toolStripMenuItem_PicKLineAnyMinute")
            {
                OpenKLine(15, true);
            }
            else if (type == "toolStripMenuItem_PicKLineOneMinute")
            {
                SwitchMarketType(MenuOption.k1min);
            }
            else if (type == "toolStripMenuItem_PicKLineThreeMinute")
            {
                SwitchMarketType(MenuOption.k3min);
            }
            else if (type == "toolStripMenuItem_PicKLineFiveMinute")
            {
                SwitchMarketType(MenuOption.k5min);
            }
            else if (type == "toolStripMenuItem_PicKLineFifteenMinute")
            {
                SwitchMarketType(MenuOption.k15min);
            }
            else if (type == "toolStripMenuItem_PicKLineThirtyMinute")
            {
                SwitchMarketType(MenuOption.k30min);
            }
            else if (type == "toolStripMenuItem_PicKLineSixtyMinute")
            {
                SwitchMarketType(MenuOption.k60min);
            }

            //来自左上角toolstrip
            else if (type == "toolStripMenuButton_Market")
            {
                // Same toggle as the trade icon command: from a trade layout go to layout 3,
                // otherwise return to the last trade layout.
                if (GlobalValues.currType == 1 || GlobalValues.currType == 2 ||
                     GlobalValues.currType == 4 || GlobalValues.currType == 5)
                {
                    SwitchMarketType(MenuOption.trade);
                }
                else
                {
                    SwitchMarketType(GlobalValues.historyTradeOperation);
                }
            }
            else if (type == "toolStripMenuButton_Trademodelclassics")
            {
                SwitchMarketType(MenuOption.tradeClassic);
            }
            else if (type == "toolStripMenuButton_Clickorder")
            {
                SwitchMarketType(MenuOption.tradeGD);
            }
            else if (type == "toolStripMenuButton_DrawLines")
            {
                // Drawing, condition and stop-profit buttons open their tools directly instead of
                // going through SwitchMarketType.
                openDrawLine();
            }
            else if (type == "toolStripMenuButton_Trademodelmodern")
            {
                SwitchMarketType(MenuOption.tradeGroup);
            }
            else if (type == "toolStripMenuButton_Tractor")
            {
                SwitchMarketType(MenuOption.tractor);
            }
            else if (type == "toolStripMenuButton_Strategy")
            {
                SwitchMarketType(MenuOption.tradeStrategy);
            }
            else if (type == "toolStripMenuButton_Easyorder")
            {
                SwitchMarketType(MenuOption.tradeEasy);
            }
            else if (type == "toolStripMenuButton_Condition")
            {
                OpenConditionSet();
            }
            else if (type == "toolStripMenuButton_StopProfit")
            {
                OpenYingSunSet(null);
            }
        }
        #endregion

        /// <summary>
        /// 恢复1、2档行情界面布局
        /// </summary>
        private void RstFiveTenMarketSwitch()
        {
        }
        #endregion
    }
}
