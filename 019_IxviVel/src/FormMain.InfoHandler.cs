/*
 * Routes every InfoEvent raised by the main form's child windows, menus and helper objects to the
 * work it asks for: opening or activating windows, sending orders, cancels, modifies and logins to
 * the server connections, reconnecting servers, and syncing the selected stock. The single handler
 * runs in stages: a title-menu pre-step, then an InfoType chain that mostly returns early, then
 * two sender-type chains and a final chain for market, trade, search and layout windows, so one
 * message can be handled by more than one stage. State is shared through FormMain fields such as
 * frontServerObj, mainLogicObj and strategyHandleObj, and through GlobalValues. Dialogs created
 * here are wired back to this same handler, so their replies re-enter it and land in their own
 * sender branch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows;
using ValneNia;
using BaseLib.UITools;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using ValneNia.Business;
using System.Collections.Concurrent;
using BaseLib.TelnoRio.Communication;

namespace IxviVel
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// Central router for InfoEvent messages from child windows, menus and helper objects.
        /// Dispatch is by the runtime type of sender first and by InfoType second, so one InfoType
        /// number can mean different things for different senders. For example, 1249 is a connect
        /// request from ZDServerMenu and an open-hold-detail request from ZDFundDisplayControl.
        /// </summary>
        public void Info_InfoHandler(Object sender, InfoEvent e)
        {
            // Every exception is caught and logged at the bottom and never rethrown. A fault in
            // one branch is therefore silent to the sending window, and any steps after the
            // failing call in that branch are skipped.
            try
            {
                // 1250 is handled here for every sender before the general dispatch. It resets the
                // order-drawing state, then falls through, so a ZDCommonMenu sender with 1250 also
                // reaches doMenulist further down.
                if (e.EventArg.InfoType == InfoType.Common_ZDSwitchTitleMenu_Click)
                {
                    // FormDrawOrder.Instance can be null when no drawing form exists. In that case
                    // the canvas mouse state below is not reset, but the repaint step after this
                    // block still runs.
                    BaseLib.TelnoRio.Forms.FormDrawOrder formDrawOrder = BaseLib.TelnoRio.Forms.FormDrawOrder.Instance;
                    if (formDrawOrder != null)
                    {
                        // Clearing the draw action alone is not enough. The K-line canvas also
                        // keeps its own drag state, which is reset next so that a half-finished
                        // move or click sequence does not carry over.
                        formDrawOrder.CleanAction();
                        // Each nested step below reads selectedControl again and casts it again.
                        // The outer is test is what makes those as casts non-null inside this
                        // block.
                        if (BaseLib.FormFunction.selectedControl is FenneLio.FormPicKLine)
                        {
                            // The canvas and its mouse-state object are checked one level at a
                            // time. A chart whose canvas or mouse handler does not exist is
                            // skipped without error, and CleanAction above has still run.
                            if ((BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas != null)
                            {
                                // The three mouse fields are reset together, so no part of an
                                // earlier selection, move or click count survives into the next
                                // menu action on this chart.
                                if ((BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas.MOUSEMOVECANS != null
                                    )
                                {
                                    (BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas.MOUSEMOVECANS.ISSelMoving = false;
                                    (BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas.MOUSEMOVECANS.MoveModifyDrawOrder = null;
                                    (BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas.MOUSEMOVECANS.LeftButtonClickCout = 0;
                                }
                            }
                        }
                    }
                    // This step is independent of the FormDrawOrder check above. The selected
                    // K-line canvas is repainted even when no drawing form exists.
                    if (BaseLib.FormFunction.selectedControl is FenneLio.FormPicKLine)
                    {
                        // The canvas is checked level by level again. A chart without a canvas is
                        // neither repainted nor refreshed.
                        if ((BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas != null)
                        {
                            // InvalidateVisual is the WPF call that schedules a redraw of the last
                            // canvas. It does not paint at once, so the refresh below runs before
                            // the repaint happens.
                            if ((BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas.LASTCAVAS != null)
                            {
                                (BaseLib.FormFunction.selectedControl as FenneLio.FormPicKLine).kLineCanvas.LASTCAVAS.InvalidateVisual();
                                // refreshData runs only when LASTCAVAS is non-null, because it
                                // sits inside the same guard as the repaint.
                                refreshData(BaseLib.FormFunction.selectedControl);
                            }
                        }
                    }
                }


                // From here on info is the same object as e.EventArg. Some branches assign
                // info.Info, which changes the payload seen by later code in this call and by
                // anything else holding the event argument.
                InfoData info = e.EventArg;

                // Codes 3008 to 3019 come in pairs. Even codes pass "1" and odd codes pass "2" to
                // changeSelectedStockInfo, and each returns at once, so sender-based dispatch is
                // skipped for them.
                if (info.InfoType == InfoType.KLINE_PAGUP)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (info.InfoType == InfoType.KLINE_PAGDO)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (info.InfoType == 3010)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (info.InfoType == 3011)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_PICTICKS_PAGUP)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_PICTICKS_PAGEDOWN)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_FORMKLINE_DRAGUP)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_FORMKLINE_DRAGDOWN)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_FORMMINUTE_DRAGUP)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_FORMMINUTE_DRAGDOWN)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_FORMTICK_DRAGUP)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (info.InfoType == InfoType.TYPE_SEND_FORMTICK_DRAGDOWN)
                {
                    changeSelectedStockInfo("2");
                    return;
                }


                else if (info.InfoType == InfoType.Common_Direct_Close)
                {
                    // Returning right after Close keeps this handler from touching the form's
                    // state once the close has started.
                    this.Close();
                    return;
                }
                else if (info.InfoType == InfoType.TradeMode_Close)
                {
                    // 1260 switches the main window display to mode 3 without reading the layout
                    // config.
                    ChgMainWinDispWithOutConfig(3, true);
                    return;
                }
                else if (info.InfoType == InfoType.Common_BTBConfirm)
                {
                    // Forwarded with both flags false, unlike most order paths further down, which
                    // pass true, true.
                    mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, false, false);
                    return;
                }
                else if (info.InfoType == InfoType.Common_ClearStockInfo)
                {
                    // 1175 clears the five/ten-level depth data first. It then sends 2005 with a
                    // null payload to chart and quick-order windows so they drop their cached
                    // quotes, and only after that clears the trade form data.
                    clearFiveTenData();
                    // A fresh InfoData is built instead of reusing info. The broadcast therefore
                    // carries InfoType 2005 with a null payload, and the clear-stock event
                    // argument seen by the caller stays unchanged.
                    InfoData cinfo = new InfoData();
                    cinfo.InfoType = 2005;
                    cinfo.Info = null;
                    // Only the five listed form types receive 2005. Any other market-dependent
                    // form in NeedMarketFormList is left unchanged.
                    foreach (FormInterface form in BaseLib.GlobalValues.NeedMarketFormList.Values)
                    {
                        if (form is FenneLio.FormPicKLine || form is FenneLio.FormPicMinute || form is FenneLio.FormPicTicks
                            || form is VelnoVik.FormDragOrder || form is VelnoVik.FormLightningHandOrder)
                        {
                            form.SendInfoToFrom(cinfo);
                        }
                    }
                    mainLogicObj.ClearTradeFormData();
                    return;
                }
                else if (info.InfoType == 2012)
                {
                    // A payload of "0" opens the style dialog modally. Any other payload,
                    // including null, reapplies the current skin instead.
                    if(info.Info!=null && "0" == info.Info.ToString())
                    {
                        // ShowDialog blocks this handler, and so the sender's raise call, until
                        // the user closes the style dialog.
                        BaseLib.TelnoRio.Forms.FormStyleSetting frmStyleSetting = new BaseLib.TelnoRio.Forms.FormStyleSetting();
                        frmStyleSetting.ShowDialog();
                    }else
                    {
                        // Example: a payload of "1" or null reaches this branch, and the skin
                        // numbered by currentSkinNo is applied again with the second argument
                        // true.
                        changeSkin(BaseLib.GlobalValues.currentSkinNo, true);
                    }
                    return;
                }

                else if (info.InfoType == InfoType.Common_SynchroStockInfo)
                {
                    // FormAllMarket passes false here. This keeps its own selection from being
                    // synced back to itself.
                    if (sender is FenneLio.FormAllMarket)
                    {
                        SynchroStockInfo(false);//同步数据改为false
                    }else
                    {
                        SynchroStockInfo(true);//同步数据
                    }
                    return;
                }
                else if (info.InfoType == InfoType.Common_SwitchSynchroForm)
                {
                    // With InitialFormWithOutConfig set, both the lower-case menu handler and the
                    // tab-sync step run. Otherwise only the config-based DoLeftMainMenuClick runs.
                    if (BaseLib.GlobalValues.InitialFormWithOutConfig)
                    {
                        // The two menu handlers differ only in the case of their first letter.
                        // Both receive the payload's string form as the action code, so a null
                        // payload throws here, and the outer catch logs it.
                        doLeftMainMenuClick(info.Info.ToString());
                    }
                    else
                    {
                        DoLeftMainMenuClick(info.Info.ToString());
                    }
                    if (BaseLib.GlobalValues.InitialFormWithOutConfig)
                    {
                        // The tab sync reads the global currSelectedStockInfo, not the payload. It
                        // therefore reflects whatever stock is selected after the menu click has
                        // run.
                        this.changeActionSearchFormTabByStockInfo(GlobalValues.currSelectedStockInfo);
                    }
                    return;
                }
                else if (info.InfoType == InfoType.Common_SynchroForm)
                {
                    // The caller is classified by the prefix of its class name, so renaming a form
                    // class changes how it is routed. "FormTrade" gives action type 2,
                    // "FormSearch" gives 3, and any other "Form…" gives 1.
                    String sCallerName = sender.GetType().Name;
                    // A sender whose class name does not start with Form and that is not a
                    // ZDLoginMenu falls through both branches, and the return below drops the
                    // message.
                    if (sCallerName.StartsWith("Form"))
                    {
                        if (BaseLib.GlobalValues.InitialFormWithOutConfig)
                        {
                            // In this configless branch synchroInfo is never filled in or queued.
                            // Its selectTabType is computed from the default actionType and
                            // actionFormKey.
                            SynchroInfo synchroInfo = new SynchroInfo();
                            if (sCallerName.StartsWith("FormTrade"))
                            {
                                // The unboxing cast requires info.Info to be a boxed int. Any
                                // other payload throws, and the exception is logged by the outer
                                // catch.
                                int formKey = (int)info.Info;
                                // The configless path changes the window display directly. It uses
                                // the same action-type numbering as the config path below: 2 for
                                // trade, 3 for search and 1 otherwise.
                                this.changeActionFormDisplay(2, formKey);
                            }
                            else if (sCallerName.StartsWith("FormSearch"))
                            {
                                int formKey = (int)info.Info;
                                this.changeActionFormDisplay(3, formKey);
                            }
                            else
                            {
                                int formKey = (int)info.Info;
                                this.changeActionFormDisplay(1, formKey);
                            }
                            synchroInfo.selectTabType = getSearchTabType(synchroInfo.actionType, synchroInfo.actionFormKey);
                        }
                        else
                        {
                            // In config mode the flags decide which window groups follow the
                            // change. A trade form syncs everything, a search form syncs market
                            // and trade but not search, and any other form syncs trade and search
                            // but not market.
                            SynchroInfo synchroInfo = new SynchroInfo();
                            // Prefixes are tested in order, so any class named FormTrade… is
                            // classified as trade first. Example: a FormTrade… sender with payload
                            // 1045 gives actionType 2, actionFormKey 1045 and all three sync flags
                            // true.
                            if (sCallerName.StartsWith("FormTrade"))
                            {
                                int formKey = (int)info.Info;
                                synchroInfo.SynchroMarket = true;
                                synchroInfo.SynchroTrade = true;
                                synchroInfo.SynchroSearch = true;
                                synchroInfo.actionType = 2;
                                synchroInfo.actionFormKey = formKey;
                            }
                            else if (sCallerName.StartsWith("FormSearch"))
                            {
                                int formKey = (int)info.Info;
                                synchroInfo.SynchroMarket = true;
                                synchroInfo.SynchroTrade = true;
                                synchroInfo.SynchroSearch = false;
                                synchroInfo.actionType = 3;
                                synchroInfo.actionFormKey = formKey;
                            }
                            else
                            {
                                int formKey = (int)info.Info;
                                synchroInfo.SynchroMarket = false;
                                synchroInfo.SynchroTrade = true;
                                synchroInfo.SynchroSearch = true;
                                synchroInfo.actionType = 1;
                                synchroInfo.actionFormKey = formKey;
                            }
                            synchroInfo.selectTabType = getSearchTabType(synchroInfo.actionType, synchroInfo.actionFormKey);
                            // The queued SynchroInfo carries the computed tab type, so
                            // selectTabType must be set before AddSynchroInfo.
                            AddSynchroInfo(synchroInfo);
                        }
                    }
                    else if (sender is BaseLib.Menu.ZDLoginMenu)//点击登陆界面退出登陆按钮
                    {
                        // This cast cannot fail, because the is test on the line above has already
                        // matched the sender.
                        BaseLib.Menu.ZDLoginMenu menu = sender as BaseLib.Menu.ZDLoginMenu;
                        TradeType type =  menu.TradeType;
                        // The stocks account (Stock) is mapped to StockHK for the holdings refresh only. type
                        // itself keeps Stock for the sync and mode checks below.
                        TradeType realType = type;
                        if(type == TradeType.Stock)
                        {
                            realType = TradeType.StockHK;
                        }
                        RefreshHoldInfo(realType);
                        // Post-login form sync runs only when the account was flagged as needing
                        // sync. The flags are then set back to true below, so the next logout-menu
                        // message syncs again.
                        if ((menu.TradeType == TradeType.Stock && AccountManager.StockHK.IsNeedSyn)
                            || (menu.TradeType == TradeType.Futures && AccountManager.Futures.IsNeedSyn)
                            || (menu.TradeType == TradeType.FuturesInner && AccountManager.FuturesCN.IsNeedSyn))
                        {
                            doLoginSuccessSynForm(type);
                            // Window activation after login is tied to the sync. A login that did
                            // not need sync leaves the active window as it was.
                            ActiveFormAfterLogin(type);
                        }
                        if (menu.TradeType == TradeType.Stock)
                        {
                            AccountManager.StockHK.IsNeedSyn = true;
                        }
                        else if (menu.TradeType == TradeType.Futures)
                        {
                            AccountManager.Futures.IsNeedSyn = true;
                        }
                        else if (menu.TradeType == TradeType.FuturesInner)
                        {
                            AccountManager.FuturesCN.IsNeedSyn = true;
                        }
                        // The trade mode is kept only in two cases: stock mode (currType 6) when
                        // the menu is not Stock, and futures mode (currType 7) when the menu
                        // is Futures. Every other combination resets to the default trade mode.
                        bool keepStockMode = GlobalValues.currType == 6 && type != TradeType.Stock;
                        bool keepFuturesMode = GlobalValues.currType == 7 && type == TradeType.Futures;
                        // Worked cases: currType 7 with menu Futures keeps the mode. currType 7
                        // with FuturesInner resets. currType 6 with Futures keeps the mode.
                        // currType 6 with Stock resets. Any other currType always resets.
                        if (!keepStockMode && !keepFuturesMode)
                        {
                            ChgToDefaultTradeMode();
                        }
                    }
                    // Every 1147 message stops here, so the sender-specific handlers below never
                    // see it.
                    return;
                }
                else if (info.InfoType == InfoType.Common_OpenFormOBS)
                {
                    OpenFormOnlineBusinessService();
                    return;
                }
                else if (info.InfoType == InfoType.Common_ZDSwitchMenu_Click)
                {
                    // 1247 does not return. After switching the market type, the message continues
                    // through the sender dispatch below.
                    BaseLib.MenuOption menuType = (BaseLib.MenuOption)info.Info;
                    // The unboxing cast requires a boxed MenuOption. A wrong payload throws before
                    // the switch, and the sender stages are then skipped because control jumps to
                    // the catch.
                    SwitchMarketType(menuType);
                }
                else if (info.InfoType == InfoType.TRADE_UPDATE_DEFAULT_PARAM)
                {
                    // 3007 is sent on to forms 1060 and 1061 with the same payload, then continues
                    // through the sender dispatch below.
                    SendInfoToFrom(1060, info);
                    // The same info object is passed to both forms in turn and then on to the
                    // sender stages. Anything that changes info.Info along the way is seen by the
                    // later steps.
                    SendInfoToFrom(1061, info);
                }


                // Second stage: dispatch by sender type. Only the first matching sender branch in
                // this chain runs.
                if (sender is BaseLib.UITools.SmartSearchTool)
                {
                    if (info.InfoType == InfoType.Market_Send_Message_OpenPicMinute)
                    {
                        // IsSmartSearchSynchroStockInfo stays true only while the sync and the
                        // layout's smart-search sync run. That lets those calls tell a
                        // smart-search selection apart from others. If either call throws, the
                        // flag stays true.
                        GlobalValues.IsSmartSearchSynchroStockInfo = true;
                        // Because the flag is set around these calls, a failure inside
                        // SynchroStockInfo or the layout sync leaves the flag set for later
                        // messages.
                        SynchroStockInfo(true);
                        GlobalValues.CurrentLayoutForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                        GlobalValues.CurrentLayoutForm.SynchroSmartSearchStockInfo();
                        GlobalValues.IsSmartSearchSynchroStockInfo = false;
                        // Display runs after the flag has been cleared, so the layout redraw is
                        // not treated as part of the smart-search sync.
                        GlobalValues.CurrentLayoutForm.Display();
                    }
                    else if (info.InfoType == InfoType.Common_ActiveSearchTab
                        && info.Info.ToString() == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        // The flag selects whether the option list is shown in the combined market
                        // window or in the separate futures market window.
                        if (GlobalValues.isUseFormMarketAll)
                        {
                            ActiveWinMarketAll();
                            // This call takes two numbers and a payload. Unlike the else branch,
                            // it leaves info unchanged and passes the option stock type directly.
                            SendInfoToFrom(2028, 1146, BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_OPTION);
                        }
                        else
                        {
                            OpenMarketFutures();
                            // Here info.Info is replaced before forwarding. The caller's event
                            // argument now carries the option stock type instead of the tab
                            // string, and later stages see the new value.
                            info.Info = BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_OPTION;
                            SendInfoToFrom(2000, info);
                        }
                    }
                }
                else if (sender is BaseLib.Menu.ZDLoginMenu)
                {
                    // Only non-1147 messages from the login menu get here, because every 1147
                    // message returned in the first stage. DoLoginMenu also gets the sender so
                    // that it can read the menu's own state.
                    DoLoginMenu(info, sender);
                }
                else if (sender is BaseLib.Menu.ZDServerMenu)
                {
                    // The payload must be a boxed ServerType for every InfoType from ZDServerMenu.
                    // Any other payload throws before the InfoType is checked.
                    ServerType tempServerType = (ServerType)info.Info;
                    if (info.InfoType == InfoType.Open_Server_Connect)
                    {
                        switch (tempServerType)
                        {
                            // Handlers are called with null sender and args, so they must not use
                            // either.
                            case ServerType.FrontServer: toolStripMenuItem_ConnectTradeServer_Click(null, null); break;
                            // Server types other than the three listed cases match no case, and
                            // nothing is connected or disconnected.
                            case ServerType.MarketServerStock: toolStripMenuItem_ConnectMarketServer_Click(null, null); break;
                            case ServerType.MarketServerFutures: toolStripMenuItem_ConnectFuturesServer_Click(null, null); break;
                        }
                    }
                    else if (info.InfoType == InfoType.WarningInfo_AllServerConnect)
                    {
                        switch (tempServerType)
                        {
                            case ServerType.FrontServer: toolStripMenuItem_DisConnectTradeServer_Click(null, null); break;
                            case ServerType.MarketServerStock: toolStripMenuItem_DisConnectMarketServer_Click(null, null); break;
                            case ServerType.MarketServerFutures: toolStripMenuItem_DisConnectFuturesServer_Click(null, null); break;
                        }
                    }
                }
                else if (sender is BaseLib.TelnoRio.Communication.FormWarningInfo)
                {
                    // FormWarningInfo here is the fully qualified BaseLib.ShZd.Communication type.
                    // Because this branch matches first, that type's messages never reach the
                    // later "sender is FormWarningInfo" branch when the names refer to the same
                    // class.
                    ServerType tempServerType = (ServerType)info.Info;
                    if (info.InfoType == InfoType.Open_Server_Connect)
                    {
                        switch (tempServerType)
                        {
                            case ServerType.FrontServer: toolStripMenuItem_ConnectTradeServer_Click(null, null); break;
                            case ServerType.MarketServerStock: toolStripMenuItem_ConnectMarketServer_Click(null, null); break;
                            case ServerType.MarketServerFutures: toolStripMenuItem_ConnectFuturesServer_Click(null, null); break;
                        }
                    }
                }
                else if (sender is BaseLib.Menu.ZDCommonMenu)
                {
                    // info.Info must be non-null for every ZDCommonMenu message, or ToString
                    // throws before any branch runs.
                    string tempString = info.Info.ToString();
                    if (info.InfoType == InfoType.Common_ZDSwitchTitleToolMenu_Click)
                    {
                        // Tool-menu items are matched by their exact item-name strings, and an
                        // unknown name does nothing. Every handler is called with null sender and
                        // event args.
                        if (tempString == "toolStripMenuItem_paramset")
                        {
                            参数设置ToolStripMenuItem_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_defaultvolset")
                        {
                            toolStripMenuItem_OrderNum_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_selfconfigexport")
                        {
                            ToolStripMenuItem_SelfExport_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_selfconfigimport")
                        {
                            ToolStripMenuItem_SelfImport_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_ServerSelection")
                        {
                            ToolStripMenuItem_ServerSelection_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_alertstock")
                        {
                            toolStripMenuItem_alarmManage_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_stockHK")
                        {
                            // The help files are resolved from the current working directory, not
                            // the executable folder. They are not found if the working directory
                            // has changed.
                            Process.Start(Directory.GetCurrentDirectory() + "\\config\\Help_Stock.chm");
                        }
                        else if (tempString == "toolStripMenuItem_futures")
                        {
                            Process.Start(Directory.GetCurrentDirectory() + "\\config\\Help_Futures.chm");
                        }
                        else if (tempString == "toolStripMenuItem_ImportentNotice")
                        {
                            ToolStripMenuItem_ImportantStatement_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_Net")
                        {
                            // The main menus are closed before the website handler runs, so no
                            // open menu remains over whatever that handler shows.
                            closeMainAllMenu();
                            官方网站ToolStripMenuItem_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_Update")
                        {
                            this.关于我们ToolStripMenuItem_Click(null, null);
                        }
                        else if (tempString == "toolStripMenuItem_maker")
                        {
                            // Form key 1064 keeps a single market-maker window. A second request
                            // does nothing while one exists.
                            if (!GlobalFunctions.FormIsExist(1064))
                            {
                                ValneNia.FormMakerMain formMakerMain = new ValneNia.FormMakerMain();
                                formMakerMain.AllowEndUserDocking = false;
                                // Messages from the market-maker window come back into this
                                // handler and are handled by the FormMakerMain branch in the third
                                // stage.
                                formMakerMain.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                                // The floating window starts at the switch menu's top edge, spans
                                // the main window width, and takes the dock panel height.
                                System.Drawing.Rectangle dockTo = new System.Drawing.Rectangle(0, zdSwitchMenu1.Location.Y, this.Width, this.dockPanel.Height);
                                // The form is registered before Show, so FormIsExist(1064) already
                                // sees it during showing.
                                GlobalFunctions.AddForm(formMakerMain);
                                // Show with DockState.Float and the dockTo rectangle floats the
                                // window over the dock panel instead of docking it into a pane.
                                formMakerMain.Show(dockPanel, DockState.Float, dockTo);
                            }
                        }
                    }
                    else if (info.InfoType == InfoType.Common_ZDSwitchTitleMenu_Click)
                    {
                        // For title-menu clicks, the pre-step at the top of this method has
                        // already reset the drawing state and refreshed the chart before
                        // doMenulist runs.
                        doMenulist(tempString);
                    }
                    else if (info.InfoType == InfoType.Common_ZDSwitchButtonMenu_Click)
                    {
                        doMenulist(tempString);
                    }

                }
                else if (sender is Type)
                {
                    // Some menus raise events with a Type object as sender instead of an instance,
                    // so they are matched by type equality.
                    Type tempType = (Type)sender;
                    if (tempType.Equals(typeof(BaseLib.Menu.ZDPlateMenu)))
                    {
                        if(info.InfoType == InfoType.Common_ShowHide_Plate_MainMenu)
                        {
                            // The payload is an '@'-separated string with at least three parts.
                            // Fewer parts throw IndexOutOfRange, which the outer catch logs.
                            string[] plateParts = info.Info.ToString().Split('@');
                            // Example: a payload of "A@B@C" becomes PlateInfo("A","B","C"), and
                            // any parts after the third are ignored. The payload in info is
                            // replaced before forwarding, so the caller's event argument changes
                            // too.
                            info.Info = new FenneLio.PlateInfo(plateParts[0],plateParts[1],plateParts[2]);
                            // Only FormAllMarket windows reached through the default layout's
                            // handler receive the plate info. The generic SendInfoToFrom picks
                            // them by type.
                            BaseLib.GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FenneLio.FormAllMarket>(info);
                        }
                    }
                    else if (tempType.Equals(typeof(BaseLib.Menu.ZDStockFutureMenu)))
                    {
                        if (info.InfoType == InfoType.SelectMarket_Send_StockInfo)
                        {
                            // The stock selection from the stock/futures menu is forwarded
                            // unchanged to the same FormAllMarket windows.
                            BaseLib.GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FenneLio.FormAllMarket>(info);
                        }
                    }
                    else if(tempType.Equals(typeof(BaseLib.Menu.ZDLoginMenu)))
                    {
                        if(info.InfoType == 1222)
                        {
                            // Values other than 1, 2 or 3 are ignored.
                            switch(GlobalFunctions.PaseInt(info.Info.ToString()))
                            {
                                case 1:MenuButtonOption_MenuButton_RegisterLink_Click(null, null);break;
                                case 2:MenuButtonOption_MenuButton_ForgetLink_Click(null, null);break;
                                case 3:OpenFormHoldAll();break;
                            }
                        }
                    }
                }
                else if (sender is BaseLib.UITools.ZDHoldInfoControl)//持仓窗口
                {
                    if (info.InfoType == InfoType.SelfDefineManage_Send_OrderInfo)
                    {
                        // The hold control's self-define message resets the self-defined menu and
                        // tabs, the same as the FormSelfDefineManage branch further down.
                        RstSelfDefineMenuAndTab();
                    }
                }
                else if (sender is BaseLib.ZDToolbarControl 
                    || sender is BaseLib.ZDSwitchTitleMenu
                    || sender is BaseLib.ZDSwitchButtonMenu
                    || sender is BaseLib.ZDSwitchTitleToolMenu)
                {
                    // All four top-menu control types share DoTopMenuAction. It receives the
                    // sender so that it can tell them apart.
                    DoTopMenuAction(sender, info);
                }
                else if (sender is BaseLib.ZDToolMenuControl)
                {
                    DoToolMenuAction(sender, info);
                }
                else if (sender is BaseLib.CommonForm.FormSecurityCertificate)
                {
                    if (info.InfoType == InfoType.Common_SendApply)
                    {
                        // The as cast gives null for a payload that is not a NetInfo, and that
                        // value is passed on unchanged.
                        NetInfo tempNetInfo = info.Info as NetInfo;
                        // The certificate message is sent directly on frontServerObj with both
                        // flags true, bypassing mainLogicObj.
                        frontServerObj.sendData(tempNetInfo, true, true);
                    }else if(info.InfoType == InfoType.ModifyPWD)
                    {
                        // pwdWin is a field and is overwritten on each request. It is set back to
                        // null only when the dialog returns OK.
                        pwdWin = new VelnoVik.FormModifyPassword();
                        // The payload must be a boxed TradeType. The dialog is set to change the
                        // security question only.
                        pwdWin.userType = (TradeType)info.Info;
                        pwdWin.isModifyQuestionOnly = true;
                        // The password dialog's own ModifyPWD message re-enters this handler. It
                        // then matches the FormModifyPassword branch, which sends it through
                        // doModifyOWD.
                        pwdWin.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        if (pwdWin.ShowDialog() == DialogResult.OK)
                        {
                            pwdWin = null;
                        }
                    }
                }else if(sender is BaseLib.ZDFundDisplayControl)
                {
                    if (info.InfoType == InfoType.Open_Server_Connect)//打开持仓明细
                    {
                        // The return skips the third and fourth stages for this message. A
                        // ZDFundDisplayControl message with any other InfoType continues to them.
                        this.OpenFormHoldDisplay();
                        return;
                    }
                }

                // Third stage: a separate if-chain, so a sender can be handled both above and
                // here.
                if (sender is SystemLogin.FormLogin || sender is SystemLogin.FormLoginDirect)
                {
                    // Both login form types share DoLoginAction, which receives only the InfoData
                    // and not the sender.
                    DoLoginAction(info);
                }
                else if (sender is SystemLogin.FormStockCNLogin)
                {
                    if (info.InfoType == InfoType.SystemLogin)
                    {
                        // The login request is stored globally before the server objects are
                        // replaced, so later steps can read it from LoginData.
                        GlobalValues.LoginData = info.Info as NetInfo;
                        // The front and market server objects are replaced with placeholders
                        // before the StockCN login goes out through the wrapper, not through a
                        // network connection.
                        frontServerObj = new FrontServerObj(null, 0, this, false, true, "");
                        marketServerObj = new MarketServerObj(null, "", ServerType.MarketServerStock, this, false, false, false, "");
                        StockCNLib.StockCNWrapper.SendMessage(info.Info as NetInfo);
                        // The trade-time request goes out only when the all-server object exists
                        // and reports itself connected. Otherwise it is skipped without retry.
                        if (allServerObj != null && allServerObj.connectedFlag)
                        {
                            allServerObj.requestTradeTime();
                        }
                    }
                    else if (info.InfoType == InfoType.SystemLogin_Send_InitFormMainDisplay)
                    {
                        // 1063 arrives off the UI thread, so the form display and the disposal of
                        // the login dialog are marshalled with Invoke.
                        this.Invoke(new Action(() =>
                        {
                            initMainFormDisplay();
                            // the A-share start trades on its own ticket (the switch menu's 沪深交易)
                            OpenTradeStockCN();
                            if (stockCNlogin != null)
                            {
                                // Setting DialogResult before Close lets a modal ShowDialog on the
                                // login return OK. The field is cleared so the dialog is not
                                // disposed twice.
                                stockCNlogin.DialogResult = DialogResult.OK;
                                stockCNlogin.Close();
                                stockCNlogin.Dispose();
                                stockCNlogin = null;
                            }
                        }));
                    }
                }
                else if (sender is VelnoVik.FormTradeStockCNOld && info.InfoType == InfoType.TradeStockCN_Send_OrderInfo)
                {
                    // the A-share ticket's order goes out as the other A-share order paths send theirs
                    if (GlobalValues.isTradeStockCN)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                    else
                    {
                        // Without isTradeStockCN the order is first recorded through
                        // frontServerObj and then handed to the StockCN wrapper. The drag-order,
                        // lightning and market-maker paths use the same two steps.
                        frontServerObj.InsertDataByWeituoInfo(info.Info as NetInfo);
                        StockCNLib.StockCNWrapper.SendMessage(info.Info as NetInfo);
                    }
                }
                else if (sender is BaseLib.FormKeySpirit)
                {
                    if (info.InfoType == InfoType.SelectMarket_Send_StockInfo)
                    {
                        BaseLib.StockInfo keyStockInfo = info.Info as BaseLib.StockInfo;
                        if (keyStockInfo != null)
                        {
                            // Key-spirit picks go to an open contract-selection form (2020) first,
                            // then to the quantity-setting list (1042). The global selected stock
                            // changes only when neither form is open.
                            if (GlobalFunctions.FormIsExist(2020))
                            {
                                (GlobalFunctions.getFormByFormKey(2020) as FenneLio.FormSelectHeYue).SearchNode(keyStockInfo);
                            }
                            else if (GlobalFunctions.FormIsExist(1042))
                            {
                                (GlobalFunctions.getFormByFormKey(1042) as VelnoVik.FormXiaDanNumSetList).searchNode(keyStockInfo.code);
                            }
                            else
                            {
                                // The payload becomes the global selection first, and then
                                // selectStockByStockInfo is called with the same StockInfo and
                                // true.
                                GlobalValues.currSelectedStockInfo = info.Info as BaseLib.StockInfo;
                                selectStockByStockInfo(info.Info as BaseLib.StockInfo, true);
                            }
                        }
                    }
                }
                else if (sender is VelnoVik.FormDragOrder)
                {
                    if (info.InfoType == InfoType.DragOrder_Send_OrderInfo)
                    {
                        NetInfo orderInfo = info.Info as NetInfo;
                        // For orders, todayCanUse carries the trade-user type that picks the
                        // channel. StockCN goes out through the front server or the StockCN
                        // wrapper. Inner-exchange futures go through the CITT connection only when
                        // InnerTradeFlag is off. Everything else goes through the front server.
                        if (orderInfo.todayCanUse == VelnoVik.FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                            }
                            else
                            {
                                // The order is recorded locally first so the wrapper's later reply
                                // can be matched to it.
                                frontServerObj.InsertDataByWeituoInfo(orderInfo);
                                StockCNLib.StockCNWrapper.SendMessage(orderInfo);
                            }
                        }
                        else if (!GlobalValues.InnerTradeFlag && orderInfo.todayCanUse == VelnoVik.FormTradeFuturesCN.userType
                            && GlobalFunctions.isInnerFuturesContract(orderInfo.exchangeCode))
                        {
                            // Example: with InnerTradeFlag false, todayCanUse equal to
                            // FormTradeFuturesCN.userType and an inner-contract exchange, the
                            // order goes to CITT. The same order with InnerTradeFlag true goes to
                            // the front server.
                            frontServerConnectionObj_CITT.PlaceOrder(orderInfo);
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                        }
                    }
                    // This is a new if-chain, separate from the 1085 check, so a 1085 message also
                    // reaches the final else and is passed to DoTradeAll.
                    if (info.InfoType == 9001)
                    {
                        GlobalValues.CurrentLayoutForm.OpenClickOrderForm();
                    }
                    else if (info.InfoType == InfoType.ModifyStockHK_Send_ModifyInfo)
                    {
                        NetInfo modifyInfo = info.Info as NetInfo;
                        // Drag-order modifies go straight to frontServerObj. Unlike the modify
                        // dialogs' branches, no window is closed afterwards.
                        frontServerObj.doModifyStockHK(modifyInfo);
                    }
                    else if (info.InfoType == InfoType.ModifyFutures_Send_ModifyInfo)
                    {
                        NetInfo modifyInfo = info.Info as NetInfo;
                        frontServerObj.doModifyFutures(modifyInfo);
                    }
                    else if (info.InfoType == InfoType.DragOrder_Send_OrderYinSunInfo)
                    {
                        NetInfo sendInfo = info.Info as NetInfo;
                        // YinSun requests from the drag form are sent with the first flag false
                        // and the second true.
                        mainLogicObj.SendDataToFrontServer(sendInfo, false, true);
                    }
                    else if (info.InfoType == InfoType.DragOrder_Send_CancelInfoFutures)
                    {
                        WeiTuoInfo cancelInfo = info.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderFutures(cancelInfo);
                    }
                    else if (info.InfoType == InfoType.DragOrder_Send_CancelInfoFuturesInner)
                    {
                        WeiTuoInfo cancelInfo = info.Info as WeiTuoInfo;
                        // The inner futures cancel goes through the front server when
                        // InnerTradeFlag is set, and through the CITT connection otherwise. This
                        // is the reverse sense of the order routing above.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            frontServerObj.doCancelOrderFutures(cancelInfo);
                        }
                        else
                        {
                            frontServerConnectionObj_CITT.CancelOrder(cancelInfo);
                        }
                    }
                    else if (info.InfoType == InfoType.DragOrder_Send_CancelInfoStockHK)
                    {
                        WeiTuoInfo cancelInfo = info.Info as WeiTuoInfo;
                        // The second argument separates 1086 (0) from 1136 (1) on the same HK
                        // cancel call.
                        frontServerObj.doCancelOrderStockHK(cancelInfo, 0);
                    }
                    else if (info.InfoType == InfoType.DragOrder_Send_CancelInfoStockCN)
                    {
                        WeiTuoInfo cancelInfo = info.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderStockCN(cancelInfo);
                    }
                    else if (info.InfoType == InfoType.DragOrder_Send_CancelInfoStockAM)
                    {
                        WeiTuoInfo cancelInfo = info.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderStockHK(cancelInfo, 1);
                    }
                    else if (info.InfoType == InfoType.OrderList_Send_CancelInfoStockAll)
                    {
                        // The payload must be a boxed TradeType, which is passed to the stock
                        // cancel-all call.
                        frontServerObj.doCancelOrderStockAll((TradeType)info.Info);
                    }
                    else if (info.InfoType == InfoType.SystemLogin)
                    {
                        NetInfo loginInfo = info.Info as NetInfo;
                        // For logins, clientNo picks the path. StockCN goes through the front
                        // server or the wrapper, spot gold connects with the stored server and
                        // credentials, and all others go through the front server.
                        if (loginInfo.clientNo == VelnoVik.FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(loginInfo, true, true);
                            }
                            else
                            {
                                StockCNLib.StockCNWrapper.SendMessage(loginInfo);
                            }
                        }
                        else if (loginInfo.clientNo == VelnoVik.FormTradeSpotGoldOld.userType)
                        {
                            // With no current login server selected, the spot login request is
                            // dropped silently.
                            if (GlobalValues.currentLoginServerInfo != null)
                            {
                                // The spot login ignores the NetInfo payload. It connects with the
                                // stored server entry and the stored user name and password.
                                string ip = GlobalValues.currentLoginServerInfo.IP;
                                string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                                string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                                string userName = GlobalValues.currentLoginUserName;
                                string userPwd = GlobalValues.currentLoginUserPwd;
                                doConnectAndLoginServerSpot(ip, brokerId, userName, userPwd, marketIp);
                            }
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(loginInfo, true, true);
                        }
                    }
                    else if (info.InfoType == InfoType.SystemLoginFuturesInner)
                    {
                        // The inner-futures login also ignores the payload, and it is dropped when
                        // no login server is selected.
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string ip = GlobalValues.currentLoginServerInfo.IP;
                            string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                            string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;
                            doConnectAndLoginFuturesInner(ip, brokerId, userName, userPwd, marketIp);
                        }
                    }
                    else if (info.InfoType == InfoType.TradeFuturesInner_Send_OrderInfo)
                    {
                        // Orders with this InfoType always go to CITT, whatever InnerTradeFlag
                        // says, unlike the drag-order routing above.
                        frontServerConnectionObj_CITT.PlaceOrder(info.Info as NetInfo);
                    }
                    else
                    {
                        // All remaining drag-order messages go to DoTradeAll, so a code with no
                        // branch in this chain is still handled there.
                        DoTradeAll(info);
                    }
                }
                else if (sender is VelnoVik.FormChaoDan)
                {
                    if (info.InfoType == InfoType.ChaoDan_Send_OrderInfo)
                    {
                        // The ChaoDan order and cancel are skipped only for inner futures
                        // contracts of the FuturesCN user when InnerTradeFlag is off. No other
                        // path handles those here.
                        if (GlobalValues.InnerTradeFlag || (info.Info as NetInfo).todayCanUse != VelnoVik.FormTradeFuturesCN.userType
                            || !GlobalFunctions.isInnerFuturesContract((info.Info as NetInfo).exchangeCode))
                        {
                            mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, false, true);
                        }
                    }
                    else if (info.InfoType == InfoType.ChaoDan_Send_CancelInfoFutures)
                    {
                        // With InnerTradeFlag false, the check reads the payload as a NetInfo
                        // while the cancel reads it as a WeiTuoInfo. This path therefore needs a
                        // payload that can be used as both.
                        if (GlobalValues.InnerTradeFlag || (info.Info as NetInfo).todayCanUse != VelnoVik.FormTradeFuturesCN.userType
                            || !GlobalFunctions.isInnerFuturesContract((info.Info as NetInfo).exchangeCode))
                        {
                            frontServerObj.doCancelOrderFutures(info.Info as WeiTuoInfo);
                        }
                    }
                    else if (info.InfoType == InfoType.ChaoDan_Send_DelYingSunFutures)
                    {
                        // Deleting a futures YingSun set from the ChaoDan form is always sent,
                        // with both flags true and no inner-contract check.
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                }
                else if (sender is VelnoVik.FormModifyStockHK)
                {
                    if (info.InfoType == InfoType.ModifyStockHK_Send_ModifyInfo)
                    {
                        NetInfo modifyInfo = info.Info as NetInfo;
                        frontServerObj.doModifyStockHK(modifyInfo);
                        // The modify dialog is closed on the UI thread after the request has been
                        // sent, and the outcome of the send is not awaited.
                        this.Invoke(new Action(() =>
                        {
                            (sender as VelnoVik.FormModifyStockHK).Close();
                        }));
                    }
                }
                else if (sender is VelnoVik.FormModifyStockAM)
                {
                    if (info.InfoType == InfoType.ModifyStockAM_Send_ModifyInfo)
                    {
                        NetInfo modifyInfo = info.Info as NetInfo;
                        // The AM modify follows the HK pattern: the request is sent first, and
                        // then the dialog is closed on the UI thread.
                        frontServerObj.doModifyStockAM(modifyInfo);
                        this.Invoke(new Action(() =>
                        {
                            (sender as VelnoVik.FormModifyStockAM).Close();
                        }));
                    }
                }
                else if (sender is VelnoVik.FormModifyStockCN)
                {
                    if (info.InfoType == InfoType.ModifyStockCN_Send_ModifyInfo)
                    {
                        NetInfo modifyInfo = info.Info as NetInfo;
                        // The CN modify follows the same send-then-close order through Invoke.
                        frontServerObj.doModifyStockCN(modifyInfo);
                        this.Invoke(new Action(() =>
                        {
                            (sender as VelnoVik.FormModifyStockCN).Close();
                        }));
                    }
                }
                else if (sender is VelnoVik.FormModifyFutures)
                {
                    if (info.InfoType == InfoType.ModifyFutures_Send_ModifyInfo)
                    {
                        NetInfo modifyInfo = info.Info as NetInfo;
                        // The order is looked up by exchange code, the split char and the system
                        // code. If it is missing, the modify is logged and the whole handler
                        // returns without sending.
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoBySystemNo(modifyInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + modifyInfo.systemCode);
                        if (weituo == null)
                        {
                            GlobalFunctions.logOperation("委托数据没找到，改单操作失败！key=" + modifyInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + modifyInfo.systemCode);
                            return;
                        }
                        // For strategy orders, the manual modify is logged against the strategy
                        // leg that matches by code and exchange before the request is sent. detail
                        // may be null when no leg matches.
                        if (!string.IsNullOrEmpty(weituo.strategyId) && weituo.strategyWeituoInfo != null)
                        {
                            ModifyInfo modify = new ModifyInfo();
                            // MyReadString fills a ModifyInfo from the payload's infoT text, so
                            // the strategy log records the new modify price and not the order's
                            // old price.
                            modify.MyReadString(modifyInfo.infoT);
                            BaseLib.StrategyCombination strategy = weituo.strategyWeituoInfo.strategyInfo;
                            BaseLib.StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => p.code == weituo.code && p.exchangeNo == weituo.jiaoyisuo_code);
                            strategyTriggerLogic.logOrder(weituo, strategy, detail, StrategyActionType.BeiDongManualModify, modify.modifyPrice, "");
                        }
                        // The request is sent only after the strategy logging step. Every modify
                        // that reaches this point closes its dialog through Invoke.
                        frontServerObj.doModifyFutures(modifyInfo);
                        this.Invoke(new Action(() =>
                        {
                            (sender as VelnoVik.FormModifyFutures).Close();
                        }));
                    }
                }
                else if (sender is VelnoVik.FormModifyStrategy)
                {
                    if (info.InfoType == InfoType.ModifyStrategy_Send_ModifyInfo)
                    {
                        WeiTuoInfo modifyWeituo = info.Info as WeiTuoInfo;
                        // Strategy order modifies are handed to strategyHandleObj with the
                        // WeiTuoInfo payload. No server call is made here.
                        strategyHandleObj.ModifyOrder(modifyWeituo);
                    }
                }
                else if (sender is VelnoVik.FormModifyPassword)
                {
                    if (info.InfoType == InfoType.ModifyPWD)
                    {
                        NetInfo pwdInfo = info.Info as NetInfo;
                        // The NetInfo payload from the password dialog goes directly to
                        // frontServerObj.
                        frontServerObj.doModifyOWD(pwdInfo);
                    }
                }
                else if (sender is FenneLio.FormStrategyList)
                {
                    if (info.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
                    {
                        requestMarket();
                    }
                    else if (info.InfoType == InfoType.FuturesList_Send_OpenTradeFutures)
                    {
                        // The market-list document is looked up before the key check. When it is
                        // null, the panel check is skipped and the strategy form is activated.
                        BaseLib.DummyDoc marketListDoc = getMarketListWinDoc();
                        // The payload must be a boxed int form key, or the unboxing throws.
                        int strategyFormKey = (int)info.Info;
                        // If the strategy form does not exist, 1061 does nothing.
                        if (GlobalFunctions.FormIsExist(strategyFormKey))
                        {
                            FormInterface strategyForm = GlobalFunctions.getFormByFormKey(strategyFormKey);
                            // useNewTradeFlag decides which strategy form type the key is expected
                            // to hold. An as cast to the other type would give null.
                            if (GlobalValues.useNewTradeFlag)
                            {
                                // When the strategy form shares a panel with the market-list
                                // document, activation is skipped so the market list is not
                                // hidden. The new and old strategy forms are checked separately
                                // because they are distinct types.
                                if (marketListDoc != null && isSamePanel(marketListDoc, strategyForm as VelnoVik.FormTradeStrategy))
                                {
                                    // This return leaves Info_InfoHandler entirely, not just this
                                    // branch, so the fourth stage does not run for the message.
                                    return;
                                }
                                // The form is first brought forward, and only then told that it
                                // was activated.
                                activeWindow(strategyForm as VelnoVik.FormTradeStrategy);
                                (strategyForm as VelnoVik.FormTradeStrategy).WindowActived();
                            }
                            else
                            {
                                if (marketListDoc != null && isSamePanel(marketListDoc, strategyForm as VelnoVik.FormTradeStrategyOld))
                                {
                                    return;
                                }
                                activeWindow(strategyForm as VelnoVik.FormTradeStrategyOld);
                                (strategyForm as VelnoVik.FormTradeStrategyOld).WindowActived();
                            }
                        }
                    }
                    else if (info.InfoType == InfoType.Market_Send_Message_OpenPicKLine)
                    {
                        // Chart-open requests from the strategy list reuse the left-menu action
                        // codes for K-line, tick and minute charts.
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_PicKLine);
                    }
                    else if (info.InfoType == InfoType.Market_Send_Message_OpenPicTicks)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_PicTick);
                    }
                    else if (info.InfoType == InfoType.Market_Send_Message_OpenPicMinute)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_PicMinute);
                    }
                }
                else if (sender is VelnoVik.FormMsgDanTui)
                {
                    if (info.InfoType == InfoType.StrategyDanTui_Send_UpdateStatus)
                    {
                        // These direct casts throw at once on a wrong payload type, unlike the as
                        // casts in most other branches. The outer catch logs the error.
                        WeiTuoInfo danTuiWeituo = (WeiTuoInfo)info.Info;
                        // Only the order's strategyWeituoInfo is passed to the status update, not
                        // the order itself.
                        strategyTriggerLogic.updateStrategyOrderStatus(danTuiWeituo.strategyWeituoInfo);
                    }
                    else if (info.InfoType == InfoType.StrategyDanTui_Send_ZhuiDan)
                    {
                        WeiTuoInfo danTuiWeituo = (WeiTuoInfo)info.Info;
                        strategyTriggerLogic.BeiDongZhuiDan(danTuiWeituo);
                    }
                    else if (info.InfoType == InfoType.StrategyDanTui_Send_PingZhuDong)
                    {
                        WeiTuoInfo danTuiWeituo = (WeiTuoInfo)info.Info;
                        strategyTriggerLogic.manualPingZhuDong(danTuiWeituo);
                    }
                    else if (info.InfoType == InfoType.StrategyDanTui_Send_DelDanTuiWin)
                    {
                        // 1144 carries the closing FormMsgDanTui. Its link is cleared only if that
                        // window is still the one attached to the matching strategy order, so a
                        // newer message window is not detached.
                        StrategyWeiTuoLogic weituoLogic = strategyTriggerLogic.strategyWeituoLogicList.FirstOrDefault(p => p.weituo == (info.Info as VelnoVik.FormMsgDanTui).weituoInfo);
                        if (weituoLogic != null && weituoLogic.msgWin == (info.Info as VelnoVik.FormMsgDanTui))
                        {
                            weituoLogic.msgWin = null;
                        }
                    }
                }
                else if (sender is FenneLio.FormPicTicks)
                {
                    if (info.InfoType == InfoType.TYP_SEND_MESSAGE_FROM_SUB)
                    {
                        // The sub-window message is wrapped into a new NetInfo that has only the
                        // SENDMSG code and the message's serialized text set.
                        ZDMessage message = (ZDMessage)info.Info;
                        NetInfo msgInfo = new NetInfo();
                        msgInfo.code = CommandCode.SENDMSG;
                        msgInfo.infoT = message.MyToString();
                        // History requests for both futures market types go to the futures history
                        // server, and all others go to the stock one.
                        if ((sender as FenneLio.FormPicTicks).stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                            || (sender as FenneLio.FormPicTicks).stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            historyServerObj.requestHistoryMarket(msgInfo);
                        }
                        else
                        {
                            historyServerObjStock.requestHistoryMarket(msgInfo);
                        }
                    }
                    else if (info.InfoType == 1083)
                    {
                        // Code 1083 carries a KeyEventArgs. The log text always names F6 whatever
                        // key the args hold, and the args are replayed through doKeyDownUp with
                        // this form as sender.
                        KeyEventArgs keyArgs = info.Info as KeyEventArgs;
                        if (keyArgs != null)
                        {
                            GlobalFunctions.logOperation("Tick图发送" + Keys.F6.ToString() + "给主窗体！");
                            doKeyDownUp(this, keyArgs);
                        }
                    }
                    else if (info.InfoType != InfoType.Pic_Mess_Type_KeyPress && info.InfoType != InfoType.Pic_Mess_Type_KeyEnter
                        && info.InfoType != InfoType.Pic_Mess_Type_KeyEsc)
                    {
                        // KeyPress, KeyEnter and KeyEsc from the tick chart are filtered out by
                        // the test above. All other codes are tested below in order.
                        if (info.InfoType == InfoType.Pic_Mess_Type_SelectedFrom)
                        {
                            // The selected chart becomes the target of the title-menu pre-step at
                            // the top of this method and of other code that reads selectedControl.
                            BaseLib.FormFunction.selectedControl = sender as FormInterface;
                        }
                        else if (info.InfoType == 1171)
                        {
                            doAfterPicClosed();
                        }
                        else if (info.InfoType == InfoType.TYPE_SNED_MESSAGE_FORMCLOSED)
                        {
                            // LoadFormList is indexed by form key, not by position. Entries are
                            // therefore matched by value and removed by their own key.
                            foreach (var entry in GlobalValues.LoadFormList)
                            {
                                // The comparison is by reference, because info.Info is typed
                                // object. The first matching entry is removed and the loop stops,
                                // so only one entry goes per message.
                                if (entry.Value == info.Info)
                                {
                                    FormInterface removedForm;
                                    // The selection is cleared together with the removal so that
                                    // no later message targets the closed chart.
                                    GlobalValues.LoadFormList.TryRemove(entry.Key, out removedForm);
                                    BaseLib.FormFunction.selectedControl = null;
                                    break;
                                }
                            }
                        }
                        else if (info.InfoType == InfoType.TradeFutures_Send_OrderInfo || info.InfoType == InfoType.TradeStockHK_Send_OrderInfo || info.InfoType == InfoType.TradeStockCN_Send_OrderInfo)
                        {
                            // Futures, HK and CN orders placed from the chart share one
                            // front-server call with both flags true.
                            mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                        }
                        else if (info.InfoType == InfoType.TradeFuturesInner_Send_OrderInfo)
                        {
                            frontServerConnectionObj_CITT.PlaceOrder(info.Info as NetInfo);
                        }
                        else if (info.InfoType == InfoType.MainForm_Send_FillOrder && !GlobalValues.useNewTradeFlag)
                        {
                            // The tick chart pushes the clicked depth string to the old-style
                            // trade forms only when useNewTradeFlag is off. Each form is checked
                            // by key before it is cast.
                            if (GlobalFunctions.FormIsExist(1022))
                            {
                                (GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld).fillFiveOrderDataPic(info.Info as string);
                            }
                            // The guard checks key 1044, while the lookup uses
                            // FormTradeStockNew.FORM_KEY. The as cast result is used directly, so
                            // the form found there must be a FormTradeStockNew or the call throws.
                            if (GlobalFunctions.FormIsExist(1044))
                            {
                                (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew).fillFiveOrderDataPic(info.Info as string);
                            }
                            if (GlobalFunctions.FormIsExist(1046))
                            {
                                (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld).fillFiveOrderDataPic(info.Info as string);
                            }
                            // The fills run one after another without their own try. If one form
                            // throws, the remaining forms are skipped for this message.
                            if (GlobalFunctions.FormIsExist(1023))
                            {
                                (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld).fillFiveOrderDataPic(info.Info as string);
                            }
                            if (GlobalFunctions.FormIsExist(1020))
                            {
                                (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld).fillFiveOrderDataPic(info.Info as string);
                            }
                            if (GlobalFunctions.FormIsExist(1021))
                            {
                                (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld).fillFiveOrderDataPic(info.Info as string);
                            }
                        }
                    }
                }
                else if (sender is FenneLio.FormPicMinute)
                {
                    if (info.InfoType == InfoType.TYP_SEND_MESSAGE_FROM_SUB)
                    {
                        ZDMessage message = (ZDMessage)info.Info;
                        NetInfo msgInfo = new NetInfo();
                        msgInfo.code = CommandCode.SENDMSG;
                        msgInfo.infoT = message.MyToString();
                        if ((sender as FenneLio.FormPicMinute).stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                            || (sender as FenneLio.FormPicMinute).stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            historyServerObj.requestHistoryMarket(msgInfo);
                        }
                        else
                        {
                            historyServerObjStock.requestHistoryMarket(msgInfo);
                        }
                    }
                    else if (info.InfoType == InfoType.MinuteChart_Send_SelectConditionOrder)
                    {
                        // Condition-order selections from the minute chart are forwarded only when
                        // form 1004 exists. Otherwise they are dropped.
                        if (GlobalFunctions.FormIsExist(1004))
                        {
                            SendInfoToFrom(1004, info);
                        }
                    }
                    else if (info.InfoType != InfoType.TYPE_SEND_MESSAGE_KEY_PRESS)
                    {
                        // KEY_PRESS is excluded from this whole chain. KeyEnter and KeyEsc are
                        // excluded from the inner part below.
                        if (info.InfoType == 1083)
                        {
                            KeyEventArgs keyArgs = info.Info as KeyEventArgs;
                            if (keyArgs != null)
                            {
                                GlobalFunctions.logOperation("分时图发送" + Keys.F6.ToString() + "给主窗体！");
                                doKeyDownUp(this, keyArgs);
                            }
                        }
                        else if (info.InfoType != InfoType.Pic_Mess_Type_KeyEnter && info.InfoType != InfoType.Pic_Mess_Type_KeyEsc)
                        {
                            // The minute chart tests 1171 before SelectedFrom, while the tick
                            // chart tests them the other way round. Both are equality tests, so
                            // the result is the same.
                            if (info.InfoType == 1171)
                            {
                                doAfterPicClosed();
                            }
                            else if (info.InfoType == InfoType.Pic_Mess_Type_SelectedFrom)
                            {
                                BaseLib.FormFunction.selectedControl = sender as FormInterface;
                            }
                            else if (info.InfoType == InfoType.TYPE_SNED_MESSAGE_FORMCLOSED)
                            {
                                foreach (var entry in GlobalValues.LoadFormList)
                                {
                                    if (entry.Value == info.Info)
                                    {
                                        FormInterface removedForm;
                                        GlobalValues.LoadFormList.TryRemove(entry.Key, out removedForm);
                                        BaseLib.FormFunction.selectedControl = null;
                                        break;
                                    }
                                }
                            }
                            else if (info.InfoType == InfoType.TradeFutures_Send_OrderInfo || info.InfoType == InfoType.TradeStockHK_Send_OrderInfo || info.InfoType == InfoType.TradeStockCN_Send_OrderInfo)
                            {
                                mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                            }
                            else if (info.InfoType == InfoType.TradeFuturesInner_Send_OrderInfo)
                            {
                                frontServerConnectionObj_CITT.PlaceOrder(info.Info as NetInfo);
                            }
                            else if (info.InfoType == InfoType.MainForm_Send_FillOrder)
                            {
                                // Unlike the tick chart, the minute chart fills the trade forms
                                // whether or not useNewTradeFlag is set.
                                if (GlobalFunctions.FormIsExist(1022))
                                {
                                    (GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1044))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1046))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1023))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1020))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1021))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld).fillFiveOrderDataPic(info.Info as string);
                                }
                            }
                            else if (info.InfoType == 1200)
                            {
                                // Code 1200 carries a NewsInfo. Any other payload type makes the
                                // as cast null, and nothing is shown.
                                NewsInfo newsInfo = info.Info as NewsInfo;
                                if (newsInfo != null)
                                {
                                    showStockNewsDetail(newsInfo);
                                }
                            }
                        }
                    }
                }
                else if (sender is FenneLio.FormPicKLine)
                {
                    if (info.InfoType == InfoType.TYP_SEND_MESSAGE_FROM_SUB)
                    {
                        ZDMessage message = (ZDMessage)info.Info;
                        NetInfo msgInfo = new NetInfo();
                        msgInfo.code = CommandCode.SENDMSG;
                        msgInfo.infoT = message.MyToString();
                        if ((sender as FenneLio.FormPicKLine).stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                            || (sender as FenneLio.FormPicKLine).stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            historyServerObj.requestHistoryMarket(msgInfo);
                        }
                        else
                        {
                            historyServerObjStock.requestHistoryMarket(msgInfo);
                        }
                    }
                    else if (info.InfoType == 2007)
                    {
                        // The payload must be a boxed int K-line period.
                        int kLineType = (int)info.Info;
                        // The period taken from the payload is opened with the second argument
                        // true.
                        OpenKLine(kLineType, true);
                    }
                    else if (info.InfoType == InfoType.Pic_Mess_Type_SelectedFrom)
                    {
                        BaseLib.FormFunction.selectedControl = sender as FormInterface;
                    }
                    else if (info.InfoType != InfoType.Pic_Mess_Type_KeyPress)
                    {
                        // Only KeyPress is excluded at this level. KeyEnter and KeyEsc are
                        // excluded by the test below, after 1083 has been handled.
                        if (info.InfoType == 1083)
                        {
                            KeyEventArgs keyArgs = info.Info as KeyEventArgs;
                            if (keyArgs != null)
                            {
                                GlobalFunctions.logOperation("K线图发送" + Keys.F6.ToString() + "给主窗体！");
                                doKeyDownUp(this, keyArgs);
                            }
                        }
                        else if (info.InfoType != InfoType.Pic_Mess_Type_KeyEnter && info.InfoType != InfoType.Pic_Mess_Type_KeyEsc)
                        {
                            if (info.InfoType == 1171)
                            {
                                doAfterPicClosed();
                            }
                            else if (info.InfoType == InfoType.TYPE_SNED_MESSAGE_FORMCLOSED)
                            {
                                foreach (var entry in GlobalValues.LoadFormList)
                                {
                                    if (entry.Value == info.Info)
                                    {
                                        FormInterface removedForm;
                                        GlobalValues.LoadFormList.TryRemove(entry.Key, out removedForm);
                                        BaseLib.FormFunction.selectedControl = null;
                                        break;
                                    }
                                }
                            }
                            else if (info.InfoType == InfoType.TradeFutures_Send_OrderInfo || info.InfoType == InfoType.TradeStockHK_Send_OrderInfo || info.InfoType == InfoType.TradeStockCN_Send_OrderInfo)
                            {
                                mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                            }
                            else if (info.InfoType == InfoType.TradeFuturesInner_Send_OrderInfo)
                            {
                                frontServerConnectionObj_CITT.PlaceOrder(info.Info as NetInfo);
                            }
                            else if (info.InfoType == InfoType.MainForm_Send_FillOrder)
                            {
                                // The K-line chart also fills the trade forms without checking
                                // useNewTradeFlag, the same as the minute chart.
                                if (GlobalFunctions.FormIsExist(1022))
                                {
                                    (GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1044))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1046))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1023))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1020))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld).fillFiveOrderDataPic(info.Info as string);
                                }
                                if (GlobalFunctions.FormIsExist(1021))
                                {
                                    (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld).fillFiveOrderDataPic(info.Info as string);
                                }
                            }
                            else if (info.InfoType == 9001)
                            {
                                // The payload must be a boxed System.Drawing.Point giving where
                                // the K-line menu appears.
                                zdToolbarControl1.ShowKLineMenu((System.Drawing.Point)info.Info);
                            }
                        }
                    }
                }
                else if (sender is WPFFiveTen.FiveTenPic)
                {
                    // Depth updates from the WPF five/ten view reach a wider set of forms than the
                    // chart paths do, including the new-style forms 1047, 1045 and 1051, the AM
                    // form 1024 and the static strategy form. Then they go to the trade frames.
                    if (info.InfoType == InfoType.MainForm_Send_FillOrder && !GlobalValues.useNewTradeFlag)
                    {
                        if (GlobalFunctions.FormIsExist(1022))
                        {
                            (GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1044))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1046))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1023))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld).fillFiveOrderDataPic(info.Info as string);
                        }
                        // Form 1047 is looked up by its literal key, as 1022 and 1024 are. The
                        // other forms are looked up by their FORM_KEY constants.
                        if (GlobalFunctions.FormIsExist(1047))
                        {
                            (GlobalFunctions.getFormByFormKey(1047) as VelnoVik.FormTradeStockCNNew).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1020))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1045))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesNew.FORM_KEY) as VelnoVik.FormTradeFuturesNew).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1021))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1051))
                        {
                            (GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNNew.FORM_KEY) as VelnoVik.FormTradeFuturesCNNew).fillFiveOrderDataPic(info.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist(1024))
                        {
                            (GlobalFunctions.getFormByFormKey(1024) as VelnoVik.FormTradeStockAMOld).fillFiveOrderDataPic(info.Info as string);
                        }
                        // The strategy form is reached through its static StrategyForm instance
                        // instead of a form key, and only while that instance is set.
                        if (VelnoVik.FormStrategy.StrategyForm != null)
                        {
                            VelnoVik.FormStrategy.StrategyForm.fillFiveOrderDataPic(info.Info as string);
                        }
                        // SendInfoToTradeFrm runs last, after every keyed form has been filled,
                        // and receives the whole InfoData and not just the string.
                        SendInfoToTradeFrm(info);
                    }
                }
                else if (sender is FenneLio.FormSetting)
                {
                    // Every message from FormSetting restyles the market list and the charts,
                    // whatever its InfoType.
                    changeMarketListStyle(info);
                    FenneLio.PicFunction.changeStyle();
                }
                else if (sender is VelnoVik.FormTransferAccount)
                {
                    if (info.InfoType == InfoType.TransferMoney_Send_RequestInfo)
                    {
                        NetInfo transferInfo = info.Info as NetInfo;
                        // Transfer requests from the transfer form go through mainLogicObj with
                        // both flags true.
                        mainLogicObj.SendDataToFrontServer(transferInfo, true, true);
                    }
                }
                else if (sender is VelnoVik.search.FormYingSunSet)
                {
                    if (info.InfoType == InfoType.YingSunSet_Send_Message_Set)
                    {
                        NetInfo yingSunInfo = info.Info as NetInfo;
                        // YingSun settings from the full-set form go to the front server. Delete,
                        // open and modify requests are handled locally below.
                        mainLogicObj.SendDataToFrontServer(yingSunInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.HoldFutures_Send_Message_DelYingSunSet)
                    {
                        DelYingSunSet(info.Info as BaseLib.bean.YingSunSetInfo);
                    }
                    else if (info.InfoType == InfoType.HoldFutures_Send_Message_OpenYingSunSet)
                    {
                        // The simple-set and full-set forms open each other. Opening is marshalled
                        // to the UI thread when the message comes from another thread.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                OpenYingSunSimpleSet(info.Info as BaseLib.ChiCangInfo);
                            }));
                        }
                        else
                        {
                            // On the UI thread the simple-set form opens directly. The Invoke path
                            // above does the same work from another thread.
                            OpenYingSunSimpleSet(info.Info as BaseLib.ChiCangInfo);
                        }
                    }
                    else if (info.InfoType == InfoType.HoldFutures_Send_Message_ModifyYingSunSet)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                ModifyYingSunSimpleSet(info.Info as BaseLib.bean.YingSunSetInfo);
                            }));
                        }
                        else
                        {
                            ModifyYingSunSimpleSet(info.Info as BaseLib.bean.YingSunSetInfo);
                        }
                    }
                }
                else if (sender is VelnoVik.search.FormYingSunSimpleSet)
                {
                    if (info.InfoType == InfoType.YingSunSet_Send_Message_Set)
                    {
                        NetInfo yingSunInfo = info.Info as NetInfo;
                        // The simple-set form sends its settings the same way. Its open and modify
                        // requests lead to the full-set form, the reverse of the branch above.
                        mainLogicObj.SendDataToFrontServer(yingSunInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.HoldFutures_Send_Message_DelYingSunSet)
                    {
                        DelYingSunSet(info.Info as BaseLib.bean.YingSunSetInfo);
                    }
                    else if (info.InfoType == InfoType.HoldFutures_Send_Message_OpenYingSunSet)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                OpenYingSunSet(info.Info as BaseLib.ChiCangInfo);
                            }));
                        }
                        else
                        {
                            OpenYingSunSet(info.Info as BaseLib.ChiCangInfo);
                        }
                    }
                    else if (info.InfoType == InfoType.HoldFutures_Send_Message_ModifyYingSunSet)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                ModifyYingSunSet(info.Info as BaseLib.bean.YingSunSetInfo);
                            }));
                        }
                        else
                        {
                            ModifyYingSunSet(info.Info as BaseLib.bean.YingSunSetInfo);
                        }
                    }
                }
                else if (sender is VelnoVik.search.FormConditionSet)
                {
                    if (info.InfoType == InfoType.ConditionSet_Send_Message_Set)
                    {
                        NetInfo conditionInfo = info.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(conditionInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.OrderFutures_Send_Message_DelConditionSet)
                    {
                        // DelConditionSet receives the payload as a ConditionOrderInfo. A payload
                        // of another type is passed as null.
                        DelConditionSet(info.Info as BaseLib.bean.ConditionOrderInfo);
                    }
                }
                else if (sender is FenneLio.FormSelfDefineManage)
                {
                    if (info.InfoType == InfoType.SelfDefineManage_Send_OrderInfo)
                    {
                        // Saving self-defined settings resets the self-defined menu and tabs, the
                        // same as the hold control's message in the second stage.
                        RstSelfDefineMenuAndTab();
                    }
                }
                else if (sender is VelnoVik.FormAccessMoney)
                {
                    if (info.InfoType == InfoType.TransferMoney_Send_DataListInfo)
                    {
                        // FormAccessMoney's list request ignores the payload and always asks for
                        // the StockHK money-apply list.
                        frontServerObj.reqMoneyApplyListStockHK();
                    }
                    else if (info.InfoType == InfoType.TransferMoney_Send_RequestInfo)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                }
                else if (sender is VelnoVik.FormDepositGoods)
                {
                    if (info.InfoType == InfoType.DepositGoods_Send_DataListInfo)
                    {
                        // The deposit-goods list request also ignores the payload and asks only
                        // for the StockHK list.
                        frontServerObj.reqDepositGoodsListStockHK();
                    }
                    else if (info.InfoType == InfoType.DepositGoods_Send_RequestInfo)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                }
                else if (sender is VelnoVik.FormMoneyApply || sender is VelnoVik.FormMoneyTransfer)
                {
                    if (info.InfoType == InfoType.TransferMoney_Send_DataListInfo)
                    {
                        // The payload string is the account's user type and picks which
                        // money-apply list to request. Any other value requests nothing.
                        if (info.Info as string == VelnoVik.FormTradeFutures.userType)
                        {
                            frontServerObj.reqMoneyApplyListFutures();
                        }
                        else if (info.Info as string == VelnoVik.FormTradeStockHK.userType)
                        {
                            frontServerObj.reqMoneyApplyListStockHK();
                        }
                    }
                    else if (info.InfoType == InfoType.TransferMoney_Send_RequestInfo)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.TransferMoney_BankCard_RequestInfo)
                    {
                        // Bank-card list and delete requests go directly through frontServerObj.
                        // Transfer and BOC requests go through mainLogicObj with both flags true.
                        frontServerObj.reqBankCardList(info.Info as NetInfo);
                    }
                    else if (info.InfoType == InfoType.TransferMoney_BankCardDel_RequestInfo)
                    {
                        frontServerObj.delBankCard(info.Info as NetInfo);
                    }
                    else if (info.InfoType == InfoType.TransferMoney_BOC_RequestInfo)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                }
                else if (sender is VelnoVik.FormStockMoney)
                {
                    if (info.InfoType == InfoType.TransferMoney_Send_DataListInfo)
                    {
                        // FormStockMoney repeats the FormMoneyApply handling code for code.
                        if (info.Info as string == VelnoVik.FormTradeFutures.userType)
                        {
                            frontServerObj.reqMoneyApplyListFutures();
                        }
                        else if (info.Info as string == VelnoVik.FormTradeStockHK.userType)
                        {
                            frontServerObj.reqMoneyApplyListStockHK();
                        }
                    }
                    else if (info.InfoType == InfoType.TransferMoney_Send_RequestInfo)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.TransferMoney_BankCard_RequestInfo)
                    {
                        frontServerObj.reqBankCardList(info.Info as NetInfo);
                    }
                    else if (info.InfoType == InfoType.TransferMoney_BankCardDel_RequestInfo)
                    {
                        frontServerObj.delBankCard(info.Info as NetInfo);
                    }
                    else if (info.InfoType == InfoType.TransferMoney_BOC_RequestInfo)
                    {
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                }
                else if (sender is VelnoVik.FormAddBankCard)
                {
                    if (info.InfoType == InfoType.TRADE_ADD_BANKCARD)
                    {
                        // The new bank card's NetInfo is saved directly through frontServerObj.
                        frontServerObj.saveBankCard(info.Info as NetInfo);
                    }
                }
                else if (sender is VelnoVik.FormLightningHandOrder)
                {
                    if (info.InfoType == InfoType.LightningHang_Send_OrderInfo)
                    {
                        VelnoVik.FormLightningHandOrder lightningForm = sender as VelnoVik.FormLightningHandOrder;
                        // Lightning orders are routed by the market of the stock shown. Out
                        // futures go with the first flag false, StockCN goes through the front
                        // server or the wrapper, and all others go through the front server with
                        // both flags true.
                        if (lightningForm.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, false, true);
                        }
                        else if (lightningForm.stock.MarketType == GlobalConstants.MarketType_StockCN)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                            }
                            else
                            {
                                frontServerObj.InsertDataByWeituoInfo(info.Info as NetInfo);
                                StockCNLib.StockCNWrapper.SendMessage(info.Info as NetInfo);
                            }
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                        }
                    }
                    else if (info.InfoType == InfoType.Pingcang_Send_OrderInfo)
                    {
                        NetInfo orderInfo = info.Info as NetInfo;
                        // clientNo "2" means the StockCN path. Only that path can bypass the front
                        // server.
                        if (orderInfo.clientNo != "2")
                        {
                            mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                        }
                        else if (GlobalValues.isTradeStockCN)
                        {
                            mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                        }
                        else
                        {
                            // InsertDataByWeituoInfo gets info.Info as NetInfo, which is the same
                            // object as orderInfo. The local record and the wrapper message
                            // therefore share one request.
                            frontServerObj.InsertDataByWeituoInfo(info.Info as NetInfo);
                            StockCNLib.StockCNWrapper.SendMessage(orderInfo);
                        }
                    }
                    else if (info.InfoType == InfoType.Market_Send_Message_OpenPicMinute)
                    {
                        openMinute();
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelSelStock)
                    {
                        // Each cancel-all code below calls the cancel routine for its own market,
                        // with the contract code string from the payload.
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderFuturesAllSel(cancelCode);
                    }
                    else if (info.InfoType == 1238)
                    {
                        string cancelCode = info.Info.ToString();
                        // Code 1238 calls the FuturesINE cancel-all with the same code string as
                        // the futures cancel-all above.
                        frontServerObj.doCancelOrderFuturesINEAllSel(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelInfoStockHKbyCode)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderStockHKbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelInfoStockAMbyCode)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderStockAMbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelInfoStockCNbyCode)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderStockCNbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelInfoStockKRXbyCode)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderStockKRXbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelInfoStockSGXQbyCode)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderStockSGXQbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelSelInnerStock)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderFuturesCNbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.LightningHang_Send_CancelSelSpotStock)
                    {
                        string cancelCode = info.Info.ToString();
                        frontServerObj.doCancelOrderSpotbyCode(cancelCode);
                    }
                    else if (info.InfoType == InfoType.SystemLogin)
                    {
                        // The lightning form's login handling matches the drag-order form's.
                        // clientNo selects the StockCN, spot-gold or front-server path.
                        NetInfo loginInfo = info.Info as NetInfo;
                        if (loginInfo.clientNo == VelnoVik.FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(loginInfo, true, true);
                            }
                            else
                            {
                                StockCNLib.StockCNWrapper.SendMessage(loginInfo);
                            }
                        }
                        else if (loginInfo.clientNo == VelnoVik.FormTradeSpotGoldOld.userType)
                        {
                            if (GlobalValues.currentLoginServerInfo != null)
                            {
                                string ip = GlobalValues.currentLoginServerInfo.IP;
                                string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                                string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                                string userName = GlobalValues.currentLoginUserName;
                                string userPwd = GlobalValues.currentLoginUserPwd;
                                doConnectAndLoginServerSpot(ip, brokerId, userName, userPwd, marketIp);
                            }
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(loginInfo, true, true);
                        }
                    }
                    else if (info.InfoType == InfoType.SystemLoginFuturesInner)
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string ip = GlobalValues.currentLoginServerInfo.IP;
                            string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                            string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;
                            doConnectAndLoginFuturesInner(ip, brokerId, userName, userPwd, marketIp);
                        }
                    }
                    else if (info.InfoType == InfoType.TradeFuturesInner_Send_OrderInfo)
                    {
                        frontServerConnectionObj_CITT.PlaceOrder(info.Info as NetInfo);
                    }
                    else
                    {
                        // As with the drag form, lightning codes with no branch here fall to
                        // DoTradeAll.
                        DoTradeAll(info);
                    }
                }
                else if (sender is FenneLio.FormStyleSet)
                {
                    if (info.InfoType == InfoType.SET_Default_STYLE)
                    {
                        // The default style request from FormStyleSet only re-initialises the main
                        // form's colours.
                        initMainFormColor();
                    }
                }
                else if (sender is VelnoVik.search.FormTransactionHistory || sender is VelnoVik.search.FormPosition)
                {
                    if (info.InfoType == InfoType.Search_History_Fill)
                    {
                        SettleDailyReqInfo settleReqInfo = info.Info as SettleDailyReqInfo;
                        // Fill-history requests from both the transaction-history form and the
                        // position form go to the message server with a SettleDailyReqInfo
                        // payload.
                        msgServerObj.requestFilledHistoryInfo(settleReqInfo);
                    }
                }
                else if (sender is VelnoVik.FormStrategy)
                {
                    if (info.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
                    {
                        requestMarket();
                    }
                    else if (info.InfoType == InfoType.Strategy_Send_CheckData)
                    {
                        // The payload must be a boxed bool, or the unboxing throws before the data
                        // check.
                        strategyHandleObj.OrderDataCheck((bool)info.Info);
                    }
                    else if (info.InfoType == InfoType.Strategy_Delete)
                    {
                        BaseLib.StockInfo strategyStock = info.Info as BaseLib.StockInfo;
                        strategyHandleObj.DeleteStrategy(strategyStock);
                    }
                    else if (info.InfoType == InfoType.TradeStrategy_Send_OrderInfo)
                    {
                        NetInfo orderInfo = info.Info as NetInfo;
                        strategyHandleObj.DoOrder(orderInfo);
                    }
                    else if (info.InfoType == InfoType.OrderList_Send_CancelInfoStrategy)
                    {
                        WeiTuoInfo cancelInfo = info.Info as WeiTuoInfo;
                        strategyHandleObj.CancelOrder(cancelInfo);
                    }
                    else if (info.InfoType == InfoType.OrderList_Send_CancelInfoStrategyAll)
                    {
                        // A payload that is not a List<WeiTuoInfo> is passed to the cancel as
                        // null.
                        List<WeiTuoInfo> cancelList = info.Info as List<WeiTuoInfo>;
                        strategyHandleObj.CancelOrderList(cancelList);
                    }
                    else if (info.InfoType == InfoType.OrderList_Send_CancelInfoFutures)
                    {
                        // For strategy cancels the request is sent first and logged afterwards.
                        // strategyWeituoInfo must be non-null, or the logging throws after the
                        // cancel has already gone out.
                        WeiTuoInfo cancelWeituo = info.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderFutures(cancelWeituo);
                        BaseLib.StrategyCombination strategy = cancelWeituo.strategyWeituoInfo.strategyInfo;
                        BaseLib.StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => p.code == cancelWeituo.code && p.exchangeNo == cancelWeituo.jiaoyisuo_code);
                        strategyTriggerLogic.logOrder(cancelWeituo, strategy, detail, StrategyActionType.BeiDongManualCancel, "", "");
                    }
                    else if (info.InfoType == InfoType.OrderList_Send_CancelInfoFuturesCN)
                    {
                        WeiTuoInfo cancelWeituo = info.Info as WeiTuoInfo;
                        // The FuturesCN cancel follows the same send-then-log order. Its
                        // strategyWeituoInfo must also be set for the logging to succeed.
                        frontServerObj.doCancelOrderFuturesCN(cancelWeituo);
                        BaseLib.StrategyCombination strategy = cancelWeituo.strategyWeituoInfo.strategyInfo;
                        BaseLib.StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => p.code == cancelWeituo.code && p.exchangeNo == cancelWeituo.jiaoyisuo_code);
                        strategyTriggerLogic.logOrder(cancelWeituo, strategy, detail, StrategyActionType.BeiDongManualCancel, "", "");
                    }
                    else if (info.InfoType == InfoType.OrderList_Send_CancelInfoSpot)
                    {
                        WeiTuoInfo cancelWeituo = info.Info as WeiTuoInfo;
                        // The spot cancel follows the same send-then-log order as the two futures
                        // cancels above.
                        frontServerObj.doCancelOrderSpot(cancelWeituo);
                        BaseLib.StrategyCombination strategy = cancelWeituo.strategyWeituoInfo.strategyInfo;
                        BaseLib.StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => p.code == cancelWeituo.code && p.exchangeNo == cancelWeituo.jiaoyisuo_code);
                        strategyTriggerLogic.logOrder(cancelWeituo, strategy, detail, StrategyActionType.BeiDongManualCancel, "", "");
                    }
                    else if (info.InfoType == InfoType.SearchFutures_Send_ModifyInfo)
                    {
                        GuaDanInfo guadan = info.Info as GuaDanInfo;
                        // The modify dialog is created inside Invoke so it belongs to the UI
                        // thread even when the strategy form raises this message from another
                        // thread.
                        this.Invoke(new Action(() =>
                        {
                            VelnoVik.FormModifyFutures modifyForm = new VelnoVik.FormModifyFutures(guadan);
                            modifyForm.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                            // Invoke is synchronous, so the calling thread waits until this modal
                            // dialog closes. The dialog's modify message re-enters the handler in
                            // the FormModifyFutures branch.
                            modifyForm.ShowDialog();
                        }));
                    }
                    else if (info.InfoType == InfoType.Strategy_Server_Init)
                    {
                        mainLogicObj.InitStrategyHandle();
                    }
                    else if (info.InfoType == InfoType.Strategy_Load_Data)
                    {
                        // The payload must be a boxed TradeType. The same holds for the logout
                        // code below.
                        TradeType strategyTradeType = (TradeType)info.Info;
                        strategyHandleObj.LoadStrategyData(strategyTradeType);
                    }
                    else if (info.InfoType == InfoType.Strategy_User_LogOut)
                    {
                        TradeType strategyTradeType = (TradeType)info.Info;
                        strategyHandleObj.LogOut(strategyTradeType);
                    }
                    else if (info.InfoType == InfoType.Strategy_Load_ReLoadList)
                    {
                        strategyHandleObj.ReBindStrategyCustomList();
                    }
                    else if (info.InfoType == InfoType.Strategy_Switch_Server)
                    {
                        // The save location is toggled before the handle is re-created, so the new
                        // handle and the reload read from the new location.
                        GlobalValues.isStrategyOnLocalFlag = !GlobalValues.isStrategyOnLocalFlag;
                        strategyHandleObj.SwitchSaveData();
                        // SwitchSaveData runs on the handle that existed before the switch.
                        // strategyHandleObj is read again after InitStrategyHandle, so the reload
                        // runs on whatever handle that call leaves in the field.
                        mainLogicObj.InitStrategyHandle();
                        strategyHandleObj.LoadStrategyDataAfterSwitch();
                    }
                }
                else if (sender is VelnoVik.FormStrategyCreateSimple)
                {
                    // The simple, full, new, import and repeat-modify strategy forms all add
                    // strategies through AddStrategy with a StrategyCombination payload. They sit
                    // in separate branches but do the same work.
                    if (info.InfoType == InfoType.Strategy_Set)
                    {
                        BaseLib.StrategyCombination newStrategy = info.Info as BaseLib.StrategyCombination;
                        strategyHandleObj.AddStrategy(newStrategy);
                    }
                }
                else if (sender is VelnoVik.FormStrategyCreate || sender is VelnoVik.FormStrategyCreateNew
                    || sender is VelnoVik.FormStrategyCreateNew2)
                {
                    if (info.InfoType == InfoType.Strategy_Set)
                    {
                        BaseLib.StrategyCombination newStrategy = info.Info as BaseLib.StrategyCombination;
                        strategyHandleObj.AddStrategy(newStrategy);
                    }
                }
                else if (sender is VelnoVik.FormStrategyImport)
                {
                    if (info.InfoType == InfoType.Strategy_Set)
                    {
                        BaseLib.StrategyCombination newStrategy = info.Info as BaseLib.StrategyCombination;
                        strategyHandleObj.AddStrategy(newStrategy);
                    }
                }
                else if (sender is VelnoVik.Strategy.FormStrategyRepeatModify)
                {
                    if (info.InfoType == InfoType.Strategy_Set)
                    {
                        BaseLib.StrategyCombination newStrategy = info.Info as BaseLib.StrategyCombination;
                        strategyHandleObj.AddStrategy(newStrategy);
                    }
                }
                else if (sender is VelnoVik.FormStrategyLogin)
                {
                    // The cast cannot fail after the is test. The login form's TradeType selects
                    // the logout path below.
                    VelnoVik.FormStrategyLogin strategyLogin = sender as VelnoVik.FormStrategyLogin;
                    if (info.InfoType == InfoType.SystemLoginFuturesInner)
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string ip = GlobalValues.currentLoginServerInfo.IP;
                            string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                            string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;
                            doConnectAndLoginFuturesInner(ip, brokerId, userName, userPwd, marketIp);
                        }
                    }
                    else if (info.InfoType == InfoType.SystemLogin)
                    {
                        // Plain system logins from the strategy login send the NetInfo payload to
                        // the front server. The inner-futures and spot logins use the stored
                        // credentials instead.
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.SystemLogin_Spot)
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string ip = GlobalValues.currentLoginServerInfo.IP;
                            string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                            string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;
                            doConnectAndLoginServerSpot(ip, brokerId, userName, userPwd, marketIp);
                        }
                    }
                    else if (info.InfoType == InfoType.Common_Send_ExitInfo)
                    {
                        if (strategyLogin.TradeType == TradeType.Futures)
                        {
                            exitLogin(VelnoVik.FormTradeFutures.userType);
                        }
                        else if (strategyLogin.TradeType == TradeType.FuturesInner)
                        {
                            // "4" and "5" are passed as the user-type strings for FuturesCN and
                            // spot logout.
                            exitLogin("4");
                        }
                        else if (strategyLogin.TradeType == TradeType.Spot)
                        {
                            NetInfo logoutInfo = new NetInfo();
                            // Spot logout is sent to the gold wrapper first, then the local login
                            // state is cleared. stockType is set before exitLogin, which may read
                            // it.
                            logoutInfo.code = "LOGOUTHK1";
                            logoutInfo.accountNo = GlobalValues.CurrentUserSpot;
                            logoutInfo.clientNo = VelnoVik.FormTradeSpotGoldOld.userType;
                            wrapperSpotGold.SendMessage(logoutInfo);
                            stockType = "Spot";
                            exitLogin("5");
                        }
                        else if (strategyLogin.TradeType == TradeType.Stock)
                        {
                            // Stock logout from the strategy login sends the payload to the
                            // server. The FormLoginSystem path below does not.
                            mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                            stockType = "StockOld";
                            exitLogin(VelnoVik.FormTradeStockHK.userType);
                        }
                    }
                }
                else if (sender is VelnoVik.FormLoginSystem)
                {
                    VelnoVik.FormLoginSystem loginForm = sender as VelnoVik.FormLoginSystem;
                    if (info.InfoType == InfoType.SystemLoginFuturesInner)
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string ip = GlobalValues.currentLoginServerInfo.IP;
                            string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                            string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;
                            doConnectAndLoginFuturesInner(ip, brokerId, userName, userPwd, marketIp);
                        }
                    }
                    else if (info.InfoType == InfoType.SystemLogin)
                    {
                        // The system login dialog sends plain logins to the front server with both
                        // flags true, as the strategy login does.
                        mainLogicObj.SendDataToFrontServer(info.Info as NetInfo, true, true);
                    }
                    else if (info.InfoType == InfoType.SystemLogin_Spot)
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string ip = GlobalValues.currentLoginServerInfo.IP;
                            string marketIp = GlobalValues.currentLoginServerInfo.MakrketIP;
                            string brokerId = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;
                            doConnectAndLoginServerSpot(ip, brokerId, userName, userPwd, marketIp);
                        }
                    }
                    else if (info.InfoType == InfoType.Common_ShowForm)
                    {
                        // The login dialog is shown again only when this message arrives off the
                        // UI thread. A call on the UI thread does nothing.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                if (!loginForm.Visible)
                                {
                                    // The visibility check keeps the dialog from being shown again
                                    // while it is open. ShowDialog with this form as owner blocks
                                    // inside Invoke until the dialog closes.
                                    loginForm.ShowDialog(this);
                                }
                            }));
                        }
                    }
                    else if (info.InfoType == InfoType.Common_Send_ExitInfo)
                    {
                        // Trade types that have no case are ignored. Spot logout still goes to the
                        // gold wrapper before the local logout, as in the strategy login branch.
                        switch (loginForm.TradeType)
                        {
                            case TradeType.Futures:
                                exitLogin(VelnoVik.FormTradeFutures.userType);
                                break;
                            case TradeType.FuturesInner:
                                exitLogin("4");
                                break;
                            case TradeType.Spot:
                                NetInfo logoutInfo = new NetInfo();
                                logoutInfo.code = "LOGOUTHK1";
                                logoutInfo.accountNo = GlobalValues.CurrentUserSpot;
                                logoutInfo.clientNo = VelnoVik.FormTradeSpotGoldOld.userType;
                                wrapperSpotGold.SendMessage(logoutInfo);
                                stockType = "Spot";
                                exitLogin("5");
                                break;
                            case TradeType.Stock:
                                stockType = "StockOld";
                                exitLogin(VelnoVik.FormTradeStockHK.userType);
                                break;
                        }
                    }
                }
                else if (sender is FormWarningInfo)
                {
                    if (info.InfoType == InfoType.WarningInfo_StockConnect)
                    {
                        if (marketServerObj == null)
                        {
                            // The server setting must be "host:port". A value without ':' throws
                            // IndexOutOfRange.
                            string[] server = GlobalValues.currMarketServer.Split(':');
                            mainLogicObj.ConnectMarketServerStock(server[0], server[1], true);
                        }
                        else
                        {
                            // Existing server objects are not reconnected here. They are flagged
                            // and queued under the list's lock for the reconnect worker, and the
                            // same object can be queued more than once.
                            lock (GlobalValues.needReconnectServerObjRightNowList)
                            {
                                marketServerObj.needReconnectFlag = true;
                                GlobalValues.needReconnectServerObjRightNowList.Add(marketServerObj);
                            }
                        }
                    }
                    else if (info.InfoType == InfoType.WarningInfo_FutuesConnect)
                    {
                        if (marketServerFuturesObj == null)
                        {
                            string[] server = GlobalValues.currMarketServerFutures.Split(':');
                            // The futures market connect reads currMarketServerFutures in the same
                            // host:port form.
                            mainLogicObj.ConnectMarketServerFutures(server[0], server[1], true);
                        }
                        else
                        {
                            lock (GlobalValues.needReconnectServerObjRightNowList)
                            {
                                marketServerFuturesObj.needReconnectFlag = true;
                                GlobalValues.needReconnectServerObjRightNowList.Add(marketServerFuturesObj);
                            }
                        }
                    }
                    else if (info.InfoType == InfoType.WarningInfo_TradeConnect)
                    {
                        if (frontServerObj == null)
                        {
                            string[] server = GlobalValues.currFrontServer.Split(':');
                            // The front server connect takes only host and port, without the extra
                            // flag the market connects get.
                            mainLogicObj.ConnectFrontServer(server[0], server[1]);
                        }
                        else
                        {
                            lock (GlobalValues.needReconnectServerObjRightNowList)
                            {
                                frontServerObj.needReconnectFlag = true;
                                GlobalValues.needReconnectServerObjRightNowList.Add(frontServerObj);
                            }
                        }
                    }
                    else if (info.InfoType == InfoType.WarningInfo_AllServerConnect)
                    {
                        // 1205 reconnects only the trade, stock market or futures market servers
                        // whose connected flag is false.
                        if (!GlobalValues.TradeServerConnectFlag)
                        {
                            if (frontServerObj == null)
                            {
                                string[] server = GlobalValues.currFrontServer.Split(':');
                                mainLogicObj.ConnectFrontServer(server[0], server[1]);
                            }
                            else
                            {
                                lock (GlobalValues.needReconnectServerObjRightNowList)
                                {
                                    frontServerObj.needReconnectFlag = true;
                                    GlobalValues.needReconnectServerObjRightNowList.Add(frontServerObj);
                                }
                            }
                        }
                        // The three checks are independent, so one message can reconnect or queue
                        // all three servers.
                        if (!GlobalValues.StockServerConnectFlag)
                        {
                            if (marketServerObj == null)
                            {
                                string[] server = GlobalValues.currMarketServer.Split(':');
                                mainLogicObj.ConnectMarketServerStock(server[0], server[1], true);
                            }
                            else
                            {
                                lock (GlobalValues.needReconnectServerObjRightNowList)
                                {
                                    marketServerObj.needReconnectFlag = true;
                                    GlobalValues.needReconnectServerObjRightNowList.Add(marketServerObj);
                                }
                            }
                        }
                        if (!GlobalValues.FuturesServerConnectFlag)
                        {
                            if (marketServerFuturesObj == null)
                            {
                                string[] server = GlobalValues.currMarketServerFutures.Split(':');
                                mainLogicObj.ConnectMarketServerFutures(server[0], server[1], true);
                            }
                            else
                            {
                                lock (GlobalValues.needReconnectServerObjRightNowList)
                                {
                                    marketServerFuturesObj.needReconnectFlag = true;
                                    GlobalValues.needReconnectServerObjRightNowList.Add(marketServerFuturesObj);
                                }
                            }
                        }
                    }
                }
                else if (sender is FormToolBox)
                {
                    if (info.InfoType == InfoType.FormToolBox_Send_MenuItem)
                    {
                        string menuName = info.Info.ToString();
                        // The payload must be non-null. Its text is run as a top main menu click,
                        // so tool-box items behave like top menu items.
                        doTopMainMenuClick(menuName);
                    }
                }
                else if (sender is VelnoVik.search.FormSearchDaySettleRpt)
                {
                    if (info.InfoType == InfoType.RequestSearchDaySettleReport)
                    {
                        // The day-settlement request is sent only over a connected message server.
                        // Otherwise the report form shows an error.
                        if (msgServerObj != null && msgServerObj.connectedFlag)
                        {
                            // The settlement request goes through the message server's
                            // one-argument send, not the two-flag send used on frontServerObj.
                            msgServerObj.sendData(info.Info as NetInfo);
                        }
                        else
                        {
                            (sender as VelnoVik.search.FormSearchDaySettleRpt).showErrorMsg("服务器未连接，无法取得日结算报表数据！");
                        }
                    }
                }
                else if (sender is VelnoVik.Strategy.FormManualCompOrder)
                {
                    // orderType is set in both accepted branches, and the else returns. It is
                    // therefore always set when ManualCompOrder runs.
                    string orderType;
                    if (info.InfoType == InfoType.Strategy_ManualComplementOrder_Limit)
                    {
                        orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                    }
                    else if (info.InfoType == InfoType.Strategy_ManualComplementOrder_Market)
                    {
                        orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                    }
                    else
                    {
                        // Only 1227 (limit) and 1228 (market) become manual combined orders. Other
                        // codes leave the handler.
                        return;
                    }
                    WeiTuoInfo compWeituo = info.Info as WeiTuoInfo;
                    strategyHandleObj.ManualCompOrder(compWeituo, orderType);
                }
                else if (sender is FenneLio.FormRecommendedProductLst)
                {
                    if (info.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
                    {
                        // e.EventArg is the same object as info, so this reads info.Info. The
                        // payload must be a NetInfo, or the direct cast throws.
                        NetInfo requestInfo = (NetInfo)e.EventArg.Info;
                        if (requestInfo.code == CommandCode.GetCommondityInfoList)
                        {
                            // In short-connection mode the form is told to fetch the data itself
                            // (2027). Otherwise the long-lived all-server connection requests it.
                            // Both request codes use the same call.
                            if (GlobalValues.isAllServerUseShortConnect)
                            {
                                SendInfoToFrom(2027, 2026, true);
                            }
                            else
                            {
                                allServerObj.requestCommondityInfoLst(requestInfo);
                            }
                        }
                        else if (requestInfo.code == CommandCode.GetUserCommondityFeeList)
                        {
                            if (GlobalValues.isAllServerUseShortConnect)
                            {
                                SendInfoToFrom(2027, 1145, true);
                            }
                            else
                            {
                                allServerObj.requestCommondityInfoLst(requestInfo);
                            }
                        }
                    }
                    else if (info.InfoType == InfoType.Common_ShowForm)
                    {
                        // Common_ShowForm from the recommended list selects the current stock
                        // again, syncs it to the other windows and switches the menu to the quote
                        // market, in that order.
                        BaseLib.StockInfo selectedStock = GlobalValues.currSelectedStockInfo;
                        selectStockByStockInfo(selectedStock, true);
                        SynchroStockInfo(true);
                        SwitchMarketType(BaseLib.MenuOption.QuoteMarket);
                    }
                    else if (info.InfoType == InfoType.Common_Send_ViewTenMarket)
                    {
                        // The ten-level view request switches the default layout's multi-level
                        // market display.
                        GlobalValues.DefaultLayoutForm.ChangeMultiLevelMarketDisplay();
                    }
                    else if (info.InfoType == 1200)
                    {
                        NewsInfo newsInfo = info.Info as NewsInfo;
                        if (newsInfo != null)
                        {
                            showStockNewsDetail(newsInfo);
                        }
                    }
                }
                else if (sender is VelnoVik.search.FormSearchMoneyTrend)
                {
                    if (info.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
                    {
                        NetInfo requestInfo = (NetInfo)e.EventArg.Info;
                        // Money-trend requests go to the message server with the NetInfo payload.
                        // No connection check is made here, unlike the day-settlement request.
                        msgServerObj.requestMoneyTrend(requestInfo);
                    }
                }
                else if (sender is VelnoVik.FormOnlineBusinessService)
                {
                    // Every message from the online business form goes to DoInfoFromFrmOBS,
                    // whatever its InfoType.
                    DoInfoFromFrmOBS(info);
                }
                else if (sender is ValneNia.FormMakerMain)
                {
                    if (info.InfoType == InfoType.SystemLogin)
                    {
                        // The payload must be a boxed TradeType. A new modal login dialog is made
                        // for each request and wired back here, so its messages land in the
                        // FormLoginSystem branch.
                        TradeType loginTradeType = (TradeType)info.Info;
                        VelnoVik.FormLoginSystem loginSystem = new VelnoVik.FormLoginSystem();
                        loginSystem.TradeType = loginTradeType;
                        loginSystem.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        loginSystem.ShowDialog();
                    }
                    else if (info.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
                    {
                        requestMarket();
                    }
                    else if (info.InfoType == InfoType.Column_Head_Changed)
                    {
                        BaseLib.DoubleBufferDataGridView grid = info.Info as BaseLib.DoubleBufferDataGridView;
                        // The payload must be a DoubleBufferDataGridView. A null payload throws
                        // when strFilePath is read.
                        FenneLio.FormSetColumnHead setColumnHead = new FenneLio.FormSetColumnHead(0, grid.strFilePath, grid);
                        setColumnHead.ShowDialog();
                    }
                    else if (info.InfoType == InfoType.SearchFutures_Send_ModifyInfo)
                    {
                        // These modify dialogs report back through this handler and reach the
                        // FormModifyFutures or FormModifyStockHK branch, which sends the modify
                        // and closes the dialog.
                        VelnoVik.FormModifyFutures modifyFutures = new VelnoVik.FormModifyFutures(info.Info as GuaDanInfo);
                        modifyFutures.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        modifyFutures.ShowDialog();
                    }
                    else if (info.InfoType == InfoType.SearchStockHK_Send_ModifyInfo)
                    {
                        VelnoVik.FormModifyStockHK modifyStockHK = new VelnoVik.FormModifyStockHK(info.Info as GuaDanInfo);
                        modifyStockHK.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        modifyStockHK.ShowDialog();
                    }
                    else if (info.InfoType == InfoType.Pingcang_Send_OrderInfo)
                    {
                        NetInfo orderInfo = info.Info as NetInfo;
                        // For market-maker orders, todayCanUse picks the channel. An empty value,
                        // "0" or "1" goes to the front server; "2" is StockCN; "4" goes through
                        // CITT; "5" is spot gold, recorded locally before sending. Other values
                        // are dropped.
                        if (orderInfo.todayCanUse == "0" || string.IsNullOrEmpty(orderInfo.todayCanUse))
                        {
                            mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                        }
                        else if (orderInfo.todayCanUse == "1")
                        {
                            mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                        }
                        else if (orderInfo.todayCanUse == "2")
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(orderInfo, true, true);
                            }
                            else
                            {
                                frontServerObj.InsertDataByWeituoInfo(orderInfo);
                                StockCNLib.StockCNWrapper.SendMessage(orderInfo);
                            }
                        }
                        else if (orderInfo.todayCanUse == "4")
                        {
                            frontServerConnectionObj_CITT.PlaceOrder(orderInfo);
                        }
                        else if (orderInfo.todayCanUse == "5")
                        {
                            // Spot-gold orders are recorded with InsertSpotDataByWeituoInfo before
                            // they go to the spot wrapper, matching the record-then-send steps of
                            // the StockCN path.
                            frontServerObj.InsertSpotDataByWeituoInfo(orderInfo);
                            wrapperSpotGold.SendMessage(orderInfo);
                        }
                    }
                }
                else if (sender is ValneNia.Business.TriggerLogic)
                {
                    // Every TriggerLogic message goes to mainLogicObj, whatever its InfoType.
                    mainLogicObj.doMarketMakerTriggerEvent(info);
                }
                else if (sender is SystemLogin.FormTestNetSpeed)
                {
                    ServerInfo serverInfo = info.Info as ServerInfo;
                    // Speed-test results without a ServerInfo payload are ignored. 1262, 1263 and
                    // 1264 connect stock market, futures market and front server respectively.
                    if (serverInfo == null)
                    {
                        return;
                    }
                    // These are separate ifs, but each InfoType matches at most one of them.
                    if (info.InfoType == InfoType.FormConnertFuturesServer)
                    {
                        // The third argument is true only when no stock market server object
                        // exists yet.
                        mainLogicObj.ConnectMarketServerFutures(serverInfo.IP, serverInfo.Port, marketServerObj == null);
                    }
                    if (info.InfoType == InfoType.FormConnectMarketServer)
                    {
                        mainLogicObj.ConnectMarketServerStock(serverInfo.IP, serverInfo.Port, true);
                    }
                    if (info.InfoType == InfoType.FormConnertTradeServer)
                    {
                        mainLogicObj.ConnectFrontServer(serverInfo.IP, serverInfo.Port);
                    }
                }

                // Fourth stage: market, trade, search and layout windows. This runs even if a
                // branch above already handled the same message.
                if (sender is FenneLio.FormAllMarket)
                {
                    // Only FormAllMarket messages that did not return in the first stage get here,
                    // for example any code other than the stock-sync code.
                    DoInfoFormMarketAll(info);
                }
                else if (sender is FenneLio.FormMarket.FormMarketListBase)
                {
                    // List-base market windows share DoInfoFormMarketAll with the combined market
                    // window.
                    DoInfoFormMarketAll(info);
                }
                else if (sender is VelnoVik.FormTradeClassic)
                {
                    // Classic and modern trade frames both hand their messages to DoTradeAll.
                    DoTradeAll(info);
                }
                else if (sender is VelnoVik.FormTradeModern)
                {
                    DoTradeAll(info);
                }
                else if (sender is VelnoVik.TradeSearch.FormTradeSearchBase
                    || sender is VelnoVik.search.FormSearchOrder || sender is VelnoVik.search.FormSearchGuaDan)
                {
                    // the query windows' cancels (FormSearchOrder, FormSearchGuaDan: the A-share start's) as the combined query's
                    TradeSearchHandler(sender, info);
                }
                else if (sender is VelnoVik.search.FormSearchOrderAll)
                {
                    DoSearchAllAction(info);
                }
                else if (sender is VelnoVik.search.FormHoldAll)
                {
                    DoInfoFromFrmHoldAll(info);
                }
                else if (sender is SystemLayout.FormDefaultLayout2)
                {
                    // From the default layout, Column_Head_Changed carries a boxed MenuOption. The
                    // market-maker window uses the same code with a grid payload.
                    if (info.InfoType == InfoType.Column_Head_Changed)
                    {
                        zdSwitchMenu1.MenuOption = (BaseLib.MenuOption)info.Info;
                    }
                    else if (info.InfoType == InfoType.Common_ActiveForm)
                    {
                        // Clearing the selected page removes the screen-manager highlight when the
                        // default layout sends 1145.
                        zdScreenManagerControl1.SelectedPage = null;
                    }
                    else if (info.InfoType == 9001)
                    {
                        // Code 9001 from the default layout opens a new floating click-order form.
                        // From other senders the same code means other actions.
                        openNewFloatClickOrderForm();
                    }
                }
                else if (sender is SystemLayout.FormCustomerLayout)
                {
                    if (info.InfoType == InfoType.Common_ActiveForm)
                    {
                        // Activating a customer layout sets the switch menu to None. The default
                        // layout instead clears the screen manager's page.
                        zdSwitchMenu1.MenuOption = BaseLib.MenuOption.None;
                    }
                    else if (info.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
                    {
                        requestMarket();
                    }
                }
                else if (sender is BaseLib.Menu.ZDScreenManagerControl)
                {
                    if (info.InfoType == 9001)
                    {
                        // The ScreenViewInfo payload names the screen to open, and the next test
                        // names the one to delete.
                        OpenNewScreen(info.Info as ScreenViewInfo);
                    }
                    // This is a separate if, not an else, though 9001 and 9002 cannot both match.
                    if (info.InfoType == InfoType.Common_Default_Type_2)
                    {
                        DeleteScreen(info.Info as ScreenViewInfo);
                    }
                }
                else if (sender is FenneLio.FormMarket.FormMarketMultiLevel)
                {
                    if (info.InfoType == InfoType.Search_History_Fill)
                    {
                        requestLastMarketFilledList();
                    }
                    else if (info.InfoType == 9001)
                    {
                        // Code 9001 from the multi-level market passes its text payload to
                        // changeSelectedStockInfo. The page-up and drag codes call the same
                        // routine with "1" or "2".
                        changeSelectedStockInfo(info.Info.ToString());
                    }
                }
                else if (sender is ParameterSetting.FormSettingNotice && info.InfoType == 9001)
                {
                    // The sender test and the code test share one condition, so other InfoTypes
                    // from FormSettingNotice do nothing here. Matching requests go straight
                    // through frontServerObj with both flags true.
                    frontServerObj.sendData(info.Info as NetInfo, true, true);
                }

            }
            catch (Exception err)
            {
                // Only the exception is logged. The sender and InfoType are not recorded.
                GlobalFunctions.logException(err);
            }
        }

    }
}
