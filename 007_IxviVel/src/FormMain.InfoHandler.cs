/*
 * Routes InfoEvent messages from menus, controls, chart windows, dialogs and trade or strategy
 * forms to main-form actions. These actions include switching windows and skins, forwarding
 * orders, cancels and modifications to the server connection objects, logging in and out,
 * reconnecting servers and relaying data between forms. The message is first tested on its numeric
 * InfoType alone, and many of those branches return at once. What remains is tested on the
 * sender's runtime type in three independent if/else chains: one for menus, controls and small
 * dialogs, one for concrete forms, and one for form base classes. Because the chains are separate,
 * one message can trigger work in more than one chain. Shared state lives in GlobalValues,
 * FormFunction.selectedControl and this form's connection fields, and any exception is caught and
 * logged instead of reaching the sender.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.CommonForm;
using BaseLib.Menu;
using BaseLib.TelnoRio.Forms;
using BaseLib.TelnoRio.Controls.Custom.MultiLevel;
using BaseLib.UITools;
using BaseLib.DraraVio;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
//查询上海指定的股票和行情
using ValneNia;
using ValneNia.Business;
using FenneLio;
using FenneLio.FormMarket;
using VelnoVik;
using VelnoVik.search;
using VelnoVik.Strategy;
using VelnoVik.Tractor;
using VelnoVik.TradeSearch;
using StockCNLib;
using SystemLogin;
using IxviVel.ParameterSetting;
using IxviVel.SystemLayout;


namespace IxviVel
{
    public partial class FormMain : Form
    {

        #region IInfomation 成员
        
        /// <summary>
        /// Dialogs created further down (the maker window, password, futures-modify, HK-modify and
        /// login forms) subscribe this same method to their InfoHandler, so their replies come back
        /// through this dispatch and land in the branch for their own type. Which branch handles a
        /// code usually depends on the sender, so the same number can mean different actions for
        /// different senders.
        /// </summary>
        public void Info_InfoHandler(object sender, InfoEvent e)
        {
            // The whole body is guarded by one try. Any exception raised downstream is passed to
            // GlobalFunctions.logException and then swallowed. This includes an invalid unboxing
            // of data.Info, a null payload dereferenced by a branch, or an out-of-range array
            // index. The remaining branches for that message are then skipped and the sender sees
            // no error.
            try
            {
                // Code 1250 gets a preliminary step before any other dispatch and does not return
                // afterwards. The same message still reaches the sender-based chains, where a
                // ZDCommonMenu sender additionally has doMenulist run for it.
                if (e.EventArg.InfoType == 1250)
                {
                    // FormDrawOrder.Instance can be null. In that case the drawing-action cleanup
                    // and the reset of the K-line mouse-move state are both skipped, but the
                    // canvas repaint further down still runs.
                    FormDrawOrder drawOrder = FormDrawOrder.Instance;
                    if (drawOrder != null)
                    {
                        // The pending drawing action is cleaned first. Then, if the selected
                        // control is a K-line form whose canvas and mouse-move layer both exist,
                        // three fields on the layer are reset: the selection-move flag to false,
                        // the order being moved to null, and the left-click counter to 0. The next
                        // click on the canvas therefore starts counting from zero.
                        drawOrder.CleanAction();
                        // Each member access repeats the 'as FormPicKLine' cast. The leading 'is'
                        // test guarantees that cast is not null, and the two null checks that
                        // follow guard the canvas and its mouse-move layer before they are
                        // dereferenced.
                        if (FormFunction.selectedControl is FormPicKLine && (FormFunction.selectedControl as FormPicKLine).kLineCanvas != null &&
                            (FormFunction.selectedControl as FormPicKLine).kLineCanvas.MOUSEMOVECANS != null)
                        {
                            (FormFunction.selectedControl as FormPicKLine).kLineCanvas.MOUSEMOVECANS.ISSelMoving = false;
                            (FormFunction.selectedControl as FormPicKLine).kLineCanvas.MOUSEMOVECANS.MoveModifyDrawOrder = null;
                            (FormFunction.selectedControl as FormPicKLine).kLineCanvas.MOUSEMOVECANS.LeftButtonClickCout = 0;
                        }
                    }
                    // This runs independently of the FormDrawOrder check above. A selected K-line
                    // form whose LASTCAVAS exists has that surface invalidated and is then passed
                    // to refreshData. If the selected control is some other kind of form, or
                    // nothing is selected, no repaint happens.
                    if (FormFunction.selectedControl is FormPicKLine && (FormFunction.selectedControl as FormPicKLine).kLineCanvas != null && (FormFunction.selectedControl as FormPicKLine).kLineCanvas.LASTCAVAS != null)
                    {
                        (FormFunction.selectedControl as FormPicKLine).kLineCanvas.LASTCAVAS.InvalidateVisual();
                        // refreshData receives the selected control itself, not the message
                        // payload, so code 1250 carries no data of its own for this step.
                        refreshData(FormFunction.selectedControl);
                    }
                }

                // From here on the payload is read through data. InfoType selects the action, and
                // the runtime type expected in Info differs per code (NetInfo, WeiTuoInfo, boxed
                // int, string, enum and others), so each branch casts it to what it needs.
                InfoData data = e.EventArg;
                #region 策略添加
                // Codes 3008 to 3019 come in consecutive pairs: even codes pass "1" and odd codes
                // pass "2" to changeSelectedStockInfo. Each one returns at once, so none of the
                // sender-based chains run for them. For example, 3013 is odd, so
                // changeSelectedStockInfo("2") is called and the method ends.
                if (data.InfoType == 3008)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (data.InfoType == 3009)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (data.InfoType == 3010)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (data.InfoType == 3011)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (data.InfoType == 3012)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (data.InfoType == 3013)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (data.InfoType == 3014)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (data.InfoType == 3015)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (data.InfoType == 3016)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (data.InfoType == 3017)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                else if (data.InfoType == 3018)
                {
                    changeSelectedStockInfo("1");
                    return;
                }
                else if (data.InfoType == 3019)
                {
                    changeSelectedStockInfo("2");
                    return;
                }
                #endregion 策略添加
                else if (data.InfoType == 1242)
                {
                    // Code 1242 closes the main form itself. Returning straight afterwards keeps
                    // the rest of the dispatch from running on a form that is shutting down.
                    this.Close();
                    return;
                }
                #region 查询
                else if (data.InfoType == 1260)
                {
                    // Code 1260 calls ChgMainWinDispWithOutConfig with the arguments 3 and true
                    // and stops, whatever the sender.
                    ChgMainWinDispWithOutConfig(3, true);
                    return;
                }
                #endregion
                #region 数据请求
                else if (data.InfoType == 1248)//发往服务器指令
                {
                    // Code 1248 forwards the payload to the front server through mainLogicObj with
                    // both flags false, while most other sends in this method pass true for one or
                    // both. If Info is not a NetInfo, the 'as' cast yields null and that null is
                    // what gets passed on.
                    mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, false, false);
                    return;
                }
                else if (data.InfoType == 1175)
                {
                    //隐藏五档数据
                    clearFiveTenData();
                    // Code 1175 first clears the five/ten level data. It then builds a new message
                    // with code 2005 and no payload, and sends it to selected registered market
                    // forms. The trade forms' data is cleared last, after the chart and order
                    // windows have been notified.
                    InfoData dataNew = new InfoData();
                    dataNew.InfoType = 2005;
                    dataNew.Info = null;
                    // Only entries of NeedMarketFormList that are K-line, minute, tick, drag-order
                    // or lightning-order forms receive the 2005 message. Every other registered
                    // form is skipped, and all matching forms receive the same dataNew instance.
                    foreach (FormInterface formInterface in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (formInterface is FormPicKLine || formInterface is FormPicMinute || formInterface is FormPicTicks || formInterface is FormDragOrder || formInterface is FormLightningHandOrder)
                        {
                            formInterface.SendInfoToFrom(dataNew);
                        }
                    }
                    // ClearTradeFormData runs after the loop, so the chart and order windows
                    // receive 2005 before the trade forms lose their data.
                    mainLogicObj.ClearTradeFormData();
                    return;
                }
                #endregion
                #region 皮肤设置
                else if (data.InfoType == 2012)
                {
                    // For code 2012, the null check comes first so that ToString is never called
                    // on a null Info. The text "0" opens the style-setting dialog. Any other
                    // value, including a null Info, reapplies GlobalValues.currentSkinNo through
                    // changeSkin.
                    if (data.Info != null && "0" == data.Info.ToString())
                    {                     
                        //皮肤设置窗口
                        FormStyleSetting fss = new FormStyleSetting();
                        // ShowDialog is modal, so this handler does not return until the style
                        // window closes.
                        fss.ShowDialog();
                    }
                    else
                    {
                        changeSkin(GlobalValues.currentSkinNo, true);
                    }
                    return;
                }
                #endregion
                #region 同步行情配置信息
                else if (data.InfoType == 1169)
                {
                    // Code 1169 calls SynchroStockInfo with false when the all-market form sent it
                    // and with true for any other sender. The return that follows keeps the sender
                    // chains from seeing this code.
                    if (sender is FormAllMarket)
                    {
                        SynchroStockInfo(false);
                    }
                    else
                    {
                        SynchroStockInfo(true);
                    }
                    return;
                }
                #endregion
                #region 通用菜单消息
                else if (data.InfoType == 1181)
                {
                    // Code 1181 carries a menu action id in Info. InitialFormWithOutConfig selects
                    // between doLeftMainMenuClick and DoLeftMainMenuClick, two handlers whose
                    // names differ only in the case of the first letter. A null Info throws on
                    // ToString before either handler runs.
                    if (GlobalValues.InitialFormWithOutConfig)
                    {
                        doLeftMainMenuClick(data.Info.ToString());
                    }
                    else
                    {
                        DoLeftMainMenuClick(data.Info.ToString());
                    }
                    if (GlobalValues.InitialFormWithOutConfig)
                    {
                        // The flag is tested again so that, in the same mode, the search form tab
                        // is aligned with GlobalValues.currSelectedStockInfo only after the menu
                        // action has run.
                        changeActionSearchFormTabByStockInfo(GlobalValues.currSelectedStockInfo);
                    }
                    return;
                }
                else if (data.InfoType == 1147)
                {
                    // Code 1147 is handled for senders whose class name starts with "Form" and for
                    // ZDLoginMenu; any other sender does nothing. The return after both cases
                    // means the sender chains never see 1147. Name prefixes are tested in order:
                    // "FormTrade", then "FormSearch", then any other "Form" name. A class whose
                    // name merely begins with one of these prefixes takes that path.
                    if (sender.GetType().Name.StartsWith("Form"))
                    {
                        if (!BaseLib.GlobalValues.InitialFormWithOutConfig)
                        {
                            //非极简操作下，只有一个主窗体可用，保持旧方法
                            SynchroInfo syncInfo = new SynchroInfo();
                            // Outside the minimal mode, a SynchroInfo record describes which form
                            // families to update. For example, a sender named FormTradeXyz with
                            // Info 5 gives market, trade and search all true, actionType 2 and
                            // actionFormKey 5. A FormSearch… sender turns search off and uses 3.
                            // Any other Form… sender turns market off and uses 1.
                            if (sender.GetType().Name.StartsWith("FormTrade"))
                            {
                                // Info is unboxed with (int), so it must hold a boxed int. Any
                                // other type throws InvalidCastException, which the outer catch
                                // logs.
                                int key = (int)data.Info;
                                syncInfo.SynchroMarket = true;
                                syncInfo.SynchroTrade = true;
                                syncInfo.SynchroSearch = true;
                                syncInfo.actionType = 2;
                                syncInfo.actionFormKey = key;
                            }
                            else if (sender.GetType().Name.StartsWith("FormSearch"))
                            {
                                int key = (int)data.Info;
                                syncInfo.SynchroMarket = true;
                                syncInfo.SynchroTrade = true;
                                syncInfo.SynchroSearch = false;
                                syncInfo.actionType = 3;
                                syncInfo.actionFormKey = key;
                            }
                            else
                            {
                                int key = (int)data.Info;
                                syncInfo.SynchroMarket = false;
                                syncInfo.SynchroTrade = true;
                                syncInfo.SynchroSearch = true;
                                syncInfo.actionType = 1;
                                syncInfo.actionFormKey = key;
                            }
                            // getSearchTabType reads actionType and actionFormKey, so it can only
                            // run after the branch above has filled them in.
                            syncInfo.selectTabType = getSearchTabType(syncInfo.actionType, syncInfo.actionFormKey);
                            // The record is queued with AddSynchroInfo rather than applied here.
                            AddSynchroInfo(syncInfo);
                        }
                        else
                        {
                            //极简操作下，需切换窗体，新建一个方法
                            SynchroInfo syncInfo = new SynchroInfo();
                            // In the minimal mode the sender family maps to the same action codes
                            // (2 for trade, 3 for search, 1 for other Form… names). The code and
                            // key are passed straight to changeActionFormDisplay, which switches
                            // the displayed form instead of queuing a sync record.
                            if (sender.GetType().Name.StartsWith("FormTrade"))
                            {
                                int key = (int)data.Info;
                                changeActionFormDisplay(2, key);
                            }
                            else if (sender.GetType().Name.StartsWith("FormSearch"))
                            {
                                int key = (int)data.Info;
                                changeActionFormDisplay(3, key);
                            }
                            else
                            {
                                int key = (int)data.Info;
                                changeActionFormDisplay(1, key);
                            }
                            syncInfo.selectTabType = getSearchTabType(syncInfo.actionType, syncInfo.actionFormKey);
                        }
                    }
                    else if (sender is ZDLoginMenu)
                    {
                        // For a ZDLoginMenu sender, 1147 follows a login for menu.TradeType. Hold
                        // information is refreshed for the target type first. The grid switch and
                        // window activation then depend on that account's IsNeedSyn flag as it
                        // stood before this message. Finally IsNeedSyn is set to true for HK_OLD,
                        // Futures and FuturesCN.
                        ZDLoginMenu menu = sender as ZDLoginMenu;
                        //如果是汇正版，不需要区分账户类型
                        TradeType targetTradUserType = menu.TradeType;
                        if (menu.TradeType == TradeType.HK_OLD)
                        {
                            targetTradUserType = TradeType.HK_OLD;
                        }

                        // RefreshHoldInfo runs for every trade type, including types that have no
                        // IsNeedSyn flag below.
                        RefreshHoldInfo(targetTradUserType);
                        // The flag is read before it is set below. Swapping the check and the
                        // assignments would make the switch and activation run for every login of
                        // these three types.
                        if ((menu.TradeType == TradeType.HK_OLD && BaseLib.AccountManager.StockHK.IsNeedSyn)
                                || (menu.TradeType == TradeType.Futures && BaseLib.AccountManager.Futures.IsNeedSyn)
                                || (menu.TradeType == TradeType.FuturesCN && BaseLib.AccountManager.FuturesCN.IsNeedSyn))
                        {
                            //切换表格数据
                            doLoginSuccessSynForm(targetTradUserType);
                            //激活表格
                            ActiveFormAfterLogin(targetTradUserType);
                        }

                        //登陆成功后，设置同步标志
                        if (menu.TradeType == TradeType.HK_OLD)
                        {
                            // The flags are set whether or not the switch above ran. Other trade
                            // types leave every flag unchanged.
                            BaseLib.AccountManager.StockHK.IsNeedSyn = true;
                        }
                        else if (menu.TradeType == TradeType.Futures)
                        {
                            BaseLib.AccountManager.Futures.IsNeedSyn = true;
                        }
                        else if (menu.TradeType == TradeType.FuturesCN)
                        {
                            BaseLib.AccountManager.FuturesCN.IsNeedSyn = true;
                        }


                        //如果登陆的是非汇正版A股。或者当前为汇正版A股登陆的是非A股。则跳转到默认操作界面。
                        bool isNotChgToDefaultTrade = (BaseLib.GlobalValues.currType == 6 && !(targetTradUserType == TradeType.HK_OLD));
                        bool isNotChgToDefaultTrade2 = (BaseLib.GlobalValues.currType == 7 && targetTradUserType == TradeType.Futures);
                        // ChgToDefaultTradeMode runs unless one of two exceptions holds: currType
                        // is 6 and the target is not HK_OLD, or currType is 7 and the target is
                        // Futures. For example, currType 7 with a HK_OLD login leaves both flags
                        // false, so the default trade mode is applied. currType 6 with a Futures
                        // login sets the first flag, so it is skipped.
                        if (!isNotChgToDefaultTrade && !isNotChgToDefaultTrade2)
                        {
                            ChgToDefaultTradeMode();
                        }
                    }
                    return;
                }
                else if (data.InfoType == 1243)
                {
                    // Code 1243 opens the online business service window and returns, so no
                    // sender-specific handling follows.
                    OpenFormOnlineBusinessService();                    
                    return;
                }
                else if (data.InfoType == 1247)
                {
                    // Codes 1247 and 3007 do not return, so the message continues into the
                    // sender-based chains after the action. Info must be a MenuOption here;
                    // another type throws and is logged by the catch.
                    MenuOption option = (MenuOption)data.Info;
                    SwitchMarketType(option);
                }
                else if (data.InfoType == 3007)
                {
                    // Code 3007 is forwarded unchanged through SendInfoToFrom with 1060 and then
                    // 1061 as the first argument. That is the same position that takes a FormKey
                    // value elsewhere in this method.
                    SendInfoToFrom(1060, data);
                    SendInfoToFrom(1061, data);
                }
                #endregion

                #region 通过子窗口判断

                // This is the first sender chain. At most one of its branches runs per message,
                // chosen by the first matching type test, and having no match is normal. Senders
                // of the next two chains still get their turn after this one.
                if (sender is SmartSearchTool)
                {
                    if (data.InfoType == 1107)
                    {
                        // IsSmartSearchSynchroStockInfo is raised for the duration of the
                        // synchronisation calls and lowered before Display. Anything that reads it
                        // during SynchroStockInfoM, SetCurrSelectedStockInfo or
                        // SynchroSmartSearchStockInfo sees true. If one of those calls throws, the
                        // catch at the bottom does not reset the flag.
                        GlobalValues.IsSmartSearchSynchroStockInfo = true;
                        SynchroStockInfoM(true);
                        // The layout handler receives the global current stock after
                        // SynchroStockInfoM has run, with 0 as its second argument.
                        GlobalValues.CurrentLayoutForm.handler.SetCurrSelectedStockInfo(GlobalValues.currSelectedStockInfo, 0);
                        GlobalValues.CurrentLayoutForm.SynchroSmartSearchStockInfo();
                        GlobalValues.IsSmartSearchSynchroStockInfo = false;
                        GlobalValues.CurrentLayoutForm.Display();
                    }
                    else if (data.InfoType == 1146 && data.Info.ToString() == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {     
                        // The 1146 branch acts only when Info's text equals
                        // GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN, and Info must not be null for
                        // that comparison. With isUseFormMarketAll set, the all-market window is
                        // activated and SendInfoToFrom is called with 2028, 1146 and the QIQUAN
                        // stock type. Otherwise the futures market is opened and this same
                        // message, with Info replaced by the QIQUAN enum, is sent to 2000.
                        if(GlobalValues.isUseFormMarketAll)
                        {
                            ActiveWinMarketAll();
                            SendInfoToFrom(2028, 1146, ZDEnumCls.StockType.QIQUAN);
                        }
                        else
                        {
                            OpenMarketFutures();
                            // Info is overwritten on the message that arrived, so anything that
                            // reads data.Info after this point sees the enum value instead of the
                            // original text.
                            data.Info = ZDEnumCls.StockType.QIQUAN;
                            SendInfoToFrom(2000, data);
                        }
                    }
                }
                else if (sender is ZDLoginMenu)
                {
                    // Every ZDLoginMenu message that did not return earlier is passed whole to
                    // DoLoginMenu together with the sender. Code 1147 never gets here, because it
                    // returned above.
                    DoLoginMenu(data,sender);
                }
                else if (sender is ZDServerMenu)
                {
                    // Info is unboxed to ServerType before the code is checked, so every
                    // ZDServerMenu message must carry a ServerType whatever its code. Code 1249
                    // maps each server type to its connect menu handler and 1205 maps it to the
                    // matching disconnect handler. Other codes do nothing.
                    ServerType serverType = (ServerType)data.Info;
                    if (data.InfoType == 1249)
                    {
                                // The menu click handlers are reused directly with null sender and
                                // null event arguments. A ServerType with no case here is ignored.
                                switch (serverType)
                                {
                                    case ServerType.ZDTrade:
                                        //交易服务器连接菜单
                                        this.toolStripMenuItem_ConnectTradeServer_Click(null, null);                                        
                                        break;
                                    case ServerType.MarketStock:
                                        //行情服务器（证券）连接菜单
                                        this.toolStripMenuItem_ConnectMarketServer_Click(null, null);
                                        break;
                                    case ServerType.MarketFutures:
                                        //行情服务器（期货）连接菜单
                                        this.toolStripMenuItem_ConnectFuturesServer_Click(null, null);                                        
                                        break;
                                }
                    }
                    else if (data.InfoType == 1205)
                    {
                                switch (serverType)
                                {
                                    case ServerType.ZDTrade:
                                        //交易服务器断开菜单                                
                                        this.toolStripMenuItem_DisConnectTradeServer_Click(null, null);                                        
                                        break;
                                    case ServerType.MarketStock:
                                        //行情服务器（证券）断开菜单                                
                                        this.toolStripMenuItem_DisConnectMarketServer_Click(null, null);                                        
                                        break;
                                    case ServerType.MarketFutures:
                                        //行情服务器（期货）断开菜单
                                        this.toolStripMenuItem_DisConnectFuturesServer_Click(null, null);                                        
                                        break;
                                }
                    }
                }
                else if (sender is BaseLib.TelnoRio.Communication.FormWarningInfo)
                {
                    // For this warning window, Info must also unbox to ServerType. Only the
                    // connect code 1249 is acted on, using the same server-to-handler mapping as
                    // the server menu.
                    ServerType serverType = (ServerType)data.Info;
                    if (data.InfoType == 1249)
                    {
                        switch (serverType)
                        {
                            case ServerType.ZDTrade:
                                //交易服务器连接菜单
                                this.toolStripMenuItem_ConnectTradeServer_Click(null, null);
                                break;
                            case ServerType.MarketStock:
                                //行情服务器（证券）连接菜单
                                this.toolStripMenuItem_ConnectMarketServer_Click(null, null);
                                break;
                            case ServerType.MarketFutures:
                                //行情服务器（期货）连接菜单
                                this.toolStripMenuItem_ConnectFuturesServer_Click(null, null);
                                break;
                        }
                    }                    
                }
                else if (sender is ZDCommonMenu)
                {
                    // Info is converted with ToString before the code is checked, so a null Info
                    // throws here. For 1252, the text is compared exactly against known menu item
                    // names, and a name with no match does nothing.
                    String optionKey = data.Info.ToString();
                    if (data.InfoType == 1252)
                    {
                        //参数设置菜单
                        if (optionKey == "toolStripMenuItem_paramset")
                        {
                            this.参数设置ToolStripMenuItem_Click(null, null);
                        }
                        //默认手数设置菜单
                        else if (optionKey == "toolStripMenuItem_defaultvolset")
                        {
                            this.toolStripMenuItem_OrderNum_Click(null, null);
                        }
                        //自选配置导出
                        else if (optionKey == "toolStripMenuItem_selfconfigexport")
                        {
                            this.ToolStripMenuItem_SelfExport_Click(null, null);
                        }
                        //自选配置导入
                        else if (optionKey == "toolStripMenuItem_selfconfigimport")
                        {
                            this.ToolStripMenuItem_SelfImport_Click(null, null);
                        }
                        //行情服务器设置菜单
                        else if (optionKey == "toolStripMenuItem_ServerSelection")
                        {
                            this.ToolStripMenuItem_ServerSelection_Click(null, null);
                        }
                        //报警管理菜单
                        else if (optionKey == "toolStripMenuItem_alertstock")
                        {
                            this.toolStripMenuItem_alarmManage_Click(null, null);
                        }
                        //帮助菜单
                        else if (optionKey == "toolStripMenuItem_stockHK")
                        {
                            // The help file path is built from Directory.GetCurrentDirectory(), so
                            // it depends on the process working directory at the time of the
                            // click. Process.Start then opens the .chm file through its shell
                            // association.
                            Process.Start(Directory.GetCurrentDirectory() + "\\config\\Help_Stock.chm");
                        }
                        else if (optionKey == "toolStripMenuItem_futures")
                        {
                            Process.Start(Directory.GetCurrentDirectory() + "\\config\\Help_Futures.chm");
                        }
                        else if (optionKey == "toolStripMenuItem_ImportentNotice")
                        {
                            this.ToolStripMenuItem_ImportantStatement_Click(null, null);
                        }
                        //网站链接菜单
                        else if (optionKey == "toolStripMenuItem_Net")
                        {
                            //官方网站
                            this.closeMainAllMenu();
                            // This runs after closeMainAllMenu, so the main menus are already
                            // closed when the website handler starts.
                            this.官方网站ToolStripMenuItem_Click(null, null);
                        }
                        else if (optionKey == "toolStripMenuItem_Update")
                        {
                            //检查更新菜单
                            this.关于我们ToolStripMenuItem_Click(null, null);
                        }
                        else if (optionKey == "toolStripMenuItem_maker" && !GlobalFunctions.FormIsExist((int)FormKey.FormMarketMaker))
                        {
                            // The maker window is only created when no form with
                            // FormKey.FormMarketMaker exists, so a repeated menu click does
                            // nothing while one is open. It subscribes this handler, which means
                            // its SystemLogin, 2026, 1198, 1068, 1066 and 1089 codes come back to
                            // the FormMakerMain branch further down.
                            FormMakerMain fmaker = new FormMakerMain();
                            fmaker.AllowEndUserDocking = false;
                            fmaker.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);

                            // The float rectangle starts at x 0 and the switch menu's Y position,
                            // is as wide as the main form and as tall as the dock panel.
                            Rectangle r = new Rectangle(0, zdSwitchMenu1.Location.Y, this.Width, this.dockPanel.Height);
                            GlobalFunctions.AddForm(fmaker);
                            // The form is registered with GlobalFunctions.AddForm before it is
                            // shown, so the existence check above finds it on the next click. With
                            // AllowEndUserDocking off, the window stays floating.
                            fmaker.Show(dockPanel, DockState.Float, r);
                        }
                    }
                    else if (data.InfoType == 1250)
                    {
                        // Codes 1250 and 1251 both pass the option key to doMenulist. For 1250,
                        // the canvas cleanup at the start of this method has already run before
                        // this point.
                        doMenulist(optionKey);
                    }
                    else if (data.InfoType == 1251)
                    {
                        doMenulist(optionKey);                        
                    }
                }
                else if (sender is Type)
                {
                    // Some senders pass a System.Type instead of an instance. These are compared
                    // with Equals against typeof of a menu class, so the match is on that exact
                    // type.
                    if (sender.Equals(typeof(ZDPlateMenu)))
                    {
                        if (data.InfoType == 1176)
                        {
                            // Code 1176 carries text made of '@'-separated parts; the first three
                            // become a PlateInfo that replaces Info before the message goes to the
                            // FormAllMarket in the default layout. For example, "a@b@c" gives
                            // PlateInfo("a", "b", "c"). Fewer than three parts throws
                            // IndexOutOfRangeException, which is logged, and any extra parts are
                            // ignored.
                            string[] infoArr = data.Info.ToString().Split('@');
                            PlateInfo plateInfo = new PlateInfo(infoArr[0], infoArr[1], infoArr[2]);
                            data.Info = plateInfo;
                            // The message is sent through the default layout's handler, not the
                            // current layout's, so only the FormAllMarket hosted there receives
                            // it.
                            GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(data);
                        }
                    }
                    else if (sender.Equals(typeof(ZDStockFutureMenu)))
                    {
                        if (data.InfoType == 1099)
                        {
                            // Code 1099 from the stock/futures menu type is relayed unchanged to
                            // the same default-layout FormAllMarket.
                            GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(data);                            
                        }                        
                    }
                    else if (sender.Equals(typeof(ZDLoginMenu)))
                    {
                        if (data.InfoType == 1222)
                        {
                            // Info's text is parsed with GlobalFunctions.PaseInt. A value of 1
                            // runs the register link handler, 2 the forget link handler and 3
                            // opens the hold-all form. Any other value does nothing.
                            switch (GlobalFunctions.PaseInt(data.Info.ToString()))
                            {
                                case 1:
                                    this.MenuButtonOption_MenuButton_RegisterLink_Click(null, null);
                                    break;
                                case 2:
                                    this.MenuButtonOption_MenuButton_ForgetLink_Click(null, null);
                                    break;
                                case 3:
                                    OpenFormHoldAll();
                                    break;
                            }
                        }
                    }
                }
                else if (sender is ZDHoldInfoControl)
                {
                    if (data.InfoType == 1156)
                    {
                        // Code 1156 rebuilds the self-defined menus and tabs. FormSelfDefineManage
                        // sends the same code for the same action in the second chain.
                        RstSelfDefineMenuAndTab();
                    }
                }
                else if (sender is ZDToolbarControl || sender is ZDSwitchTitleMenu || sender is ZDSwitchButtonMenu || sender is ZDSwitchTitleToolMenu)
                {
                    // All four toolbar and switch-menu control types share DoTopMenuAction, which
                    // receives both the sender and the data.
                    DoTopMenuAction(sender, data);
                }
                else if (sender is ZDToolMenuControl)
                {
                    DoToolMenuAction(sender, data);
                }

                else if (sender is FormSecurityCertificate)
                {
                    if (data.InfoType == 1244)
                    {
                        // Code 1244 sends the NetInfo through frontServerObj.SendData with three
                        // true flags, going straight to that object rather than through
                        // mainLogicObj.
                        NetInfo net = data.Info as NetInfo;
                        frontServerObj.SendData(net, true, true, true);

                    }
                    else if (data.InfoType == 1082)
                    {
                        // Code 1082 opens the password dialog for the TradeType in Info, in the
                        // mode that sets isModifyQuestionOnly. The dialog is kept in the pwdWin
                        // field and subscribed to this handler, so its own 1082 reply arrives in
                        // the FormModifyPassword branch of the second chain.
                        pwdWin = new FormModifyPassword();
                        //期货和港股密码框分开
                        pwdWin.userType = (TradeType)data.Info;
                        pwdWin.isModifyQuestionOnly = true;
                        pwdWin.InfoHandler += Info_InfoHandler;

                        // ShowDialog blocks until the dialog closes. pwdWin is cleared only on an
                        // OK result; any other result leaves the field pointing at the closed
                        // dialog.
                        if (DialogResult.OK == pwdWin.ShowDialog())
                        {
                            pwdWin = null;
                        }
                    }
                }
                else if (sender is ZDFundDisplayControl)
                {
                    if (data.InfoType == 1249)
                    {
                        // Code 1249 from the fund display control opens the hold display and
                        // returns, so the base-class chain does not run for it.
                        OpenFormHoldDisplay();
                        return;
                    }
                }
                #endregion

                #region 通过表单判断


                // This is the second sender chain, made of concrete form types. It is independent
                // of the first chain, and at most one of its branches runs per message.
                if (sender is FormLoginDirect)
                {
                    DoLoginAction(data);
                }
                else if (sender is FormKeySpirit)
                {
                    if (data.InfoType == 1099)
                    {
                        // Code 1099 acts only on a StockInfo payload; anything else, including
                        // null, is ignored. The target depends on which windows are open, in
                        // priority order: first the contract selection search window, then the
                        // order-quantity setting list (searched by code).
                        StockInfo stockInfo = data.Info as StockInfo;
                        if (stockInfo != null)
                        {
                            // When neither of these windows is open, the stock becomes
                            // GlobalValues.currSelectedStockInfo and is selected across the main
                            // form.
                            if (GlobalFunctions.FormIsExist((int)FormKey.FormSelectContractSearch))
                            {
                                FormSelectHeYue win = GlobalFunctions.getFormByFormKey((int)FormKey.FormSelectContractSearch) as FormSelectHeYue;
                                win.SearchNode(stockInfo);
                            }
                            else if (GlobalFunctions.FormIsExist((int)FormKey.FormXiaDanNumSetList))
                            {
                                FormXiaDanNumSetList win = GlobalFunctions.getFormByFormKey((int)FormKey.FormXiaDanNumSetList) as FormXiaDanNumSetList;
                                win.searchNode(stockInfo.code);
                            }
                            else
                            {
                                GlobalValues.currSelectedStockInfo = data.Info as StockInfo;
                                selectStockByStockInfo(data.Info as StockInfo, true);
                            }
                        }
                    }
                }
                else if (sender is FormDragOrder)
                {
                    // Code 1085 routes an order by net.todayCanUse, and net must not be null. The
                    // FormTradeStockCN user type goes to the front server when isTradeStockCN is
                    // set. A FuturesCN user type on an inner futures exchange, with InnerTradeFlag
                    // off, goes to frontServerConnectionObj_CITT. Everything else goes through
                    // mainLogicObj with both flags true.
                    if (data.InfoType == 1085)
                    {
                        NetInfo net = data.Info as NetInfo;
                        // When isTradeStockCN is off, the order is first passed to
                        // frontServerObj.InsertDataByWeituoInfo and only then sent through
                        // StockCNWrapper.SendMessage.
                        if (net.todayCanUse == FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(net, true, true);
                            }
                            else
                            {
                                frontServerObj.InsertDataByWeituoInfo(net);
                                StockCNWrapper.SendMessage(net);
                            }
                        }
                        else if (!GlobalValues.InnerTradeFlag
                            && net.todayCanUse == FormTradeFuturesCN.userType && GlobalFunctions.isInnerFuturesContract(net.exchangeCode))
                        {
                            frontServerConnectionObj_CITT.PlaceOrder(net);
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }

                    }
                    #region 智能点击下单
                    // This test starts a new if chain, separate from the 1085 check above. Code
                    // 9001 opens the click-order form in the current layout.
                    if (data.InfoType == 9001)
                    {
                        GlobalValues.CurrentLayoutForm.OpenClickOrderForm();                            
                    }
                    #endregion
                    else if (data.InfoType == 1065)
                    {
                        // Codes 1065 and 1067 pass the NetInfo straight to frontServerObj's HK and
                        // futures modify methods, while 1210 is sent through mainLogicObj with the
                        // first flag false.
                        NetInfo net = data.Info as NetInfo;
                        frontServerObj.doModifyStockHK(net);
                    }
                    else if (data.InfoType == 1067)
                    {
                        NetInfo net = data.Info as NetInfo;
                        frontServerObj.doModifyFutures(net);
                    }
                    else if (data.InfoType == 1210)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, false, true);
                    }
                    else if (data.InfoType == 1088)
                    {
                        // The cancel codes carry a WeiTuoInfo. Code 1088 always uses the futures
                        // cancel. Code 1137 uses the futures cancel when InnerTradeFlag is set and
                        // the CancelOrder of frontServerConnectionObj_CITT otherwise.
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderFutures(weiTuoInfo);
                    }
                    else if (data.InfoType == 1137)
                    {
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        if (GlobalValues.InnerTradeFlag)
                        {
                            frontServerObj.doCancelOrderFutures(weiTuoInfo);
                        }
                        else
                        {
                            frontServerConnectionObj_CITT.CancelOrder(weiTuoInfo);
                        }
                    }
                    else if (data.InfoType == 1086)
                    {
                        // Codes 1086 and 1136 both call doCancelOrderStockHK, passing 0 and 1
                        // respectively as the second argument; 1087 uses the CN stock cancel.
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderStockHK(weiTuoInfo, 0);
                    }
                    else if (data.InfoType == 1087)
                    {
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderStockCN(weiTuoInfo);
                    }
                    else if (data.InfoType == 1136)
                    {
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderStockHK(weiTuoInfo, 1);
                    }
				else if (data.InfoType == 1270)
                    {
                        // Info is unboxed to TradeType and passed to doCancelOrderStockAll.
                        frontServerObj.doCancelOrderStockAll((TradeType)data.Info);
                    }
                    else if (data.InfoType == BaseLib.InfoType.SystemLogin)//登陆
                    {
                        // A login from the drag-order form is routed by net.clientNo. The CN stock
                        // user type goes to the front server or StockCNWrapper depending on
                        // isTradeStockCN. All other clients except the spot user type go to the
                        // front server through mainLogicObj. The lightning-order form repeats this
                        // routing.
                        NetInfo net = data.Info as NetInfo;
                        if (net.clientNo == FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(net, true, true);
                            }
                            else
                            {
                                StockCNWrapper.SendMessage(net);
                            }
                        }
                        else if (net.clientNo == FormTradeSpotGoldOld.userType)
                        {
                            // For the spot user type, the payload's contents are not used. The
                            // connection and login draw on the stored server info and the current
                            // user name and password. Nothing happens when currentLoginServerInfo
                            // is null.
                            if (GlobalValues.currentLoginServerInfo != null)
                            {
                                string strSpotGoldTradeIP = GlobalValues.currentLoginServerInfo.IP;
                                string strSpotGoldMarketIP = GlobalValues.currentLoginServerInfo.MakrketIP;

                                string brokerID = GlobalValues.currentLoginServerInfo.brokerId;
                                string userName = GlobalValues.currentLoginUserName;
                                string userPwd = GlobalValues.currentLoginUserPwd;

                                doConnectAndLoginServerSpot(strSpotGoldTradeIP
                                                                            , brokerID
                                                                            , userName
                                                                            , userPwd
                                                                            , strSpotGoldMarketIP
                                                                            );
                            }
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }
                    }
                    else if (data.InfoType == BaseLib.InfoType.SystemLoginFuturesInner)//内盘登录
                    {
                        // The inner futures login reads only the stored GlobalValues login data
                        // and ignores Info. It does nothing when currentLoginServerInfo is null.
                        // The same block appears again in the lightning-order and FormLoginSystem
                        // branches.
                        if (GlobalValues.currentLoginServerInfo != null)
                        {

                            string tradeIP = GlobalValues.currentLoginServerInfo.IP;
                            string marketIP = GlobalValues.currentLoginServerInfo.MakrketIP;

                            string brokerID = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;

                            doConnectAndLoginFuturesInner(tradeIP
                                                        , brokerID
                                                        , userName
                                                        , userPwd
                                                        , marketIP
                                                        );
                        }
                    }
                    else if (data.InfoType == 1129)
                    {
                        // Code 1129 places the NetInfo on the CITT connection. Any drag-order code
                        // not matched in this second chain falls through to DoTradeAll.
                        frontServerConnectionObj_CITT.PlaceOrder(data.Info as NetInfo);
                    }
                    else
                    {
                        DoTradeAll(data);
                    }
                }
                else if (sender is FormChaoDan)
                {
                    if (data.InfoType == 1138)
                    {
                        // Codes 1138 and 1139 are sent unless the order has the FuturesCN user
                        // type, sits on an inner futures exchange and InnerTradeFlag is off, in
                        // which case nothing happens. For example, with InnerTradeFlag false, an
                        // inner contract and todayCanUse equal to FormTradeFuturesCN.userType, all
                        // three parts of the test are false and the send is skipped. With
                        // InnerTradeFlag true, the first part alone allows it.
                        if ((GlobalValues.InnerTradeFlag || (!GlobalFunctions.isInnerFuturesContract((data.Info as NetInfo).exchangeCode)))
                        || !((data.Info as NetInfo).todayCanUse == FormTradeFuturesCN.userType))
                        {
                            mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, false, true);
                        }
                    }
                    else if (data.InfoType == 1139)
                    {
                        // For 1139, Info is read as a NetInfo for the test and as a WeiTuoInfo for
                        // the cancel, so the payload has to work under both casts.
                        if ((GlobalValues.InnerTradeFlag || (!GlobalFunctions.isInnerFuturesContract((data.Info as NetInfo).exchangeCode) )
                        )|| !((data.Info as NetInfo).todayCanUse == FormTradeFuturesCN.userType))
                        {
                            frontServerObj.doCancelOrderFutures(data.Info as WeiTuoInfo);
                        }
                    }
                    else if (data.InfoType == 1140)
                    {
                        // Code 1140 goes to the front server with both flags true and without the
                        // inner-futures test.
                        mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                    }
                }
                else if (sender is FormModifyStockHK)
                {
                    if (data.InfoType == 1065)
                    {
                        NetInfo net = data.Info as NetInfo;
                        // The modification is sent first and the dialog is closed afterwards. The
                        // AM, CN and futures modify dialogs below follow the same send-then-close
                        // order.
                        frontServerObj.doModifyStockHK(net);

                        FormModifyStockHK win = sender as FormModifyStockHK;
                        // Invoke runs Close on the main form's UI thread and blocks until it
                        // finishes, whichever thread raised the message.
                        this.Invoke((Action)delegate() { win.Close(); });                        
                    }
                }
                else if (sender is FormModifyStockAM)
                {
                    if (data.InfoType == 1134)
                    {
                        NetInfo net = data.Info as NetInfo;
                        frontServerObj.doModifyStockAM(net);

                        FormModifyStockAM win = sender as FormModifyStockAM;
                        this.Invoke((Action)delegate() { win.Close(); });
                    }
                }
                else if (sender is FormModifyStockCN)
                {
                    if (data.InfoType == 1080)
                    {
                        NetInfo net = data.Info as NetInfo;
                        frontServerObj.doModifyStockCN(net);
                        FormModifyStockCN win = sender as FormModifyStockCN;
                        this.Invoke((Action)delegate() { win.Close(); });
                    }
                }
                else if (sender is FormModifyFutures)
                {
                    if (data.InfoType == 1067)
                    {
                        NetInfo net = data.Info as NetInfo;
                        // The existing order is looked up by exchange code, then the split
                        // character, then system code. If no order is found, that key is logged
                        // and the method returns before the modification is sent or the dialog is
                        // closed.
                        WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(net.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + net.systemCode);
                        if (weiTuoInfo == null)
                        {
                            GlobalFunctions.logOperation("委托数据没找到，改单操作失败！key="
                                                            + net.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + net.systemCode);
                            return;
                        }
                        //策略相关
                        if (!String.IsNullOrEmpty(weiTuoInfo.strategyId) && weiTuoInfo.strategyWeituoInfo != null)
                        {
                            //策略日志相关
                            ModifyInfo modifyInfo = new ModifyInfo();
                            // For a strategy order, the action is logged before the modification
                            // is sent. The new price comes from parsing net.infoT into a
                            // ModifyInfo. The detail is the first strategy leg whose code and
                            // exchange match the order, and it is null when none matches.
                            modifyInfo.MyReadString(net.infoT);
                            StrategyCombination strategy = weiTuoInfo.strategyWeituoInfo.strategyInfo;
                            StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => (p.code == weiTuoInfo.code && p.exchangeNo == weiTuoInfo.jiaoyisuo_code));
                            strategyTriggerLogic.logOrder(weiTuoInfo, strategy, detail, StrategyActionType.BeiDongManualModify, modifyInfo.modifyPrice, "");
                        }
                        // Strategy and ordinary orders are both sent through doModifyFutures,
                        // after which the dialog is closed on the UI thread.
                        frontServerObj.doModifyFutures(net);
                        FormModifyFutures win = sender as FormModifyFutures;
                        this.Invoke((Action)delegate() { win.Close(); });
                    }
                }
                else if (sender is FormModifyStrategy)
                {
                    if (data.InfoType == 1152)
                    {
                        WeiTuoInfo weituoInfo = data.Info as WeiTuoInfo;
                        // Code 1152 hands the edited WeiTuoInfo to strategyHandleObj.ModifyOrder.
                        strategyHandleObj.ModifyOrder(weituoInfo);
                    }
                }
                else if (sender is FormModifyPassword)
                {
                    if (data.InfoType == 1082)
                    {
                        ClientNetInfo netInfo = data.Info as ClientNetInfo;
                        // This branch receives the reply from the password dialog opened for 1082
                        // in the first chain. The ClientNetInfo is passed to
                        // ZDFrontServer.ToInstance<FrontServerObj>, and doModifyOWD is called on
                        // the result.
                        ZDFrontServer.ToInstance<FrontServerObj>(netInfo).doModifyOWD(netInfo);                        
                    }
                }
                else if (sender is FormStrategy3List)
                {
                    if (data.InfoType == 2026)
                    {
                        NetInfo net = (NetInfo)data.Info;
                        requestMarket();
                    }
                    else if (data.InfoType == 1061)
                    {
                        // Code 1061 carries a form key in Info. The market list document is
                        // fetched first; when it exists and already shares a panel with the
                        // strategy form, the method returns without activating anything.
                        DummyDoc doc = getMarketListWinDoc();
                        int key1 = (int)data.Info;
                        if (GlobalFunctions.FormIsExist(key1))
                        {
                            //由于策略窗体也是三种界面类型共享的，需要判断当前的配置类型来激活
                            FormInterface form = GlobalFunctions.getFormByFormKey(key1);
                            // useNewTradeFlag decides which strategy form class the registered
                            // form is cast to. Once the same-panel test has passed, the form is
                            // activated and then told WindowActived.
                            if (GlobalValues.useNewTradeFlag)
                            {
                                FormTradeStrategy form2 = form as FormTradeStrategy;
                                if (doc != null && isSamePanel(doc, form2))
                                {
                                    return;
                                }
                                activeWindow(form2);                                                          
                                form2.WindowActived();
                            }
                            else
                            {
                                FormTradeStrategyOld form2 = form as FormTradeStrategyOld;
                                if (doc != null && isSamePanel(doc, form2))
                                {
                                    return;
                                }
                                activeWindow(form2);
                                form2.WindowActived();
                            }
                        }
                    }
                    else if (data.InfoType == 1105)
                    {
                        // Codes 1105, 1106 and 1107 from the strategy list run the K-line, tick
                        // and minute chart actions through the left main menu handler.
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_PicKLine);
                    }
                    else if (data.InfoType == 1106)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_PicTick);
                    }
                    else if (data.InfoType == 1107)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_PicMinute);
                    }
                }
                else if (sender is FormMsgDanTui)
                {
                    if (data.InfoType == 1141)   //循环监控挂单，判断可撤
                    {
                        // The alert window sends a WeiTuoInfo for 1141 to 1143 and passes itself
                        // as Info for 1144. Code 1141 updates status from the order's
                        // strategy-linked part, while 1142 and 1143 pass the whole order to the
                        // trigger logic.
                        WeiTuoInfo strategyWeituo = (WeiTuoInfo)data.Info;
                        strategyTriggerLogic.updateStrategyOrderStatus(strategyWeituo.strategyWeituoInfo);
                    }
                    else if (data.InfoType == 1142)   //被动追单
                    {
                        WeiTuoInfo strategyWeituo = (WeiTuoInfo)data.Info;
                        strategyTriggerLogic.BeiDongZhuiDan(strategyWeituo);
                    }
                    else if (data.InfoType == 1143)
                    {
                        WeiTuoInfo strategyWeituo = (WeiTuoInfo)data.Info;
                        strategyTriggerLogic.manualPingZhuDong(strategyWeituo);
                    }
                    else if (data.InfoType == 1144)   //提示窗体关闭后，解除与策略委托的关联
                    {
                        // The window's own weituoInfo is matched against each logic entry's
                        // weituo. msgWin is cleared only if it still points at this same window,
                        // so a newer window attached to the same order stays linked.
                        StrategyWeiTuoLogic logic = strategyTriggerLogic.strategyWeituoLogicList.FirstOrDefault(p => p.weituo == (data.Info as FormMsgDanTui).weituoInfo);
                        if (logic != null && logic.msgWin == (data.Info as FormMsgDanTui))
                        {
                            logic.msgWin = null;
                        }
                    }
                }
                else if (sender is FormPicTicks)
                {
                    if (data.InfoType == 2008)
                    {
                        // Code 2008 wraps the ZDMessage text in a SENDMSG NetInfo. History is
                        // requested from historyServerObj when the chart's stock has the outer or
                        // inner futures market type, and from historyServerObjStock otherwise. The
                        // minute and K-line charts repeat this routing.
                        ZDMessage msg = (ZDMessage)data.Info;
                        NetInfo net = new NetInfo();
                        net.code = CommandCode.SENDMSG;
                        net.infoT = msg.MyToString();
                        if ((sender as FormPicTicks).stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                        || (sender as FormPicTicks).stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            historyServerObj.requestHistoryMarket(net);
                        }
                        else
                        {
                            historyServerObjStock.requestHistoryMarket(net);
                        }
                    }
                    else if (data.InfoType == 1083)
                    {
                        // Code 1083 is logged and forwarded to the main form's key handler only
                        // when Info is a KeyEventArgs; any other payload is ignored.
                        KeyEventArgs key = data.Info as KeyEventArgs;
                        if (key != null)
                        {
                            GlobalFunctions.logOperation("Tick图发送" + Keys.F6.ToString() + "给主窗体！");
                            doKeyDownUp(this, key);
                        }
                    }
                    else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyPress
                    || data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyEnter
                    || data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyEsc
                    )
                    {
                    }
                    else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_SelectedFrom)
                    {

                        // The key-press, Enter and Esc codes are matched above with empty bodies,
                        // so they end there without reaching later tests.
                        // Pic_Mess_Type_SelectedFrom makes this chart
                        // FormFunction.selectedControl, which the 1250 step at the top of the
                        // method reads.
                        FormFunction.selectedControl = sender as FormInterface;
                    }
                    else if (data.InfoType == 1171)
                    {
                        // Code 1171 runs doAfterPicClosed. The minute and K-line charts send the
                        // same code for the same action.
                        doAfterPicClosed();
                    }
                    else if (data.InfoType == 2029)
                    {
                        // Code 2029 looks for the entry of GlobalValues.LoadFormList whose value
                        // is the same object as Info, using reference equality, and stops at the
                        // first match, so at most one entry is removed.
                        foreach (var entry in GlobalValues.LoadFormList)
                        {
                            if (entry.Value == data.Info)
                            {
                                FormInterface removeForm;
                                GlobalValues.LoadFormList.TryRemove(entry.Key, out removeForm);
                                // The selected control is cleared whenever a matching entry is
                                // found, even if a different form was the one selected.
                                FormFunction.selectedControl = null;
                                break;
                            }
                        }
                    }
                    else if (data.InfoType == 1055 || data.InfoType == 1040 || data.InfoType == 1071)
                    {
                        // Codes 1055, 1040 and 1071 are sent unchanged to the front server with
                        // both flags true.
                        mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                    }
                    else if (data.InfoType == 1129)
                    {
                        frontServerConnectionObj_CITT.PlaceOrder(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 1166 && !GlobalValues.useNewTradeFlag)
                    {
                        // Code 1166 carries five-level order text, which is pushed to each open
                        // trade form in this list, each looked up by FormKey and cast to its
                        // class. From the tick chart this runs only when useNewTradeFlag is off.
                        // The price-levels control below covers a wider set of forms.
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld) as FormTradeStockHKOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKNew) as FormTradeStockNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld2017))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld2017) as FormTradeStockOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockCNOld) as FormTradeStockCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesOld) as FormTradeFuturesOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesCNOld) as FormTradeFuturesCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                    }
                }
                else if (sender is FormPicMinute)
                {
                    if (data.InfoType == 2008)
                    {
                        ZDMessage msg = (ZDMessage)data.Info;
                        NetInfo net = new NetInfo();
                        net.code = CommandCode.SENDMSG;
                        net.infoT = msg.MyToString();
                        if ((sender as FormPicMinute).stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                        || (sender as FormPicMinute).stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            historyServerObj.requestHistoryMarket(net);
                        }
                        else
                        {
                            historyServerObjStock.requestHistoryMarket(net);
                        }
                    }
                    else if (data.InfoType == 1215)
                    {
                        // Code 1215 from the minute chart is relayed to the tick chart only if
                        // that form is open.
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormPicTick))
                        {
                            SendInfoToFrom((int)FormKey.FormPicTick, data);
                        }
                    }
                    else if (data.InfoType == 2025)
                    {
                    }
                    else if (data.InfoType == 1083)
                    {
                        KeyEventArgs key = data.Info as KeyEventArgs;
                        if (key != null)
                        {
                            GlobalFunctions.logOperation("分时图发送" + Keys.F6.ToString() + "给主窗体！");
                            doKeyDownUp(this, key);
                        }
                    }
				else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyEnter
                    || data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyEsc
                    )
                    {
                    }
                    else if (data.InfoType == 1171)
                    {
                        doAfterPicClosed();
                    }
				else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_SelectedFrom)
				{
					FormFunction.selectedControl = sender as FormInterface;
				}
                    else if (data.InfoType == 2029)
                    {
                        foreach (var entry in GlobalValues.LoadFormList)
                        {
                            if (entry.Value == data.Info)
                            {
                                FormInterface removeForm;
                                GlobalValues.LoadFormList.TryRemove(entry.Key, out removeForm);
                                FormFunction.selectedControl = null;
                                break;
                            }
                        }
                    }
                    else if (data.InfoType == 1055 || data.InfoType == 1040 || data.InfoType == 1071)
                    {
                        mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                    }
                    else if (data.InfoType == 1129)
                    {
                        frontServerConnectionObj_CITT.PlaceOrder(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 1166)
                    {
                        // In the minute chart, 1166 is not gated by useNewTradeFlag, unlike the
                        // tick chart, and it reaches the same six trade forms.
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld) as FormTradeStockHKOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKNew) as FormTradeStockNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld2017))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld2017) as FormTradeStockOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockCNOld) as FormTradeStockCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesOld) as FormTradeFuturesOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesCNOld) as FormTradeFuturesCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                    }
                    else if (data.InfoType == 1200)
                    {
                        // Code 1200 shows the news detail only for a NewsInfo payload.
                        NewsInfo news = data.Info as NewsInfo;
                        if (news != null)
                        {
                            showStockNewsDetail(news);
                        }
                    }

                }
                else if (sender is FormPicKLine)
                {
                    if (data.InfoType == 2008)
                    {
                        ZDMessage msg = (ZDMessage)data.Info;
                        NetInfo net = new NetInfo();
                        net.code = CommandCode.SENDMSG;
                        net.infoT = msg.MyToString();
                        if ((sender as FormPicKLine).stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                        || (sender as FormPicKLine).stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            historyServerObj.requestHistoryMarket(net);
                        }
                        else
                        {
                            historyServerObjStock.requestHistoryMarket(net);
                        }
                    }
                    else if (data.InfoType == 2007)
                    {
                        // Code 2007 unboxes a form key and opens a K-line for it with true as the
                        // second argument.
                        int key = (int)data.Info;
                        OpenKLine(key, true);
                    }
                    else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_SelectedFrom)
                    {
                        FormFunction.selectedControl = sender as FormInterface;
                    }
                    else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyPress)
                    {

                    }
                    else if (data.InfoType == 1083)
                    {
                        KeyEventArgs key = data.Info as KeyEventArgs;
                        if (key != null)
                        {
                            GlobalFunctions.logOperation("K线图发送" + Keys.F6.ToString() + "给主窗体！");
                            doKeyDownUp(this, key);
                        }
                    }
                    else if (data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyEnter
                    || data.InfoType == BaseLib.InfoType.Pic_Mess_Type_KeyEsc
                    )
                    {
                    }
                    else if (data.InfoType == 1171)
                    {
                        doAfterPicClosed();
                    }
                    else if (data.InfoType == 2029)
                    {
                        foreach (var entry in GlobalValues.LoadFormList)
                        {
                            if (entry.Value == data.Info)
                            {
                                FormInterface removeForm;
                                GlobalValues.LoadFormList.TryRemove(entry.Key, out removeForm);
                                FormFunction.selectedControl = null;
                                break;
                            }
                        }
                    }
                    else if (data.InfoType == 1055 || data.InfoType == 1040 || data.InfoType == 1071)
                    {
                        mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                    }
                    else if (data.InfoType == 1129)
                    {
                        frontServerConnectionObj_CITT.PlaceOrder(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 1166)
                    {
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld) as FormTradeStockHKOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKNew) as FormTradeStockNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld2017))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld2017) as FormTradeStockOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockCNOld) as FormTradeStockCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesOld) as FormTradeFuturesOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesCNOld) as FormTradeFuturesCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                    }
                    else if (data.InfoType == 9001)
                    {
                        // From a K-line chart, code 9001 shows the toolbar's K-line menu at the
                        // Point in Info. The same number stands for other actions in the
                        // drag-order, layout, screen and multi-level branches.
                        zdToolbarControl1.ShowKLineMenu((Point)data.Info);
                    }

                }
                else if (sender is MLPriceLevelsControl)
                {

                    // From the price-levels control, 1166 (only when useNewTradeFlag is off)
                    // reaches the widest set of trade forms, including the CN, futures and futures
                    // CN new-style forms and the AM form. It then reaches the strategy form if one
                    // exists.
                    if (data.InfoType == 1166 && !GlobalValues.useNewTradeFlag)
                    {
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld) as FormTradeStockHKOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKNew) as FormTradeStockNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockHKOld2017))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockHKOld2017) as FormTradeStockOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockCNOld) as FormTradeStockCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockCNNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockCNNew) as FormTradeStockCNNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesOld) as FormTradeFuturesOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesNew) as FormTradeFuturesNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesCNOld) as FormTradeFuturesCNOld).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeFuturesCNNew))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeFuturesCNNew) as FormTradeFuturesCNNew).fillFiveOrderDataPic(data.Info as string);
                        }
                        if (GlobalFunctions.FormIsExist((int)FormKey.FormTradeStockAMOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKey.FormTradeStockAMOld) as FormTradeStockAMOld).fillFiveOrderDataPic(data.Info as string);
                        }

                        //策略交易
                        if (FormStrategy.StrategyForm != null)
                        {
                            // FormStrategy.StrategyForm is tested for null because the strategy
                            // form may not exist.
                            FormStrategy.StrategyForm.fillFiveOrderDataPic(data.Info as string);
                        }
                        // After the direct updates, the same message is also passed to
                        // SendInfoToTradeFrm.
                        SendInfoToTradeFrm(data);
                    }
                }
                else if (sender is FormSetting)
                {
                    // FormSetting does not check the code at all: any message from it restyles the
                    // market list and then the chart style.
                    changeMarketListStyle(data);
                    PicFunction.changeStyle();
                }
                else if (sender is FormTransferAccount)
                {
                    // Code 1100 from the transfer form is a NetInfo request sent unchanged through
                    // mainLogicObj with both flags true. The 1112, 1127, 1161 and 3005 requests
                    // below are handled the same way.
                    if (data.InfoType == 1100)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                }
                else if (sender is FormYingSunSet)
                {
                    // Code 1112 sends a NetInfo, and code 1115 deletes the YingSunSetInfo in Info.
                    if (data.InfoType == 1112)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                    else if (data.InfoType == 1115)
                    {
                        DelYingSunSet(data.Info as YingSunSetInfo);
                    }
                    else if (data.InfoType == 1113)  //行权调用止损止盈界面
                    {
                        // InvokeRequired is checked so that the YingSun simple window is opened,
                        // or modified for 1114, on the main form's thread whichever thread raised
                        // the message.
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action)delegate()
                            { OpenYingSunSimpleSet(data.Info as ChiCangInfo); });
                        }
                        else
                            OpenYingSunSimpleSet(data.Info as ChiCangInfo);
                    }
                    else if (data.InfoType == 1114)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action)delegate() { ModifyYingSunSimpleSet(data.Info as YingSunSetInfo); });
                        }
                        else
                            ModifyYingSunSimpleSet(data.Info as YingSunSetInfo);
                    }
                }
                else if (sender is FormYingSunSimpleSet)
                {
                    if (data.InfoType == 1112)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                    else if (data.InfoType == 1115)
                    {
                        DelYingSunSet(data.Info as YingSunSetInfo);
                    }
                    else if (data.InfoType == 1113)    //切换为普通止盈止损界面
                    {
                        // The pairing is reversed here: from the simple window, 1113 and 1114 open
                        // or modify the full YingSunSet window, while the full window's same codes
                        // lead to the simple one.
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action)delegate() { OpenYingSunSet(data.Info as ChiCangInfo); });
                        }
                        else
                            OpenYingSunSet(data.Info as ChiCangInfo);
                    }
                    else if (data.InfoType == 1114)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action)delegate() { ModifyYingSunSet(data.Info as YingSunSetInfo); });
                        }
                        else
                            ModifyYingSunSet(data.Info as YingSunSetInfo);
                    }
                }
                else if (sender is FormConditionSet)
                {
                    if (data.InfoType == 1127)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                    else if (data.InfoType == 1126)
                    {
                        // Code 1126 deletes the ConditionOrderInfo in Info, and code 1127 sends a
                        // NetInfo.
                        DelConditionSet(data.Info as ConditionOrderInfo);
                    }
                }
                else if (sender is FormSelfDefineManage)
                {
                    if (data.InfoType == 1156)
                    {
                        RstSelfDefineMenuAndTab();
                    }
                }
                else if (sender is FormAccessMoney)
                {
                    // From FormAccessMoney, 1159 always requests the HK money apply list for
                    // AccountManager.StockHK's user.
                    if (data.InfoType == 1159)
                    {
                        AccountManager.StockHK.FrontServer.ReqMoneyApplyList(LoginUserType.HK, AccountManager.StockHK.UserId);
                    }
                    else if (data.InfoType == 1100)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                }
                else if (sender is FormDepositGoods)
                {
                    if (data.InfoType == 1160)
                    {
                        frontServerObj.reqDepositGoodsListStockHK();
                    }
                    else if (data.InfoType == 1161)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                }
                else if (sender is FormMoneyApply || sender is FormMoneyTransfer)
                {
                    if (data.InfoType == 1159)
                    {
                        // Here the user-type string in Info decides the request. The futures user
                        // type asks the futures front server, the HK user type asks the HK one,
                        // and any other string does nothing.
                        if ((data.Info as string) == FormTradeFutures.userType)
                        {
                            AccountManager.Futures.FrontServer.ReqMoneyApplyList(LoginUserType.Futures, AccountManager.Futures.UserId);
                        }
                        else if ((data.Info as string) == FormTradeStockHK.userType)
                        {
                            AccountManager.StockHK.FrontServer.ReqMoneyApplyList(LoginUserType.HK, AccountManager.StockHK.UserId);
                        }
                    }
                    else if (data.InfoType == 1100)
                    {
                        NetInfo net = data.Info as NetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                    else if (data.InfoType == 3004)
                    {
                        // Codes 3004 and 3006 pass the NetInfo to frontServerObj for the bank-card
                        // list and delete requests, while 3005 goes through mainLogicObj.
                        frontServerObj.reqBankCardList(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 3006)
                    {
                        frontServerObj.delBankCard(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 3005)
                    {
                        mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                    }
                }
                else if (sender is FormStockMoney)
                {
                    if (data.InfoType == 1159)
                    {
                        if ((data.Info as string) == FormTradeFutures.userType)
                        {
                            AccountManager.Futures.FrontServer.ReqMoneyApplyList(LoginUserType.Futures, AccountManager.Futures.UserId);
                        }
                        else if ((data.Info as string) == FormTradeStockHK.userType)
                        {
                            AccountManager.StockHK.FrontServer.ReqMoneyApplyList(LoginUserType.HK, AccountManager.StockHK.UserId);
                        }
                    }
                    else if (data.InfoType == 1100)
                    {
                        // This branch casts Info to ClientNetInfo rather than NetInfo before
                        // sending.
                        ClientNetInfo net = data.Info as ClientNetInfo;
                        mainLogicObj.SendDataToFrontServer(net, true, true);
                    }
                    else if (data.InfoType == 3004)
                    {
                        frontServerObj.reqBankCardList(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 3006)
                    {
                        frontServerObj.delBankCard(data.Info as NetInfo);
                    }
                    else if (data.InfoType == 3005)
                    {
                        mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                    }
                }
                else if (sender is FormAddBankCard)
                {
                    if (data.InfoType == 3003)
                    {
                        // Code 3003 passes the NetInfo to frontServerObj.saveBankCard.
                        frontServerObj.saveBankCard(data.Info as NetInfo);
                    }
                }
                else if (sender is FormLightningHandOrder)
                {
                    if (data.InfoType == 1167)
                    {
                        // Code 1167 routes by the market type of the form's stock. Outer futures
                        // go to the front server with the first flag false. CN stock follows the
                        // isTradeStockCN split. Every other market type goes with both flags true.
                        FormLightningHandOrder form = sender as FormLightningHandOrder;
                        if (form.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, false, true);
                        }
                        else if (form.stock.MarketType == GlobalConstants.MarketType_StockCN)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                            }
                            else
                            {
                                frontServerObj.InsertDataByWeituoInfo(data.Info as NetInfo);
                                StockCNWrapper.SendMessage(data.Info as NetInfo);
                            }
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(data.Info as NetInfo, true, true);
                        }
                    }
                    else if (data.InfoType == 1089)
                    {
                        NetInfo net = data.Info as NetInfo;
                        // For 1089, only clientNo "2" can take the StockCNWrapper path, and only
                        // when isTradeStockCN is off. Any other clientNo is sent to the front
                        // server.
                        if (net.clientNo != "2")
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }
                        else if (GlobalValues.isTradeStockCN)
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }
                        else
                        {
                            frontServerObj.InsertDataByWeituoInfo(data.Info as NetInfo);
                            StockCNWrapper.SendMessage(net);
                        }
                    }
                    else if (data.InfoType == 1107)
                    {
                        openMinute();
                    }
                    else if (data.InfoType == 1168)
                    {
                        // Codes 1168, 1238, 1173, 1174, 1182, 1237, 1256, 1216 and 1217 each pass
                        // Info's text as a key to a per-market doCancel… method on frontServerObj.
                        // A null Info throws on ToString.
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderFuturesAllSel(key);
                    }
                    else if (data.InfoType == 1238)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderFuturesINEAllSel(key);
                    }
                    else if (data.InfoType == 1173)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderStockHKbyCode(key);
                    }
                    else if (data.InfoType == 1174)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderStockAMbyCode(key);
                    }
                    else if (data.InfoType == 1182)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderStockCNbyCode(key);
                    }
                    else if (data.InfoType == 1237)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderStockKRXbyCode(key);
                    }
                    else if (data.InfoType == 1256)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderStockSGXQbyCode(key);
                    }
                    else if (data.InfoType == 1216)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderFuturesCNbyCode(key);
                    }
                    else if (data.InfoType == 1217)
                    {
                        string key = data.Info.ToString();
                        frontServerObj.doCancelOrderSpotbyCode(key);
                    }
                    else if (data.InfoType == BaseLib.InfoType.SystemLogin)//登陆
                    {
                        NetInfo net = data.Info as NetInfo;
                        if (net.clientNo == FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(net, true, true);
                            }
                            else
                            {
                                StockCNWrapper.SendMessage(net);
                            }
                        }
                        else if (net.clientNo == FormTradeSpotGoldOld.userType)
                        {
                            if (GlobalValues.currentLoginServerInfo != null)
                            {
                                string strSpotGoldTradeIP = GlobalValues.currentLoginServerInfo.IP;
                                string strSpotGoldMarketIP = GlobalValues.currentLoginServerInfo.MakrketIP;

                                string brokerID = GlobalValues.currentLoginServerInfo.brokerId;
                                string userName = GlobalValues.currentLoginUserName;
                                string userPwd = GlobalValues.currentLoginUserPwd;

                                doConnectAndLoginServerSpot(strSpotGoldTradeIP
                                                                           , brokerID
                                                                           , userName
                                                                           , userPwd
                                                                           , strSpotGoldMarketIP);
                            }
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }
                    }
                    else if (data.InfoType == BaseLib.InfoType.SystemLoginFuturesInner)//内盘登录
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string tradeIP = GlobalValues.currentLoginServerInfo.IP;
                            string marketIP = GlobalValues.currentLoginServerInfo.MakrketIP;

                            string brokerID = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;

                            doConnectAndLoginFuturesInner(tradeIP
                                                            , brokerID
                                                            , userName
                                                            , userPwd
                                                            , marketIP
                                                            );
                        }
                    }
                    else if (data.InfoType == 1129)
                    {
                        frontServerConnectionObj_CITT.PlaceOrder(data.Info as NetInfo);
                    }
                    else
                    {
                        // Any lightning-order code not matched above is passed to DoTradeAll, as
                        // with the drag-order form.
                        DoTradeAll(data);
                    }
                }
                else if (sender is FormStyleSet)
                {
                    if (data.InfoType == 2030)
                    {
                        // Code 2030 from the style window reapplies the main form colours.
                        initMainFormColor();
                    }
                }
                else if (sender is FormTransactionHistory || sender is FormPosition)
                {
                    if (data.InfoType == 1199)
                    {
                        // Code 1199 from the history or position forms hands a SettleDailyReqInfo
                        // to msgServerObj.requestFilledHistoryInfo.
                        SettleDailyReqInfo reqInfo = data.Info as SettleDailyReqInfo;
                        msgServerObj.requestFilledHistoryInfo(reqInfo);
                    }
                }
                else if (sender is FormStrategy)
                {
                    if (data.InfoType == 2026)
                    {
                        NetInfo net = (NetInfo)data.Info;
                        requestMarket();
                    }
                    else if (data.InfoType == 1224)
                    {
                        // Code 1224 unboxes a bool, so Info must hold one.
                        bool res = (bool)data.Info;
                        strategyHandleObj.OrderDataCheck(res);
                    }
                    else if (data.InfoType == 1206)
                    {
                        StockInfo stock = data.Info as StockInfo;
                        strategyHandleObj.DeleteStrategy(stock);
                    }
                    else if (data.InfoType == 1207)
                    {
                        NetInfo net = data.Info as NetInfo;
                        strategyHandleObj.DoOrder(net);
                    }
                    else if (data.InfoType == 1150)
                    {
                        WeiTuoInfo wtInfo = data.Info as WeiTuoInfo;
                        strategyHandleObj.CancelOrder(wtInfo);
                    }
                    else if (data.InfoType == 1151)
                    {
                        List<WeiTuoInfo> wtInfoList = data.Info as List<WeiTuoInfo>;
                        strategyHandleObj.CancelOrderList(wtInfoList);
                    }
                    else if (data.InfoType == 1051)
                    {
                        // Codes 1051, 1091 and 1213 send the cancel first and then log a manual
                        // cancel against the order's strategy. The order must carry
                        // strategyWeituoInfo, because strategyInfo is read from it with no null
                        // test. The detail is the first matching leg or null.
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderFutures(weiTuoInfo);

                        //策略日志相关
                        StrategyCombination strategy = weiTuoInfo.strategyWeituoInfo.strategyInfo;
                        StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => (p.code == weiTuoInfo.code && p.exchangeNo == weiTuoInfo.jiaoyisuo_code));
                        strategyTriggerLogic.logOrder(weiTuoInfo, strategy, detail, StrategyActionType.BeiDongManualCancel, "", "");
                    }
                    else if (data.InfoType == 1091)
                    {
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderFuturesCN(weiTuoInfo);
                        //策略日志
                        StrategyCombination strategy = weiTuoInfo.strategyWeituoInfo.strategyInfo;
                        StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => (p.code == weiTuoInfo.code && p.exchangeNo == weiTuoInfo.jiaoyisuo_code));
                        strategyTriggerLogic.logOrder(weiTuoInfo, strategy, detail, StrategyActionType.BeiDongManualCancel, "", "");
                    }
                    else if (data.InfoType == 1213)
                    {
                        WeiTuoInfo weiTuoInfo = data.Info as WeiTuoInfo;
                        frontServerObj.doCancelOrderSpot(weiTuoInfo);
                        //策略日志
                        StrategyCombination strategy = weiTuoInfo.strategyWeituoInfo.strategyInfo;
                        StrategyDetailDef detail = strategy.selfList.FirstOrDefault(p => (p.code == weiTuoInfo.code && p.exchangeNo == weiTuoInfo.jiaoyisuo_code));
                        strategyTriggerLogic.logOrder(weiTuoInfo, strategy, detail, StrategyActionType.BeiDongManualCancel, "", "");
                    }
                    else if (data.InfoType == 1068)
                    {
                        GuaDanInfo guadan = data.Info as GuaDanInfo;
                        // The futures modify dialog is created and shown inside Invoke, on the UI
                        // thread. Its 1067 reply reaches the FormModifyFutures branch above, which
                        // closes it after sending.
                        this.Invoke((Action)delegate()
                        {
                            FormModifyFutures formModifyGuaDan = new FormModifyFutures(guadan);
                            formModifyGuaDan.InfoHandler += Info_InfoHandler;
                            formModifyGuaDan.ShowDialog();
                        });
                    }
                    else if (data.InfoType == 1232)
                    {
                        // Codes 1232, 1230, 1233 and 1231 call strategyHandleObj or mainLogicObj
                        // directly; 1230 and 1233 unbox a TradeType from Info.
                        mainLogicObj.InitStrategyHandle();
                    }
                    else if (data.InfoType == 1230)
                    {
                        TradeType type = (TradeType)data.Info;
                        strategyHandleObj.LoadStrategyData(type);
                    }
                    else if (data.InfoType == 1233)
                    {
                        TradeType type = (TradeType)data.Info;
                        strategyHandleObj.LogOut(type);
                    }
                    else if (data.InfoType == 1231)
                    {
                        strategyHandleObj.ReBindStrategyCustomList();
                    }
                    else if (data.InfoType == 1229)
                    {
                        // The flag is flipped before SwitchSaveData, InitStrategyHandle and
                        // LoadStrategyDataAfterSwitch run, and the three calls keep this order.
                        GlobalValues.isStrategyOnLocalFlag = !GlobalValues.isStrategyOnLocalFlag;
                        strategyHandleObj.SwitchSaveData();
                        mainLogicObj.InitStrategyHandle();
                        strategyHandleObj.LoadStrategyDataAfterSwitch();
                    }
                }
                else if (sender is FormStrategyCreateSimple)
                {
                    if (data.InfoType == 1201)
                    {
                        // The simple, four create variants, import and repeat-modify strategy
                        // forms all send 1201 with a StrategyCombination, which is passed to
                        // AddStrategy.
                        StrategyCombination strategy = data.Info as StrategyCombination;
                        strategyHandleObj.AddStrategy(strategy);
                    }
                }
                else if (sender is FormStrategyCreate || sender is FormStrategyCreateNew || sender is FormStrategyCreateNew2 || sender is FormStrategyCreateNew3)
                {
                    if (data.InfoType == 1201)
                    {
                        StrategyCombination strategy = data.Info as StrategyCombination;
                        strategyHandleObj.AddStrategy(strategy);
                    }
                }
                else if (sender is FormStrategyImport)
                {
                    if (data.InfoType == 1201)
                    {
                        StrategyCombination strategy = data.Info as StrategyCombination;
                        strategyHandleObj.AddStrategy(strategy);
                    }
                }
                else if (sender is FormStrategyRepeatModify)
                {
                    if (data.InfoType == 1201)
                    {
                        StrategyCombination strategy = data.Info as StrategyCombination;
                        strategyHandleObj.AddStrategy(strategy);
                    }
                }
                else if (sender is FormLoginSystem)
                {
                    // The sender is cast once here because the 1225 and 1155 branches read its
                    // Visible and TradeType.
                    FormLoginSystem form = sender as FormLoginSystem;
                    if (data.InfoType == BaseLib.InfoType.SystemLoginFuturesInner)//内盘登录
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string tradeIP = GlobalValues.currentLoginServerInfo.IP;
                            string marketIP = GlobalValues.currentLoginServerInfo.MakrketIP;

                            string brokerID = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;


                            doConnectAndLoginFuturesInner(tradeIP
                                                            , brokerID
                                                            , userName
                                                            , userPwd
                                                            , marketIP
                                                            );
                        }
                    }
                    else if (data.InfoType == BaseLib.InfoType.SystemLogin)//登陆
                    {
                        mainLogicObj.SendDataToFrontServer(data.Info as ClientNetInfo, true, true);
                    }
                    else if (data.InfoType == BaseLib.InfoType.SystemLogin_Spot)//登陆:现货
                    {
                        if (GlobalValues.currentLoginServerInfo != null)
                        {
                            string strSpotGoldTradeIP = GlobalValues.currentLoginServerInfo.IP;
                            string strSpotGoldMarketIP = GlobalValues.currentLoginServerInfo.MakrketIP;

                            string brokerID = GlobalValues.currentLoginServerInfo.brokerId;
                            string userName = GlobalValues.currentLoginUserName;
                            string userPwd = GlobalValues.currentLoginUserPwd;

                            doConnectAndLoginServerSpot(strSpotGoldTradeIP
                                                                        , brokerID
                                                                        , userName
                                                                        , userPwd
                                                                        , strSpotGoldMarketIP
                                                                        );
                        }
                    }
                    else if (data.InfoType == 1225)
                    {
                        // The login form is shown modally with the main form as owner inside
                        // Invoke when InvokeRequired is true, and only if it is not already
                        // visible.
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action)delegate()
                            {
                                if (!form.Visible)
                                {
                                    form.ShowDialog(this);
                                }
                            });
                        }
                    }
                    else if (data.InfoType == 1155)
                    {
                        // Code 1155 logs out by the form's TradeType. Futures exits with
                        // FormTradeFutures.userType and FuturesCN with "4". HK goes through
                        // ExitLoginSHZD, and HK_OLD sets stockType to "StockOld" before exiting
                        // with the HK user type. Other types do nothing.
                        TradeType tradeType = form.TradeType;
                        switch (tradeType)
                        {
                            case TradeType.Futures:
                                exitLogin(FormTradeFutures.userType);
                                break;
                            case TradeType.FuturesCN:
                                exitLogin("4");
                                break;
                            case TradeType.Spot:
                                // For Spot, a LOGOUTHK1 message for the current spot account is
                                // sent through wrapperSpotGold before stockType is set to "Spot"
                                // and exitLogin("5") runs.
                                NetInfo logInfo = new NetInfo();
                                logInfo.code = "LOGOUTHK1";
                                logInfo.accountNo = GlobalValues.CurrentUserSpot;
                                logInfo.clientNo = FormTradeSpotGoldOld.userType;
                                wrapperSpotGold.SendMessage(logInfo);
                                stockType = "Spot";
                                exitLogin("5");
                                break;
                            case TradeType.HK:
                                ExitLoginSHZD();
                                break;
                            case TradeType.HK_OLD:
                                stockType = "StockOld";
                                exitLogin(FormTradeStockHK.userType);
                                break;
                        }
                    }

                }
                else if (sender is FormWarningInfo)
                {
                    // Codes 1202, 1203 and 1204 each reconnect one server. When the connection
                    // object does not exist yet, a new connection is made from the stored
                    // host:port string; otherwise the existing object is flagged and queued for
                    // reconnection.
                    if (data.InfoType == 1202)
                    {
                        //重连行情服务器（证券）
                        if (marketServerObj == null)
                        {
                            // The stored server string is split on ':'. For example, "host:9000"
                            // gives host "host" and port "9000". A value without ':' makes
                            // server[1] throw, and the catch logs it.
                            string[] server = GlobalValues.currMarketServer.Split(':');
                            mainLogicObj.ConnectMarketServerStock(server[0], server[1], true);
                        }
                        else
                        {
                            // The flag and the queue entry are set inside a lock on
                            // needReconnectServerObjRightNowList itself, so code that locks the
                            // same list sees both changes together.
                            lock (GlobalValues.needReconnectServerObjRightNowList)
                            {
                                marketServerObj.needReconnectFlag = true;
                                GlobalValues.needReconnectServerObjRightNowList.Add(marketServerObj);
                            }
                        }
                    }
                    else if (data.InfoType == 1203)
                    {
                        //重连行情服务器（期货）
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
                    else if (data.InfoType == 1204)
                    {
                        //重连交易服务器
                        if (frontServerObj == null)
                        {
                            string[] server = GlobalValues.currFrontServer.Split(':');
                            mainLogicObj.ConnectFrontServer(server[0], server[1]);
                        }
                        else
                        {
                            // frontServerObj is cast to ClientConnectionBase to reach
                            // needReconnectFlag, and the object itself is queued.
                            lock (GlobalValues.needReconnectServerObjRightNowList)
                            {
                                ((BaseLib.TelnoRio.Communication.ClientConnectionBase)frontServerObj).needReconnectFlag = true;
                                GlobalValues.needReconnectServerObjRightNowList.Add(frontServerObj);
                            }
                        }
                    }
                    else if (data.InfoType == 1205)
                    {
                        //重连所有未连接的服务器
                        if (!((BaseLib.TelnoRio.Communication.ClientConnectionBase)ZDServers.ZDTrade).connectedFlag)
                        {
                            // Code 1205 reconnects only the servers that report not connected. The
                            // trade server state is read from ZDServers.ZDTrade.connectedFlag,
                            // while the stock and futures market states come from GlobalValues
                            // flags.
                            if (frontServerObj == null)
                            {
                                string[] server = GlobalValues.currFrontServer.Split(':');
                                mainLogicObj.ConnectFrontServer(server[0], server[1]);
                            }
                            else
                            {
                                lock (GlobalValues.needReconnectServerObjRightNowList)
                                {
                                    ((BaseLib.TelnoRio.Communication.ClientConnectionBase)frontServerObj).needReconnectFlag = true;
                                    GlobalValues.needReconnectServerObjRightNowList.Add(frontServerObj);
                                }
                            }
                        }
                        // Each of the three checks uses the same create-or-queue rule and runs
                        // independently, so one message can restart all three servers.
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
                    if (data.InfoType == 1223)
                    {
                        string menuId = data.Info.ToString();
                        // Code 1223 from the toolbox passes Info's text to doTopMainMenuClick as a
                        // menu id.
                        doTopMainMenuClick(menuId);
                    }
                }
                else if (sender is FormSearchDaySettleRpt)
                {
                    if (data.InfoType == 1240)
                    {
                        // The daily settlement request is sent only when msgServerObj exists and
                        // reports connected. Otherwise the sending form shows the error text and
                        // nothing is sent.
                        if (msgServerObj != null && msgServerObj.connectedFlag)
                        {
                            msgServerObj.sendData(data.Info as NetInfo);
                        }
                        else
                        {
                            (sender as FormSearchDaySettleRpt).showErrorMsg("服务器未连接，无法取得日结算报表数据！");
                        }
                    }
                }
                else if (sender is Form_Tractor)
                {
                }
                else if (sender is FormManualCompOrder)
                {
                    String orderType;
                    // Code 1227 selects the limit order type and 1228 the market order type. Any
                    // other code returns at once, so the base-class chain does not run for this
                    // sender.
                    if (data.InfoType == 1227)
                    {
                        orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                    }
                    else if (data.InfoType == 1228)
                    {
                        orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                    }
                    else
                    {
                        return;
                    }
                    // The WeiTuoInfo and the chosen order type are passed to ManualCompOrder.
                    WeiTuoInfo wtInfo = data.Info as WeiTuoInfo;
                    strategyHandleObj.ManualCompOrder(wtInfo, orderType);
                }
                else if (sender is FormRecommendedProductLst)
                {
                    if (data.InfoType == 2026)
                    {
                        // Here the payload is read from e.EventArg.Info, and net.code decides the
                        // request. In short-connection mode SendInfoToFrom(2027, …, true) is
                        // called with 2026 or 1145 instead of contacting allServerObj. Otherwise
                        // requestCommondityInfoLst is called for both command codes.
                        NetInfo net = (NetInfo)e.EventArg.Info;
                        if (net.code == CommandCode.GetCommondityInfoList)
                        {
                            if (GlobalValues.isAllServerUseShortConnect)
                            {
                                this.SendInfoToFrom(2027, 2026, true);
                            }
                            else
                            {
                                allServerObj.requestCommondityInfoLst(net);
                            }
                        }
                        else if (net.code == CommandCode.GetUserCommondityFeeList)
                        {
                            if (GlobalValues.isAllServerUseShortConnect)
                            {
                                this.SendInfoToFrom(2027, 1145, true);

                            }
                            else
                            {
                                allServerObj.requestCommondityInfoLst(net);
                            }
                        }
                    }
                    else if (data.InfoType == 1225)
                    {
                        // Code 1225 reselects GlobalValues.currSelectedStockInfo, synchronises
                        // stock information and switches the market type to MenuOption.HK.
                        int key = (int)data.Info;
                        StockInfo stockInfo = GlobalValues.currSelectedStockInfo;
                        GlobalValues.currSelectedStockInfo = stockInfo;
                        selectStockByStockInfo(stockInfo, true);
                        SynchroStockInfo(true);
                        this.SwitchMarketType(MenuOption.HK);
                    }
                    else if (data.InfoType == 1164)
                    {
                        // Code 1164 changes the multi-level market display in the default layout,
                        // whichever layout is current.
                        GlobalValues.DefaultLayoutForm.ChangeMultiLevelMarketDisplay();
                    }
                    else if (data.InfoType == 1200)
                    {
                        NewsInfo news = data.Info as NewsInfo;
                        if (news != null)
                        {
                            showStockNewsDetail(news);
                        }
                    }
                }
                else if (sender is FormSearchMoneyTrend)
                {
                    if (data.InfoType == 2026)
                    {
                        NetInfo net = (NetInfo)e.EventArg.Info;
                        // Code 2026 from the money trend window sends its NetInfo through
                        // msgServerObj.requestMoneyTrend.
                        msgServerObj.requestMoneyTrend(net);
                    }
                }
                else if (sender is FormOnlineBusinessService)
                {
                    // Every message from the online business service form is passed whole to
                    // DoInfoFromFrmOBS.
                    DoInfoFromFrmOBS(data);
                }

                else if (sender is FormMakerMain)
                {
                    //下面是交易相关动作
                    if (data.InfoType == BaseLib.InfoType.SystemLogin)
                    {
                        // From the maker window, SystemLogin carries a TradeType. A
                        // FormLoginSystem is opened modally for it and subscribed to this handler,
                        // so its login codes arrive in the FormLoginSystem branch above.
                        TradeType tradeType = (TradeType)data.Info;
                        FormLoginSystem fsystem = new FormLoginSystem();
                        fsystem.TradeType = tradeType;
                        fsystem.InfoHandler += Info_InfoHandler;
                        fsystem.ShowDialog();
                    }
                    else if (data.InfoType == 2026)
                    {
                        NetInfo net = (NetInfo)data.Info;
                        requestMarket();
                    }
                    else if (data.InfoType == 1198)
                    {
                        DoubleBufferDataGridView dataGridView = data.Info as DoubleBufferDataGridView;
                        // Code 1198 opens the column-head settings for the grid in Info, using
                        // that grid's own file path.
                        FormSetColumnHead fsch = new FormSetColumnHead(0, dataGridView.strFilePath, dataGridView);
                        fsch.ShowDialog();
                    }
                    else if (data.InfoType == 1068)
                    {
                        FormModifyFutures formModifyGuaDan = new FormModifyFutures(data.Info as GuaDanInfo);
                        formModifyGuaDan.InfoHandler += Info_InfoHandler;
                        formModifyGuaDan.ShowDialog();
                    }
                    else if (data.InfoType == 1066)
                    {
                        FormModifyStockHK form = new FormModifyStockHK(data.Info as GuaDanInfo);
                        form.InfoHandler += Info_InfoHandler;
                        form.ShowDialog();
                    }
                    else if (data.InfoType == 1089)//做市单笔申报
                    {
                        NetInfo net = data.Info as NetInfo;
                        // Code 1089 routes by todayCanUse. "0", empty or null, and "1" go to the
                        // front server, and "2" follows the isTradeStockCN split. "4" goes to the
                        // CITT connection, and "5" is passed to InsertSpotDataByWeituoInfo and
                        // then sent through wrapperSpotGold. Other values are dropped.
                        if (net.todayCanUse == "0" || String.IsNullOrEmpty(net.todayCanUse))
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }
                        else if (net.todayCanUse == "1")
                        {
                            mainLogicObj.SendDataToFrontServer(net, true, true);
                        }
                        else if (net.todayCanUse == "2")
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                                mainLogicObj.SendDataToFrontServer(net, true, true);
                            }
                            else
                            {
                                frontServerObj.InsertDataByWeituoInfo(net);
                                StockCNWrapper.SendMessage(net);
                            }
                        }
                        else if (net.todayCanUse == "4")
                        {
                            frontServerConnectionObj_CITT.PlaceOrder(net);
                        }
                        else if (net.todayCanUse == "5")
                        {
                            frontServerObj.InsertSpotDataByWeituoInfo(net);
                            wrapperSpotGold.SendMessage(net);
                        }                        
                    }
                }
                else if (sender is TriggerLogic)
                {
                    //触发框架
                    mainLogicObj.doMarketMakerTriggerEvent(data);
                }
                else if (sender is FormTestNetSpeed)
                {
                    // Info must be a ServerInfo, or the message is dropped. Code 1263 connects the
                    // futures market server, passing true as the third argument only when
                    // marketServerObj is null. Code 1262 connects the stock market server and 1264
                    // the front server.
                    ServerInfo info = data.Info as ServerInfo;
                    if (info == null) return;
                    if (data.InfoType == 1263)
                    {
                        mainLogicObj.ConnectMarketServerFutures(info.IP, info.Port, marketServerObj == null ? true : false); 
                    }
                    if(data.InfoType == 1262)
                    {
                        mainLogicObj.ConnectMarketServerStock(info.IP, info.Port, true);
                    }
                    if(data.InfoType == 1264)
                    {
                        mainLogicObj.ConnectFrontServer(info.IP, info.Port);
                    }
                }
                #endregion

                #region 通过窗体基类判断
                // This is the third chain, on base-class families. It runs after the concrete-form
                // chain for every message that has not returned, so a sender deriving from one of
                // these bases can be handled in both chains.
                if (sender is FormAllMarket)
                {
                    DoInfoFormMarketAll(data);
                }
                else if (sender is FormMarketListBase)
                {
                    DoInfoFormMarketAll(data);
                }
                else if (sender is FormTradeClassic)
                {
                    // Both trade-form base classes pass everything to DoTradeAll.
                    DoTradeAll(data);
                }
                else if (sender is FormTradeModern)
                {
                    DoTradeAll(data);
                }
                else if (sender is FormTradeSearchBase)
                {
                    // Trade search forms get the sender as well, through TradeSearchHandler.
                    TradeSearchHandler(sender, data);
                }
                else if (sender is FormSearchOrderAll)
                {
                    DoSearchAllAction(data);
                }
                else if (sender is FormHoldAll)
                {
                    DoInfoFromFrmHoldAll(data);
                }
                else if (sender is FormDefaultLayout2)
                {
                    if (data.InfoType == 1198)
                    {
                        // Code 1198 sets the switch menu to the MenuOption in Info, 1145 clears
                        // the screen manager's selected page, and 9001 opens a floating
                        // click-order form.
                        zdSwitchMenu1.MenuOption = (MenuOption)data.Info;
                    }
                    else if (data.InfoType == 1145)
                    {
                        zdScreenManagerControl1.SelectedPage = null;
                    }
                    else if (data.InfoType == 9001)
                    {
                        openNewFloatClickOrderForm();
                    }
                }
                else if (sender is FormCustomerLayout)
                {
                    if (data.InfoType == 1145)
                    {
                        // A custom layout's 1145 sets the switch menu option to the value -1 cast
                        // to MenuOption, and its 2026 calls requestMarket.
                        zdSwitchMenu1.MenuOption = (MenuOption)(-1);
                    }
                    else if (data.InfoType == 2026)
                    {
                        requestMarket();
                    }
                }
                else if (sender is ZDScreenManagerControl)
                {
                    if (data.InfoType == 9001)
                    {
                        // The 9001 and 9002 tests are separate ifs, opening or deleting the
                        // ScreenViewInfo in Info.
                        OpenNewScreen(data.Info as ScreenViewInfo);
                    }
                    if (data.InfoType == 9002)
                    {
                        DeleteScreen(data.Info as ScreenViewInfo);
                    }
                }
                else if (sender is FormMarketMultiLevel || sender is MLBaseInfoControl)
                {
                    if (data.InfoType == 1199)
                    {
                        // Code 1199 requests the last market filled list, and 9001 passes Info's
                        // text to changeSelectedStockInfo, the method that codes 3008 to 3019 call
                        // with "1" or "2".
                        requestLastMarketFilledList();
                    }
                    else if (data.InfoType == 9001)
                    {
                        changeSelectedStockInfo(data.Info.ToString());
                    }
                }
                else if (sender is FormSettingNotice && data.InfoType == 9001)
                {
                    // FormSettingNotice is matched only together with code 9001. Its NetInfo goes
                    // out through frontServerObj.SendData with all three flags true.
                    frontServerObj.SendData(data.Info as NetInfo, true, true, true);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the sender receives no signal that
                // handling failed.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
