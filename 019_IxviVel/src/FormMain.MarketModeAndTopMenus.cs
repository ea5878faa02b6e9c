/*
 * Routes notifications and menu clicks on the main window to market views, charts and trade-mode
 * layouts. DoInfoFormMarketAll dispatches market and system notifications by InfoType.
 * DoTopMenuAction, DoToolMenuAction and doMenulist turn toolbar and menu codes into MenuOption
 * values, and SwitchMarketType maps those values to chart openings, market lists or a display
 * mode. ChgMainWinDispWithOutConfig switches the mode, keeping GlobalValues.currType, prvType,
 * historyTradeOperation and DefaultTradeMode in step, and it relies on marketDockPane and
 * GlobalValues.DefaultLayoutForm, which InitLoadFormWithOutConfig sets up. ChgToDefaultTradeMode
 * applies the saved mode through a timer, and GlobalValues.historyOperationList backs the one-step
 * back navigation.
 */
using BaseLib;
using BaseLib.DraraVio;
using BaseLib.Menu;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenneLio;
using VelnoVik;
using VelnoVik.Tractor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel.SystemLayout;
using BaseLib.Bean;
using GroupTradeLib;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 行情回调处理
        /// <summary>
        /// Compares data.InfoType against a chain of constants, and only the first match runs;
        /// unmatched types are ignored. Each branch reads data.Info as the payload it expects
        /// (StockInfo, int, MarketType, NewsInfo). The direct casts such as (int)data.Info throw if
        /// Info holds another type or null, while the 'as' casts yield null.
        /// </summary>
        public void DoInfoFormMarketAll(InfoData data)
        {
            
            #region 初始化信息请求行情
            if (data.InfoType == InfoTypeConst.Info_RequestMarket)
            {
                requestMarket();
            }
            else if (data.InfoType == InfoTypeConst.Info_TradeServerInfo)
            {
                // Trade-server info reselects the stock only while exitNeedSaveDataFlag is set.
                // The StockInfo is taken with 'as', so a payload of another type reaches
                // selectStockByStockInfo as null.
                if (BaseLib.GlobalValues.exitNeedSaveDataFlag)
                {
                    StockInfo stockInfo = data.Info as StockInfo;
                    selectStockByStockInfo(stockInfo, true);
                }
            }
            else if (data.InfoType == InfoTypeConst.Info_SpiderWarning)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100698"));
                // The flag is set before Close, so any closing handler that reads exitNoNoticeFlag
                // already sees it as true.
                GlobalValues.exitNoNoticeFlag = true;
                this.Close();
            }
            else if (data.InfoType == InfoType.Common_SystemFileNotFindException)
            {
                this.mainLogicObj.doSystemFileNotFind();
            }
            else if (data.InfoType == InfoTypeConst.InfoUFXException)
            {
                // UFX exceptions are logged only when the front-server object exists; otherwise
                // the notification is dropped.
                if (frontServerObj != null)
                {
                    frontServerObj.logException(data);
                }
            }
            #endregion
            #region 行情界面被点击
            else if (data.InfoType == BaseLib.InfoTypeConst.marketSelected)
            {
                // IsSelfMarketSelectedFlag stays true only while the three sync calls run, so code
                // reached from them can tell that the change came from a market-list click.
                GlobalValues.IsSelfMarketSelectedFlag = true;
                // The int payload is passed along with the stock currently selected in
                // GlobalValues.
                changeActionTradeFormTabByStockInfo(GlobalValues.currSelectedStockInfo, (int)data.Info);
                changeActionSearchFormTabByStockInfo(GlobalValues.currSelectedStockInfo);
                SynLeftMenuSelectedItem(null);
                GlobalValues.IsSelfMarketSelectedFlag = false;
            }
            #endregion
            #region 主线程用来同步股票代码
            else if (data.InfoType == InfoTypeConst.Info_SynStockInfoFromMainUI)
            {
                // The stock-code sync notification is forwarded unchanged to the trade forms.
                SendInfoToTradeFrm(data);
            }
            #endregion
            #region 多级行情
            else if (data.InfoType == InfoType.Market_Send_Message_OpenPicKLine)
            {
                openKLine();
            }
            else if (data.InfoType == InfoType.Market_Send_Message_OpenPicTicks)
            {
                OpenTick();
            }
            else if (data.InfoType == InfoType.Market_Send_Message_OpenPicMinute)
            {
                openMinute();
            }
            else if (data.InfoType == BaseLib.InfoType.MarketSelfList_Send_UpdataMenuItem)
            {
                // When the self-selected list changes, its submenu is rebuilt.
                this.generateSelfDefineSubMenu();
            }
            else if(data.InfoType == BaseLib.InfoTypeConst.Info_MultiLevelMarketTypeChanged)
            {
                GlobalValues.DefaultLayoutForm.ChangeMultiLevelMarketDisplay();
            }
            #endregion
            #region 左侧菜单操作
            else if (data.InfoType == InfoTypeConst.InfoLeftMenuOpt)
            {
                // The left menu sends a MarketType. StockHA opens the plate menu with TradeType.StockAM
                // and StockCN with HS; other types do nothing.
                ZDEnumCls.MarketType type = (ZDEnumCls.MarketType)data.Info;
                if (type == ZDEnumCls.MarketType.StockHA)
                {
                    ZDPlateMenu.Show(this.PointToScreen(GlobalValues.plateMainLocation), TradeType.StockAM);
                }
                else if (type == ZDEnumCls.MarketType.StockHA)
                {
                    ZDPlateMenu.Show(this.PointToScreen(GlobalValues.plateMainLocation), TradeType.StockCN);
                }
            }
            #endregion
            #region 精灵一派的新闻回调
            else if (data.InfoType == InfoTypeConst.Info_jinglingyipai)
            {
                NewsInfo newsInfo = data.Info as NewsInfo;
                // Only a NewsInfo payload opens the news detail; any other payload is ignored.
                if (newsInfo != null)
                {
                    showStockNewsDetail(newsInfo);
                }
            }
            #endregion
            #region 股票报警
            else if (data.InfoType == InfoTypeConst.Info_StockAlarm)
            {
                // A stock alarm reuses the alarm-manage menu handler, with this form as the
                // sender.
                toolStripMenuItem_alarmManage_Click(this,new EventArgs());
            }
            #endregion
        }
        #endregion

        #region 无配置的启动方法实现

        /// <summary>
        /// 显示隐藏股票新闻事件
        /// </summary>
        /// <param name="isCloseNews"></param>
        private void ChangeMarketMode(bool isCloseNews)
        {
            // When the all-market form is in use, the show/hide flag goes to it as a message.
            // Otherwise the flag is applied directly to the HA list form if that form is open. If
            // neither holds, nothing happens.
            if (GlobalValues.isUseFormMarketAll)
            {
                SendInfoToFrom(FormAllMarket.FORM_KEY, InfoTypeConst.Info_ChangeFiveTenMenuType, isCloseNews);
            }
            else
            {
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockHAList))
                {
                    FormStockHAList formHA = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList;
                    formHA.showOrhideNews(isCloseNews);
                }
            }
        }


        /// <summary>
        /// 无配置初始化主窗体显示方式
        /// </summary>
        private void InitLoadFormWithOutConfig()
        {
            // The default layout must be the first content shown in dockPanel, because
            // marketDockPane is taken from Contents[0]. Later mode switches dock forms into that
            // pane.
            IxviVel.SystemLayout.FormDefaultLayout2 defaultLayout2 = new IxviVel.SystemLayout.FormDefaultLayout2();
       
            defaultLayout2.Show(dockPanel);
            marketDockPane = (dockPanel.Contents[0] as DockContent).Pane;
            // The handler is attached to the DockPanel that owns the market pane, so it fires when
            // the active content changes anywhere in that panel.
            marketDockPane.DockPanel.ActiveContentChanged += new EventHandler(DockPanel_ActiveContentChanged);
            GlobalValues.DefaultLayoutForm = defaultLayout2;
            // The layout is current from its first show: its Activated (FormLayoutBase.OnActivated) makes it so only once
            // it takes the focus, which DockPanelSuite does not give it under Mono, and the trade windows are reached through it.
            GlobalValues.CurrentLayoutForm = defaultLayout2;
            // Seeds the history with daPan, so the back action has a base entry to return to.
            GlobalValues.historyOperationList.Add(MenuOption.daPan);
        }


        /// <summary>
        /// 无配置改变主窗体显示方式
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isClickMenu"></param>
        private void ChgMainWinDispWithOutConfig(int type, bool isClickMenu = true)
        {
            // Re-entry guard: a call that arrives while a switch is running, including a nested
            // call, returns at once. The finally clears the flag even when a step throws.
            if (isChangingMainWinDisp)
            {
                return;
            }
            try
            {
                GlobalFunctions.logOperation("主窗体布局变更 开始");

                isChangingMainWinDisp = true;

                // Pane and layout work runs only when the requested type differs from currType.
                // When the same type is requested again, execution skips to the steps after this
                // block, which refresh the news mode, the stock sync and the saved mode without
                // rearranging anything.
                if (GlobalValues.currType != type)
                {

                    // LayoutChanged accepts types 1 to 5 and sets the matching LayoutType. For
                    // these types the method records the change and returns early. For example,
                    // type 3 sets LayoutType.Market and currType = 3, and the switch below is not
                    // reached.
                    if (LayoutChanged(type))
                    {
                        if (isClickMenu)
                        {
                            // The layout is redisplayed only for menu clicks; the timer path and
                            // ResetLayout pass false.
                            GlobalValues.DefaultLayoutForm.Display();
                        }
                        // prvType keeps the mode being left, before currType takes the new value.
                        prvType = GlobalValues.currType;
                        GlobalValues.currType = type;

                        if (type == 1 || type == 2 || type == 4 || type == 5)
                        {
                            GlobalValues.ParameterConfig.Common.DefaultTradeMode = type.ToString();
                        }

                        if (type == 1)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.menu_maimaibankuai;
                        }
                        else if (type == 2)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.menu_dijiaopaipan;
                        }
                        else if (type == 5)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.menu_modernShow;
                        }
                        else if (type == 4)
                        {
                            GlobalValues.historyTradeOperation = MenuOption.menu_easyorder;
                        }
                        // This return skips everything after the outer if, including
                        // ChangeMarketMode, SynchroStockInfo and the CurrentTradeForm reset. Only
                        // the finally runs.
                        return;
                    }
                    // The switch handles only types that LayoutChanged rejected, such as 6 and 7.
                    // Any other value changes no panes and only updates currType below.
                    switch (type)
                    {
                        case 3:
                            // A proportion of 0 makes SetPane collapse the pane.
                            SetPane(tradeDockPane, 0, false);
                            SetPane(otherOrderDockPane, 0);
                            // currType has not been updated yet, so the market form is docked only
                            // when the mode being left is 6 or 8.
                            SetMarketDockPaneWithCondition(FormAllMarket.FORM_KEY);
                            GlobalValues.DefaultLayoutForm.handler.CurrSelectedStockInfo = null;
                            break;
                        case 6:
                            {
                                SetPane(tradeDockPane, 0, false);
                                SetPane(otherOrderDockPane, 0);
                                // The strategy form is created, wired to Info_InfoHandler and
                                // registered only when its key is not yet registered. It is then
                                // docked into marketDockPane on every switch to 6.
                                if (!GlobalFunctions.FormIsExist(VelnoVik.FormStrategy.FORM_KEY))
                                {
                                    VelnoVik.FormStrategy form = new VelnoVik.FormStrategy();
                                    form.InfoHandler += Info_InfoHandler;
                                    GlobalFunctions.AddForm(form);
                                }
                                SetForm(VelnoVik.FormStrategy.FORM_KEY, marketDockPane);
                                GlobalValues.DefaultLayoutForm.handler.CurrSelectedStockInfo = null;
                                break;
                            }
                        default:
                            // Inside default, only type 7 rearranges panes. Any other value breaks
                            // out without changes and only updates currType.
                            if (type == 7)
                            {
                                // Mode 7 gives the trade pane a 0.7 proportion and collapses the
                                // other-order pane.
                                SetPane(tradeDockPane, 0.7);
                                SetPane(otherOrderDockPane, 0);

                                SetForm(FormAllMarket.FORM_KEY, marketDockPane);
                                // The market form is forced to the StockHA list before the tractor
                                // form is placed.
                                GlobalValues.DefaultLayoutForm.handler.GetInstance<FormAllMarket>().MarketType = ZDEnumCls.MarketType.StockHA;
                                // Form key 1056 is looked up by number here. The tractor form is
                                // created and registered once, then reshown on each switch to mode
                                // 7, below the layout's board (this window has no trade pane of its own),
                                // in the pane OpenTractor docks it into.
                                if (!GlobalFunctions.FormIsExist(1056))
                                {
                                    Form_Tractor formTractor = new Form_Tractor();
                                    formTractor.Container = this;
                                    formTractor.InfoHandler += Info_InfoHandler;
                                    GlobalFunctions.AddForm(formTractor);
                                    GlobalValues.NeedMarketFormList.TryAdd(formTractor.AddKey, formTractor);
                                }
                                // searchDockPane receives the pane the tractor form ends up in. It
                                // is null if form 1056 is not registered.
                                searchDockPane = ShowForm(1056, marketDockPane, DockAlignment.Bottom, 0.7);
                                break;
                            }
                            break;
                    }
                    // Reached only for types that LayoutChanged rejected, so prvType and currType
                    // are updated here instead of inside the early-return block.
                    prvType = GlobalValues.currType;
                    GlobalValues.currType = type;
                }
                // For types 1, 2, 4 and 5, this point is reached only when the type equals
                // currType. Without this mapping, reselecting the current trade mode would leave
                // historyTradeOperation unchanged.
                if (type == 1)
                {
                    GlobalValues.historyTradeOperation = MenuOption.menu_maimaibankuai;
                }
                else if (type == 2)
                {
                    GlobalValues.historyTradeOperation = MenuOption.menu_dijiaopaipan;
                }
                else if (type == 5)
                {
                    GlobalValues.historyTradeOperation = MenuOption.menu_modernShow;
                }
                else if (type == 4)
                {
                    GlobalValues.historyTradeOperation = MenuOption.menu_easyorder;
                }
                else
                {
                    // For every other type, a current mode of 6 triggers a refresh message to the
                    // strategy form, including when 6 is simply reselected.
                    if (GlobalValues.currType == 6)
                    {
                        SendInfoToFrom(VelnoVik.FormStrategy.FORM_KEY, InfoTypeConst.RefreshData_FormStrate);
                    }
                }
                // The news panel is left open (false) only in mode 8, with isShowNewsStockHK set
                // and a language other than en-US. Every other case passes true, so mode 7, for
                // example, calls ChangeMarketMode(true).
                if (GlobalValues.currType == 8 && GlobalValues.isShowNewsStockHK && GlobalValues.currentLanguage != "en-US")
                {
                    ChangeMarketMode(false);
                }
                else
                {
                    ChangeMarketMode(true);
                }
                SynchroStockInfo(true);
                // IsClickOrder is cleared whenever the resulting mode is not 2.
                if (GlobalValues.currType != 2)
                {
                    if (GlobalValues.IsClickOrder)
                    {

                        GlobalValues.IsClickOrder = false;
                    }
                }

                // Modes 1, 2, 4 and 5 are saved as the default trade mode. Any other mode drops
                // CurrentTradeForm to null.
                if (type == 1 || type == 2 || type == 4 || type == 5)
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
                // Exceptions are logged and swallowed, so the caller cannot tell that the switch
                // stopped partway. currType may already hold the new value.
                GlobalFunctions.logException(ex);
            }
            finally
            {
                isChangingMainWinDisp = false;
            }
        }




        /// <summary>
        /// 布局是否发生变化
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool LayoutChanged(int type)
        {
            try
            {
                // Maps types 1 to 5 onto the layout handler's LayoutType and returns true. Any
                // other type returns false without touching the handler. An exception is logged
                // and also gives false, which sends the caller to its switch.
                if (type == 1)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.Classic;
                }
                else if (type == 2)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.ClickPrice;
                }
                else if (type == 3)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.Market;
                }
                else if (type == 4)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.Easy;
                }
                else if (type == 5)
                {
                    GlobalValues.DefaultLayoutForm.handler.LayoutType = LayoutType.Modern;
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
        /// 重置布局
        /// </summary>
        public void ResetLayout(bool enabled =false)
        {
            try
            {
                // Off the UI thread, the call re-enters itself through a synchronous Invoke and
                // returns after the UI thread has finished.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => {
                        ResetLayout(enabled);
                    }));
                    return;
                }
                // With enabled false, the window switches to market mode 3 without redisplaying
                // the layout, then the toolbar's trade-mode items are disabled. With enabled true,
                // only the items are re-enabled and the current layout stays.
                if (!enabled)
                {
                    ChgMainWinDispWithOutConfig(3, false);
                }
                ChangeTradeModelEnable(enabled);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetMarketDockPaneWithCondition(int formky)
        {
            // This check runs before ChgMainWinDispWithOutConfig updates currType, so it tests the
            // mode being left.
            if (GlobalValues.currType == 6|| GlobalValues.currType == 8)
            {
                SetForm(formky, marketDockPane);
            }
        }

        /// <summary>
        /// 设置pan大小
        /// </summary>
        /// <param name="pane"></param>
        /// <param name="proportion"></param>
        /// <param name="isTradePane">是否为交易面板</param>
        private void SetPane(DockPane pane, double proportion,bool isTradePane= false)
        {
            // A null pane is ignored. An exact 0 is sent as -0.01 and an exact 1 as 1.01, slightly
            // outside the 0 to 1 range. Any other value, such as 0.7, is passed unchanged.
            if (pane != null)
            {
                if (proportion == 0)
                {
                    pane.SetNestedDockingProportion(-0.01, true);
                    return;
                }
                else if (proportion == 1)
                {
                    pane.SetNestedDockingProportion(1.01, true);
                    return;
                }
                else
                {
                    pane.SetNestedDockingProportion(proportion, true);
                    return;
                }
            }
        }

        private void SetForm(int formKy, DockPane pane)
        {
            // An unregistered form key does nothing. A registered form is shown in the pane only
            // when it is not already the active content, placed before the current active content,
            // and its skin is then reapplied.
            if (GlobalFunctions.FormIsExist(formKy))
            {
                DummyDoc tempForm = GlobalFunctions.getFormByFormKey(formKy) as DummyDoc;
                if (pane.ActiveContent != tempForm)
                {
                    tempForm.Show(pane, pane.ActiveContent);
                    tempForm.changeFormSkinNo();
                    // Only the all-market form also gets WindowActived after being brought
                    // forward.
                    if (formKy == FormAllMarket.FORM_KEY)
                    {
                        (tempForm as FenneLio.FormAllMarket).WindowActived();
                    }
                }
            }
        }

        private DockPane ShowForm(int formKy,DockPane pane, DockAlignment align = DockAlignment.Top, double proportion = 1.0)
        {
            if (GlobalFunctions.FormIsExist(formKy))
            {
                DummyDoc tempForm = GlobalFunctions.getFormByFormKey(formKy) as DummyDoc;
                // On its first show (no PanelPane yet), the form is docked against the given pane
                // with the given alignment and proportion. Later calls just reshow it where it
                // already sits. The return value is the form's pane, or null for an unregistered
                // key.
                if (tempForm.PanelPane == null)
                {
                    tempForm.Show(pane, align, proportion);
                }
                else
                {
                    tempForm.Show();
                }
                tempForm.changeFormSkinNo();
                return tempForm.PanelPane;
            }
            return null;
        }

        public void ChgToDefaultTradeMode()
        {
            // The task runs on a pool thread and immediately Invokes back onto the UI thread, so
            // the caller does not wait for the timer setup. The timer is configured only when
            // InitialFormWithOutConfig is set.
            Task task = new Task(new Action(() => {
                this.Invoke(new Action(() =>
                {
                    if (GlobalValues.InitialFormWithOutConfig)
                    {                      
                        tmrDefaultModeChg.Interval = 100;
                        tmrDefaultModeChg.Tick += tmrDefaultModeChg_Tick;
                        tmrDefaultModeChg.Enabled = true;
                    }
                }
                ));
            }));
            task.Start();       
        }

        private void tmrDefaultModeChg_Tick(object sender, EventArgs e)
        {
            // While the window is minimized, the timer keeps ticking every 100 ms. The first tick
            // in a non-minimized state stops it and applies the saved mode once.
            if (WindowState != FormWindowState.Minimized)
            {
                tmrDefaultModeChg.Enabled = false;
                string defaultTradeMode = GlobalFunctions.getIniValueFromDic("common", "Common_DefaultTradeMode", GlobalValues.SelfParamSetConfig);
                int mStyle = 1;
                // The mode comes from Common_DefaultTradeMode in SelfParamSetConfig. For example,
                // "5" switches to mode 5, while a missing or non-numeric value falls back to mode
                // 1. Neither path redisplays the layout, because isClickMenu is false.
                if (int.TryParse(defaultTradeMode, out mStyle))
                {
                    ChgMainWinDispWithOutConfig(mStyle,false);
                }
                else
                {
                    ChgMainWinDispWithOutConfig(1, false);
                }
            }
        }

        private void ChangeTradeModelEnable(bool enabled)
        {
            try
            {
                // The toolbar items are reset first, then tradeModeEnable records the state. If
                // the reset throws, the flag keeps its old value.
                zdToolbarControl1.ResetMenuItem(enabled);
                tradeModeEnable = enabled;
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 方法


        private void OpenMarketFormByFrmKy(int formkey)
        {
            // Maps form keys to market lists: FormCFMarket opens FuturesCN; FormGZMarket,
            // FormGGMarket and FormStockHAList open StockHA; FormStockZQ and FormSelectOption open
            // MarketSelf. Any other key does nothing.
            if (formkey == GlobalFormIDDefine.FormCFMarket)
            {
                OpenMarketAll(ZDEnumCls.MarketType.FuturesCN);
            }
            else if (formkey == GlobalFormIDDefine.FormGZMarket)
            {
                OpenMarketAll(ZDEnumCls.MarketType.StockHA);
            }
            else if (formkey == GlobalFormIDDefine.FormGGMarket)
            {
                OpenMarketAll(ZDEnumCls.MarketType.StockHA);
            }
            else if (formkey == GlobalFormIDDefine.FormStockHAList)
            {
                OpenMarketAll(ZDEnumCls.MarketType.StockHA);
            }
            else if (formkey == GlobalFormIDDefine.FormStockZQ)
            {
                OpenMarketAll(ZDEnumCls.MarketType.MarketSelf);
            }
            else if (formkey == FormSelectOption.FORM_KEY)
            {
                OpenMarketAll(ZDEnumCls.MarketType.MarketSelf);
            }
        }

        public void ShowImportantNotice()
        {
            // The notice is shown through a synchronous Invoke, so this method can be called from
            // any thread and blocks until the handler returns.
            this.Invoke(new Action(() =>
            {
                ToolStripMenuItem_ImportantStatement_Click(null, new EventArgs());
            }
           ));
        }
        #endregion


        #region 菜单切换

        /// <summary>
        /// 切换市场类型的方法
        /// </summary>
        /// <param name="type"></param>
        public void SwitchMarketType(MenuOption type)
        {
            // Relies on the numeric order of MenuOption: values below multiMenu are market-list
            // and chart options, and the rest are chart periods and display modes.
            if (type < MenuOption.multiMenu)
            {
                if (type == MenuOption.householdIntegralUp)
                {
                    OpenRecommendedProductLst(0);
                }
                else if (type == MenuOption.rgqs)
                {
                    OpenRecommendedProductLst(1);
                }
                else if (type == MenuOption.householdIntegralDown)
                {
                    OpenRecommendedProductLst(2);
                }
                else if (type == MenuOption.kLine)
                {
                    openKLine();
                }
                else if (type == MenuOption.tic)
                {
                    OpenTick();
                }
                else if (type == MenuOption.minute)
                {
                    openMinute();
                }
                else if ((type >= MenuOption.daPan && type <= MenuOption.holdings ) ||
                    type == MenuOption.MenuIndex)
                {                   
                    ZDEnumCls.MarketType lastType = (ZDEnumCls.MarketType)type;
                    OpenMarketAll(lastType);

                    // Tells the trade forms which market page was opened, with the MenuOption
                    // itself as the payload, then redisplays the layout.
                    InfoData data = new InfoData();
                    data.Info = type;
                    data.InfoType = InfoTypeConst.RequestQuotationCrossPage;

                    SendInfoToTradeFrm(data);
                    GlobalValues.DefaultLayoutForm.Display();
                }
            }
            else
            {
                if (type == MenuOption.menu_Market)
                {
                    ActiveWinMarketAll();
                }
                else if (type == MenuOption.min1)
                {
                    // Each chart option passes a fixed period code to OpenKLine or OpenMinute; k10
                    // takes the code from MarketConst.SEC30.
                    OpenMinute(1, MarketConst.MIN01);
                }
                else if (type == MenuOption.tik)
                {
                    OpenTick();
                }
                else if (type == MenuOption.km)
                {
                    OpenKLine(10);
                }
                else if (type == MenuOption.kw)
                {
                    OpenKLine(11);
                }
                else if (type == MenuOption.kmon)
                {
                    OpenKLine(12);
                }
                else if (type == MenuOption.k5)
                {
                    OpenKLine(4);
                }
                else if (type == MenuOption.k15)
                {
                    OpenKLine(5);
                }
                else if (type == MenuOption.k30)
                {
                    OpenKLine(6);
                }
                else if (type == MenuOption.k45)
                {
                    OpenKLine(7);
                }
                else if (type == MenuOption.k60)
                {
                    OpenKLine(8);
                }
                else if (type == MenuOption.khour2)
                {
                    OpenKLine(9);
                }
                else if (type == MenuOption.k10)
                {
                    OpenKLine(CommonClassLib.MarketConst.SEC30.Int());
                }

                else if (type == MenuOption.menu_jymjson)
                {
                    // Trade-mode menus map to display types: menu_jymjson 3, menu_maimaibankuai 1,
                    // menu_dijiaopaipan 2, menu_modernShow 5, menu_Tractor 7, menu_strategy 6,
                    // menu_easyorder 4. isClickMenu keeps its default of true, so types 1 to 5
                    // redisplay the layout.
                    ChgMainWinDispWithOutConfig(3);
                }
                else if (type == MenuOption.menu_maimaibankuai)
                {
                    ChgMainWinDispWithOutConfig(1);
                }
                else if (type == MenuOption.menu_dijiaopaipan)
                {
                    ChgMainWinDispWithOutConfig(2);
                }
                else if (type == MenuOption.menu_modernShow)
                {
                    ChgMainWinDispWithOutConfig(5);
                }
                else if (type == MenuOption.menu_Tractor)
                {
                    ChgMainWinDispWithOutConfig(7);
                }
                else if (type == MenuOption.menu_strategy)
                {
                    ChgMainWinDispWithOutConfig(6);
                }
                else if (type == MenuOption.menu_easyorder)
                {
                    ChgMainWinDispWithOutConfig(4);
                }


            }
        }


        #endregion




        #region 主菜单项被点击

        private void DockPanel_ActiveContentChanged(object sender, EventArgs e)
        {
            ActiveMarketFormChanged();
        }

        private void ActiveMarketFormChanged()
        {
            // Reads the active content of the market pane as a FormInterface; the result is null
            // when that content does not implement it.
            FormInterface lastForm = marketDockPane.ActiveContent as FormInterface;
        }

        #endregion

        #region 各Menu事件

        private void pictureBox_StockHKAlarm_Click(object sender, EventArgs e)
        {
            // Alarm clicks reuse the alarm-manage menu handler with null sender and args.
            toolStripMenuItem_alarmManage_Click(null, null);
        }



        private void pictureBox_systemNews_Click(object sender, EventArgs e)
        {
            // System-news clicks open the system message window.
            OpenSystemMsgWin();
        }

        #endregion

        #region 菜单类

        #region 主菜单


        public void DoTopMenuAction(object sender , InfoData data)
        {
            try
            {
                // The toolbar and the switch menus send BaseLib's Menu_X and MenuButton_X codes: the
                // old tool strip items toolStripMenuItem_X and toolStripMenuButton_X that doMenulist
                // handles. The ten-level button is the toolbar's table5 toggle.
                if (data.Info is MenuOption && (MenuOption)data.Info == MenuOption.MenuButton_FiveTenMarket)
                {
                    data.Info = MenuOption.table5;
                }
                // Non-MenuOption payloads get an empty name, which matches neither prefix.
                string menuName = data.Info is MenuOption ? data.Info.ToString() : "";
                if (menuName.StartsWith("Menu_") || menuName.StartsWith("MenuButton_"))
                {
                    // Menu_ and MenuButton_ codes are handled here whatever the InfoType. For
                    // example, Menu_PicKLineweek becomes toolStripMenuItem_PicKLineweek
                    // (Substring(5) strips "Menu_"), and MenuButton_Tractor becomes
                    // toolStripMenuButton_Tractor (11 is the length of "MenuButton_").
                    doMenulist(menuName.StartsWith("Menu_") ? "toolStripMenuItem_" + menuName.Substring(5) : "toolStripMenuButton_" + menuName.Substring(11));
                    return;
                }
                if (data.InfoType == BaseLib.InfoTypeConst.OpMenuClickAction)
                {
                    MenuOption type = (MenuOption)data.Info;
                    // Back needs at least two history entries. It switches to the second-to-last
                    // entry first, then removes every entry after it. For example, [daPan, A, B]
                    // gives back = 1, SwitchMarketType(A), and the list trimmed to [daPan, A]; a
                    // one-entry list does nothing.
                    if (type == MenuOption.menu_back)
                    {
                        int back = 0;
                        if (GlobalValues.historyOperationList.Count > 1)
                        {
                            //back just only back one step;
                            back = GlobalValues.historyOperationList.Count - 2;
                            SwitchMarketType(GlobalValues.historyOperationList[back]);
                            for (int i = GlobalValues.historyOperationList.Count - 1; i > back; i--)
                            {
                                GlobalValues.historyOperationList.RemoveAt(i);
                            }
                        }

                    }
                    else if (type == MenuOption.DayLine)
                    {
                        OpenKLine(16);
                    }
                    else if (type == MenuOption.DayLineCycle)
                    {
                        OpenKLine(15);
                    }
                    else if (type == MenuOption.dayTotal)
                    {
                        OpenKLine(CommonClassLib.MarketConst.ANY_SECONDS.Int());
                    }
                    else if (type == MenuOption.DayLineCurrent)
                    {
                        // Reopens the K-line with the period currently selected on the toolbar,
                        // passing false as the second argument.
                        OpenKLine(zdToolbarControl1.KLineType, false);
                    }
                    else if (type == MenuOption.customMenu)
                    {
                        // The popup is anchored at the toolbar's lower-right corner, 8 pixels in
                        // from the right edge, in screen coordinates.
                        Point location = zdToolbarControl1.PointToScreen(zdToolbarControl1.Location);
                        location.X = location.X+zdToolbarControl1.Width-8;
                        location.Y = location.Y + zdToolbarControl1.Height ;
                        commonMenu.ShowMenu(ZDCommonMenu.MenuOption.MenuTool_MenuTitle, location);
                    }
                    else
                    {
                        SwitchMarketType(type);
                    }
                    // After any top-menu action, modes 6 and 7 are relabelled as 3 in currType
                    // without touching the panes. A later request for 6 or 7 therefore differs
                    // from currType and rebuilds that mode's panes.
                    if (GlobalValues.currType == 6 || GlobalValues.currType==7)
                    {
                        GlobalValues.currType = 3;
                    }
                }
                else if (data.InfoType == BaseLib.InfoTypeConst.OpToolbarClickAction)
                {
                    MenuOption type = (MenuOption)data.Info;
                    if (type == MenuOption.drawLines)
                    {
                        openDrawLine();
                    }
                    else if (type == MenuOption.selectStockFormat)
                    {
                        OpenConditionSet();
                    }
                    else if (type == MenuOption.menu_SyLimit)
                    {
                        OpenYingSunSet(null);
                    }
                    else if (type == MenuOption.customManageMenu)
                    {
                        Point location = zdToolbarControl1.PointToScreen(zdToolbarControl1.Location);
                        location.X = location.X + zdToolbarControl1.Width - 8;
                        location.Y = location.Y + zdToolbarControl1.Height;
                        commonMenu.ShowMenu(ZDCommonMenu.MenuOption.MenuTool_MenuButton, location);
                    }
                        else if (type == MenuOption.menu_jymjson)
                    {
                        // Works as a toggle: from a trade mode (1, 2, 4 or 5) it goes to market
                        // mode 3, and from any other mode it returns to the last trade mode kept
                        // in historyTradeOperation.
                        if (GlobalValues.currType == 1
                            || GlobalValues.currType == 2
                            || GlobalValues.currType == 4
                            || GlobalValues.currType == 5)
                        {
                            SwitchMarketType(MenuOption.menu_jymjson);
                        }
                        else
                        {
                            SwitchMarketType(GlobalValues.historyTradeOperation);
                        }
                    }
                    else if (type == MenuOption.table5)
                    {
                        // Only the shared flag is flipped here; no form is notified from this
                        // method.
                        GlobalValues.showTenMarket = !GlobalValues.showTenMarket;
                    }
                    else
                    {
                        SwitchMarketType(type);
                    }
                }
                else if (data.InfoType == BaseLib.InfoTypeConst.OpRightHandMenuClickAction)
                {
                    // The payload must be a Control whose Tag is a ZDSwitchTitleToolMenu.MenuItem.
                    // Its MarketType is compared by name, and any name other than the two below is
                    // ignored.
                    string key = (((data.Info as Control).Tag) as BaseLib.ZDSwitchTitleToolMenu.MenuItem).MarketType.ToString();
                    if (key == "MenuTool_Online")
                    {
                        OpenFormOnlineBusinessService();
                    }
                    else if (key == "MenuTool_ImportentNotice")
                    {
                        ToolStripMenuItem_ImportantStatement_Click(null, null);
                    }
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        #region 快捷菜单
        /// <summary>
        /// 工具按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        public void DoToolMenuAction(object sender, InfoData data)
        {
            try
            {
                // ToolStripItem payloads and Control payloads are handled separately. In both, a
                // null Tag is ignored and the Tag must be a ZDToolMenuControl.ItemType, otherwise
                // the cast throws and the catch logs it. Online and StockAlarm act the same in
                // both branches.
                if (data.Info is ToolStripItem)
                {
                    ToolStripItem item = data.Info as ToolStripItem;
                    if (item.Tag == null)
                    {
                        return;
                    }
                    switch ((BaseLib.ZDToolMenuControl.ItemType)item.Tag)
                    {
                        case BaseLib.ZDToolMenuControl.ItemType.Online:
                            OpenFormOnlineBusinessService();
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.StockAlarm:
                            pictureBox_StockHKAlarm_Click(null, null);
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.AddScreen:
                            // Adding a screen is left to the screen manager control.
                            zdScreenManagerControl1.Add();
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.SaveScreen:
                            // SaveScreen saves the current custom layout. It does nothing
                            // when the current layout form is not a FormCustomerLayout.
                            if (GlobalValues.CurrentLayoutForm is FormCustomerLayout)
                            {
                                (GlobalValues.CurrentLayoutForm as FormCustomerLayout).SaveLayout();
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (data.Info is Control)
                {
                    Control control = data.Info as Control;
                    if (control.Tag == null)
                    {
                        return;
                    }
                    switch ((BaseLib.ZDToolMenuControl.ItemType)control.Tag)
                    {
                        case BaseLib.ZDToolMenuControl.ItemType.ImportentNotice:
                            ToolStripMenuItem_ImportantStatement_Click(null, null);
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.Account:
                            // The login menu opens at the control's left edge, at its Bottom
                            // offset, in screen coordinates.
                            BaseLib.Menu.ZDLoginMenu.ShowMenu(control.PointToScreen(new Point(0, control.Bottom)));
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.Online:
                            OpenFormOnlineBusinessService();
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.SystemLock:
                            LockSystem();
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.StockAlarm:
                            pictureBox_StockHKAlarm_Click(null, null);
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.SystemNews:
                            pictureBox_systemNews_Click(null, null);
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.WindowStateMin:
                            // Window-state and close items reuse the title-bar picture-box
                            // handlers with null arguments.
                            pictureBox_min_Click(null, null);
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.WindowStateMax:
                            pictureBox_max_Click(null, null);
                            break;
                        case BaseLib.ZDToolMenuControl.ItemType.SystemClose:
                            pictureBox_close_Click(null, null);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }

        #endregion

        private void doMenulist(string type)
        {
            // Dispatches on the old tool-strip item names produced by DoTopMenuAction; unknown
            // names do nothing. The history entry performs the same one-step back as menu_back,
            // switching before trimming.
            if (type == "toolStripMenuItem_History")
            {
                int back = 0;
                if (GlobalValues.historyOperationList.Count > 1)
                {
                    //back just only back one step;
                    back = GlobalValues.historyOperationList.Count - 2;
                    SwitchMarketType(GlobalValues.historyOperationList[back]);
                    for (int i = GlobalValues.historyOperationList.Count - 1; i > back; i--)
                    {
                        GlobalValues.historyOperationList.RemoveAt(i);
                    }
                }
            }
            else if (type == "toolStripMenuItem_Market")
            {
                SwitchMarketType(MenuOption.menu_Market);
            }
            else if (type == "toolStripMenuItem_PicMinute")
            {
                SwitchMarketType(MenuOption.min1);
            }
            else if (type == "toolStripMenuItem_PicTicks")
            {
                SwitchMarketType(MenuOption.tik);
            }
            else if (type == "toolStripMenuItem_PicKLineday")
            {
                // Most chart items go through SwitchMarketType, so they get the same period codes
                // as the menu options. For example, PicKLineday maps to km, which opens period 10.
                SwitchMarketType(MenuOption.km);
            }
            else if (type == "toolStripMenuItem_PicKLineAnyday")
            {
                // The any-day, any-minute and history chart items call OpenKLine directly with 16,
                // 15 and the toolbar's current type, matching the DayLine, DayLineCycle and
                // DayLineCurrent branches of DoTopMenuAction.
                OpenKLine(16);
            }
            else if (type == "toolStripMenuItem_PicKLineweek")
            {
                SwitchMarketType(MenuOption.kw);
            }
            else if (type == "toolStripMenuItem_PicKLinemonth")
            {
                SwitchMarketType(MenuOption.kmon);
            }
            else if (type == "toolStripMenuItem_PicKLineAnyMinute")
            {
                OpenKLine(15);
            }
            else if (type == "toolStripMenuItem_PicKLineOneMinute")
            {
                SwitchMarketType(MenuOption.k5);
            }
            else if (type == "toolStripMenuItem_PicKLineThreeMinute")
            {
                SwitchMarketType(MenuOption.k15);
            }
            else if (type == "toolStripMenuItem_PicKLineFiveMinute")
            {
                SwitchMarketType(MenuOption.k30);
            }
            else if (type == "toolStripMenuItem_PicKLineFifteenMinute")
            {
                SwitchMarketType(MenuOption.k45);
            }
            else if (type == "toolStripMenuItem_PicKLineThirtyMinute")
            {
                SwitchMarketType(MenuOption.k60);
            }
            else if (type == "toolStripMenuItem_PicKLineSixtyMinute")
            {
                SwitchMarketType(MenuOption.khour2);
            }
            else if (type == "toolStripMenuItem_PicKLineSecond30")
            {
                SwitchMarketType(MenuOption.k10);
            }
            else if (type == "toolStripMenuItem_PicKLineHistory")
            {
                OpenKLine(zdToolbarControl1.KLineType, false);
            }
            else if (type == "toolStripMenuButton_Market")
            {
                // Uses the same toggle as the toolbar's menu_jymjson branch: from trade modes 1,
                // 2, 4 or 5 it goes to market mode 3, and otherwise it returns to
                // historyTradeOperation.
                if (GlobalValues.currType == 1 || GlobalValues.currType == 2 || GlobalValues.currType == 4 || GlobalValues.currType == 5)
                {
                    SwitchMarketType(MenuOption.menu_jymjson);
                }
                else
                {
                    SwitchMarketType(GlobalValues.historyTradeOperation);
                }
            }
            else if (type == "toolStripMenuButton_Trademodelclassics")
            {
                // The trade-mode buttons map onto the trade-mode MenuOption values, which
                // SwitchMarketType turns into display types 1, 2, 5, 7, 6 and 4.
                SwitchMarketType(MenuOption.menu_maimaibankuai);
            }
            else if (type == "toolStripMenuButton_Clickorder")
            {
                SwitchMarketType(MenuOption.menu_dijiaopaipan);
            }
            else if (type == "toolStripMenuButton_DrawLines")
            {
                openDrawLine();
            }
            else if (type == "toolStripMenuButton_Trademodelmodern")
            {

                SwitchMarketType(MenuOption.menu_modernShow);

            }
            else if (type == "toolStripMenuButton_Tractor")
            {

                SwitchMarketType(MenuOption.menu_Tractor);

            }
            else if (type == "toolStripMenuButton_Strategy")
            {

                SwitchMarketType(MenuOption.menu_strategy);

            }

            else if (type == "toolStripMenuButton_Easyorder")
            {

                SwitchMarketType(MenuOption.menu_easyorder);
            }
            else if (type == "toolStripMenuButton_Condition")
            {
                // The condition and stop-profit buttons open their settings directly, without
                // going through SwitchMarketType.
                OpenConditionSet();
            }

            else if (type == "toolStripMenuButton_StopProfit")
            {
                OpenYingSunSet(null);
            }
        }

        #endregion

        private void RstFiveTenMarketSwitch()
        {
           
        }
    }
}
