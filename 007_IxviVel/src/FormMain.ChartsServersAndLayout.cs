/*
 * Switches the chart windows between K-line and intraday views, opens and removes user layout
 * screens, opens trading and strategy windows from menu items, connects and disconnects the trade,
 * stock-quote and futures-quote servers, and saves and restores the dock-panel layout. Chart
 * switching always works from the instrument in GlobalValues.currSelectedStockInfo. It builds a
 * KLineInfo from that instrument, sends it to the chart form as an InfoData message with a numeric
 * InfoType code, and then brings the form forward. Layout persistence picks a config file from
 * useNewTradeFlag and GlobalValues.TradeType. loadLayout reads that file into dockPanel and sets
 * useNewTradeFlag, which saveLayout and the strategy menu later rely on; saveLayout writes the
 * file back only when the layout text has changed. The methods catch their own exceptions, mostly
 * logging them through GlobalFunctions.logException, so a failure in one menu action does not
 * escape to the caller.
 */
using BaseLib;
using BaseLib.FormControl;
using BaseLib.Help;
using BaseLib.Menu;
using BaseLib.MyChart;
using BaseLib.Net;
using BaseLib.Security;
using BaseLib.TelnoRio.BasicEvent;
using BaseLib.TelnoRio.Communication;
using BaseLib.TelnoRio.Config;
using BaseLib.TelnoRio.Const;
using BaseLib.TelnoRio.HPSocket;
using BaseLib.TelnoRio.LogServer;
using BaseLib.TelnoRio.StockTrade;
using BaseLib.SkinControlEvent;
using BaseLib.StockCNData;
using BaseLib.UITools;
using CommonClassLib;
using CommonClassLib.BaseType;
using CommonFunction;
using CommonFunction.Encryption;
using DevExpress.XtraEditors;
using JSDGoldLib;
using Microsoft.Win32;
using MyTradeLib;
using SkinPORG.Class;
using StockCNLib;
using StockCNLib.PBMessage;
using StockCNLib.prtobuf;
using Stockdll;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using UFXQuote;
using UFXQuote.Struct;
using WeifenLuo.WinFormsUI.Docking;
using ZDSkinManager;
using IxviVel.SystemLayout;
using IxviVel.YFSCConfig;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// K线类型切换
        /// </summary>
        /// <param name="activeForm"></param>
        /// <param name="KLineType"></param>
        public void ChangeKLineType(FenneLio.FormPicKLine activeForm, string KLineType)
        {
            try
            {
                // A null form ends the call before any global state is read or any message is
                // sent.
                if (null == activeForm) return;
               
              // kInfo stays null unless an instrument is selected; the no-selection branch below
              // returns early, and the null check further down also covers a null result from
              // generateKLineInfoByStockInfo.
              KLineInfo kInfo = null;
            // This test uses the global FormFunction.marketType, not the KLineType argument. In
            // the custom-period modes the form's own day, minute and second counts are refreshed
            // from the global settings first. This lets the comparison further down detect when
            // the user has chosen a new custom count for the same instrument.
            if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType)
                || MarketConst.ANY_MINUTES.Equals(FormFunction.marketType)
                || MarketConst.ANY_SECONDS.Equals(FormFunction.marketType))
            {
                activeForm.myAnyDays = GlobalValues.anyDays;
                activeForm.myAnyMins = GlobalValues.anyMins;
                activeForm.myAnySecs = GlobalValues.anySecs;
            }

            // A null or empty type falls back to the daily period, so the request always carries a
            // type.
            if (string.IsNullOrEmpty(KLineType))
            {
                KLineType = MarketConst.DAY;
            }
            //切换K线类型

            //先切换周期，切换完周期看看形态合不合理
            if (null != GlobalValues.currSelectedStockInfo)
            {
                // The request is built from the selected instrument and tagged with the requested
                // period before it is compared against what the form currently shows.
                kInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                kInfo.klineType = KLineType;
            }
            else
            {
                // With no instrument selected, no data is requested: the form only receives code
                // 2005 with a null payload and is then brought forward.
                InfoData infoData = new InfoData();
                infoData.InfoType = 2005;
                infoData.Info = null;
                activeForm.SendInfoToFrom(infoData);
                // Activate is only called when the form is not already the active content of its
                // pane; doWinActived runs in both cases.
                if (activeForm.Pane.ActiveContent != activeForm)
                {
                    activeForm.Activate();
                }
                activeForm.doWinActived();
                return;
            }

            if (null != kInfo)
            {
                // A new data request (code 2007 carrying kInfo) is sent when the form has no
                // K-line info yet, shows a different period, or shows a different instrument. The
                // instrument check concatenates commodityNo and contactNo and compares the result
                // with the selected code, so "AB" plus "01" matches only the code "AB01".
                if (null == activeForm.getKLineInfo() || (null != activeForm.getKLineInfo() && (activeForm.getKLineInfo().klineType != KLineType || null == GlobalValues.currSelectedStockInfo || (activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo) != GlobalValues.currSelectedStockInfo.code)))
                {
                    kInfo.klineType = KLineType.ToString();
                    
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 2007;
                    infoData.Info = kInfo;
                    activeForm.SendInfoToFrom(infoData);
                    
                }
                else if (null != activeForm.getKLineInfo() && null != GlobalValues.currSelectedStockInfo && (activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo) == GlobalValues.currSelectedStockInfo.code)
                {
                    // For the same instrument and period, a request is sent only in a
                    // custom-period mode whose analysed count differs from the form's count. For
                    // example, a global anyMins of 7 against an analysed 5 sends 2007. If both are
                    // 5, nothing is sent and the existing chart is kept.
                    if ((MarketConst.ANY_DAYS.Equals(FormFunction.marketType)
                        && activeForm.marketDataAnalysis.anyDays != activeForm.myAnyDays)
                        || (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType)
                        && activeForm.marketDataAnalysis.anyMinutes != activeForm.myAnyMins)
                        || (MarketConst.ANY_SECONDS.Equals(FormFunction.marketType)
                        && activeForm.marketDataAnalysis.anySeconds != activeForm.myAnySecs))
                    {
                        kInfo.klineType = KLineType.ToString();
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 2007;
                        infoData.Info = kInfo;
                        activeForm.SendInfoToFrom(infoData);
                    }
                }
            }

            //再切换
            if (activeForm.Pane.ActiveContent != activeForm)
            {
                // Bringing the form forward is the last step, so it runs after any request has
                // been sent and also when nothing changed.
                activeForm.Activate();
            }
            activeForm.doWinActived();

            }
            catch (Exception er)
            {
                // Any exception is logged and swallowed, so the caller gets no indication that the
                // switch failed.
                GlobalFunctions.logException(er);
               
            }
          
        }

        /// <summary>
        /// 分时类型切换
        /// </summary>
        /// <param name="activeForm"></param>
        /// <param name="days"></param>
        /// <param name="marketType"></param>
        public void ChangeMinuteType(FenneLio.FormPicMinute activeForm, int days, string marketType)
        {
            try 
            {
                 
                // A null form ends the call with nothing sent.
                if (null == activeForm) return;
                //切换klinetype,请求新的数据
            if (null == GlobalValues.currSelectedStockInfo)
            {
                // With no instrument selected, the form only receives code 2005 with a null
                // payload. lastNeedDisplayDays is reset only when the form was not already the
                // active content.
                InfoData infoData = new InfoData();
                infoData.InfoType = 2005;
                infoData.Info = null;
                activeForm.SendInfoToFrom(infoData);
                if (activeForm.Pane.ActiveContent != activeForm)
                {
                    activeForm.Activate();
                    activeForm.lastNeedDisplayDays = 0;
                }
                activeForm.doWinActived();
                return;
            }
            else
            {
                KLineInfo kInfo = null;
                if (null != GlobalValues.currSelectedStockInfo)
                {
                    kInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }
                if (null != kInfo)
                {
                    // A request is sent when the form has no info yet, the day count differs, or
                    // the instrument code (commodityNo + contactNo) differs. Unlike
                    // ChangeKLineType, a different marketType with the same days and instrument
                    // sends nothing.
                    if (null == activeForm.getKLineInfo() || (null != activeForm.getKLineInfo() && (activeForm.DisPlayDays != days || null == GlobalValues.currSelectedStockInfo || (activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo) != GlobalValues.currSelectedStockInfo.code)))
                    {
                        kInfo.klineType = marketType;
                       
                        // DisPlayDays is updated before the message goes out. A repeated call with
                        // the same days and instrument therefore finds no difference and sends no
                        // second request.
                        activeForm.DisPlayDays = days;
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 2007;
                        infoData.Info = kInfo;
                        activeForm.SendInfoToFrom(infoData);
                    }
                }
            }

            //切换窗口
            if (activeForm.Pane.ActiveContent != activeForm)
            {
                // Only a form that was not yet active gets lastNeedDisplayDays reset to 0 and the
                // keyboard focus; doWinActived runs in every case.
                activeForm.Activate();
                activeForm.lastNeedDisplayDays = 0;
                activeForm.Focus();
            }
            activeForm.doWinActived();
            }
            catch (Exception er)
            {
                // Failures are logged and not rethrown.
                GlobalFunctions.logException(er);
            }

           
        }

        /// <summary>
        /// 打开K线
        /// </summary>
        public void OpenKLine(int KLineType, bool flag=true)
        {
            try
            {
                // When flag is true and the type is one of the custom-period kinds, a confirmation
                // dialog is shown first; cancelling it restores the default cursor and opens
                // nothing. The int type is compared in its decimal text form with the MarketConst
                // strings.
                if (flag)
                {
                    if (MarketConst.ANY_DAYS.Equals(KLineType.ToString())
                        || MarketConst.ANY_MINUTES.Equals(KLineType.ToString())
                        || MarketConst.ANY_SECONDS.Equals(KLineType.ToString()))
                    {
                        FenneLio.FormDMSconfirm fDMSconf = new FenneLio.FormDMSconfirm();
                        // If the form registered under key 2004 is not a FormPicKLine, the as cast
                        // gives null and the dialog has no owner.
                        fDMSconf.Owner = GlobalFunctions.getFormByFormKey(2004) as FenneLio.FormPicKLine;
                        fDMSconf.StartPosition = FormStartPosition.CenterParent;
                        fDMSconf.KlineType = KLineType.ToString();
                        if (fDMSconf.ShowDialog() == DialogResult.Cancel)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                }

                // The toolbar, the switch menu and FormFunction.marketType are updated before the
                // layout form opens the chart. ChangeKLineType reads FormFunction.marketType to
                // decide whether the custom-period counts apply.
                zdToolbarControl1.KLineType = KLineType;
                zdSwitchMenu1.MenuOption = MenuOption.K_LINE_WINDOW;
                FormFunction.marketType = KLineType.ToString();
                GlobalValues.CurrentLayoutForm.OpenKLine(KLineType.ToString());
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 打开分时
        /// </summary>
        public void OpenMinute(int days, string marketType)
        {
            try
            {
                // The switch menu is set to the intraday view first, then the current layout form
                // opens the chart with the given day count and type.
                zdSwitchMenu1.MenuOption = MenuOption.MINUTE_LINE_WINDOW;
                GlobalValues.CurrentLayoutForm.OpenMinute(days, marketType);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 打开实时行情
        /// </summary>
        public void OpenTick()
        {
            try
            {
                // Same pattern for the live quote view: the menu state is set, then the current
                // layout form opens the view.
                zdSwitchMenu1.MenuOption = MenuOption.TICK;
                GlobalValues.CurrentLayoutForm.OpenTick();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 打开用户新布局窗口
        /// </summary>
        public void OpenNewScreen(ScreenViewInfo viewInfo)
        {
            try
            {
                // An open layout window whose ViewInfo equals the requested one (compared with ==)
                // is shown again instead of creating a duplicate; only the first match is
                // displayed.
                for (int i = 0; i < dockPanel.Contents.Count; i++)
                {
                    FormCustomerLayout form = dockPanel.Contents[i] as FormCustomerLayout;
                    if (null != form && form.ViewInfo == viewInfo)
                    {
                        form.Display();
                        return;
                    }
                }

                // When no open window matches, a new layout window is created for this view and
                // docked into the main panel.
                FormCustomerLayout f = new FormCustomerLayout(viewInfo);
                f.Show(dockPanel);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 删除新布局窗口
        /// </summary>
        public void DeleteScreen(ScreenViewInfo viewInfo)
        {
            try
            {
                for (int i = 0; i < dockPanel.Contents.Count; i++)
                {
                    FormCustomerLayout form = dockPanel.Contents[i] as FormCustomerLayout;
                    if (null != form && form.ViewInfo == viewInfo)
                    {
                        // When the window being removed is the current layout, the default layout
                        // is displayed before the close, so the user is not left on the closed
                        // screen.
                        if (GlobalValues.CurrentLayoutForm == form)
                        {
                            GlobalValues.DefaultLayoutForm.Display();
                        }
                        // Only the first matching window is closed; if none matches, the call does
                        // nothing.
                        form.Close();
                        return;
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 炒单手
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ChaoDan_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体炒单手操作");
                // The tool only opens for an instrument whose MarketType is MarketType_FuturesOut.
                // A missing selection or any other market shows the configured text for key
                // Msg_Content_100213 and stops.
                if (GlobalValues.currSelectedStockInfo == null||GlobalValues.currSelectedStockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100213"));
                    return;
                }
                // The window is built for the selected instrument, wired to the main message
                // handler and registered through AddForm before it is shown modally.
                VelnoVik.FormChaoDan activeForm = new VelnoVik.FormChaoDan(GlobalValues.currSelectedStockInfo);
                activeForm.InfoHandler += Info_InfoHandler;
                GlobalFunctions.AddForm(activeForm);
                activeForm.ShowDialog();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 多品种组合行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StrategyList_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体打开或者激活策略组合行情窗体操作");
               
                // If a form with key 2013 is already registered, every FormStrategy3List in
                // LoadFormList is activated instead of a new one being created.
                if (GlobalFunctions.FormIsExist(2013))
                {
                    foreach (KeyValuePair<int, FormInterface> de in GlobalValues.LoadFormList)
                    {
                        if (de.Value is FenneLio.FormStrategy3List)
                        {
                            FenneLio.FormStrategy3List f = de.Value as FenneLio.FormStrategy3List;
                            activeWindow(f);
                        }
                    }
                }
                else
                {

                    // A new window is wired to Info_InfoHandler, registered and docked first, then
                    // sent code 1038 with no payload.
                    FenneLio.FormStrategy3List activeForm = new FenneLio.FormStrategy3List();
                    activeForm.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(activeForm);
                    activeForm.Show(dockPanel);
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 1038;
                    activeForm.SendInfoToFrom(infoData);
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 策略交易
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_trade_strategy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体打开或者激活策略交易窗体操作");
                // useNewTradeFlag, set during loadLayout, chooses between the two strategy
                // windows, checked under form keys 1031 and 1032. In either case an existing
                // window is activated rather than duplicated.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1031))
                    {
                        foreach (KeyValuePair<int, FormInterface> de in GlobalValues.LoadFormList)
                        {
                            if (de.Value is VelnoVik.FormTradeStrategy)
                            {
                                VelnoVik.FormTradeStrategy f = de.Value as VelnoVik.FormTradeStrategy;
                                activeWindow(f);
                            }
                        }
                    }
                    else
                    {
                        VelnoVik.FormTradeStrategy activeForm = new VelnoVik.FormTradeStrategy();
                        activeForm.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(activeForm);
                        activeForm.Show(dockPanel);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(1032))
                    {
                        foreach (KeyValuePair<int, FormInterface> de in GlobalValues.LoadFormList)
                        {
                            if (de.Value is VelnoVik.FormTradeStrategyOld)
                            {
                                VelnoVik.FormTradeStrategyOld f = de.Value as VelnoVik.FormTradeStrategyOld;
                                activeWindow(f);
                            }
                        }
                    }
                    else
                    {
                        VelnoVik.FormTradeStrategyOld activeForm = new VelnoVik.FormTradeStrategyOld();
                        activeForm.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(activeForm);
                        activeForm.Show(dockPanel);
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 断开交易服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DisConnectTradeServer_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体断开交易服务器操作");
                // The global flag is set even when no server object exists.
                GlobalValues.TradeServerDicNetFlag = true;
                if (null != this.frontServerObj)
                {
                    // Under a lock on the same server object, reconnectFlag is cleared before
                    // stop() is called, so stop() already runs with reconnection turned off.
                    lock (this.frontServerObj)
                    {
                        frontServerObj.reconnectFlag = false;
                        frontServerObj.stop();
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }

        }

        /// <summary>
        /// 连接交易服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void toolStripMenuItem_ConnectTradeServer_Click(object sender, EventArgs e)
        {
            try
            {
                // DummyDoc.ExistsInstance keeps a second connection dialog from opening while one
                // is already open.
                var dummy = DummyDoc.ExistsInstance<FormServerContainer>();
                if (dummy)
                    return;
                GlobalFunctions.logOperation("星海交易系统主窗体连接交易服务器操作");
                FormServerContainer f2t9 = new FormServerContainer();

                // The server list request is sent before the modal dialog opens, so the request is
                // already under way while the dialog is shown. Without allServerObj no request is
                // sent, but the dialog still opens.
                if (null != allServerObj)
                {
                    allServerObj.requestServerInfoList();
                }
                f2t9.ShowDialog();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 断开股票行情服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DisConnectMarketServer_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体断开股票行情服务器操作");
                // Same sequence as the trade-server disconnect, applied to the stock-quote
                // connection and its own flag.
                GlobalValues.StockServerDicNetFlag = true;
                if (null != this.marketServerObj)
                {
                    lock (this.marketServerObj)
                    {
                        marketServerObj.reconnectFlag = false;
                        marketServerObj.stop();
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 连接股票行情服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ConnectMarketServer_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one stock-server dialog can be open at a time. The dialog receives this
                // window and subscribes to Info_InfoHandler, so it can send messages back to it.
                var dummy = DummyDoc.ExistsInstance<FormConnectMarketServer>();
                if (dummy)
                    return;
                GlobalFunctions.logOperation("星海交易系统主窗体连接股票行情服务器操作");
                FormConnectMarketServer f2t11 = new FormConnectMarketServer(this);
                f2t11.InfoHandler += Info_InfoHandler;
                f2t11.ShowDialog();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 断开期货行情服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DisConnectFuturesServer_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体断开期货行情服务器操作");
                // Same sequence as the other disconnects, applied to the futures-quote connection.
                GlobalValues.FuturesServerDicNetFlag = true;
                if (null != this.marketServerFuturesObj)
                {
                    lock (this.marketServerFuturesObj)
                    {
                        marketServerFuturesObj.reconnectFlag = false;
                        marketServerFuturesObj.stop();
                    }
                }

            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 连接期货行情服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ConnectFuturesServer_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one futures-server dialog can be open at a time, and it reports back
                // through Info_InfoHandler like the stock-server dialog.
                var dummy = DummyDoc.ExistsInstance<FormConnectFuturesServer>();
                if (dummy)
                    return;
                GlobalFunctions.logOperation("星海交易系统主窗体连接期货行情服务器操作");
                FormConnectFuturesServer f2t12 = new FormConnectFuturesServer(this);
                f2t12.InfoHandler += Info_InfoHandler;
                f2t12.ShowDialog();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Opens the NetAddress value from the CompanyInfo section of the company config through
        /// the shell. A missing or invalid value ends in a logged exception.
        /// </summary>
        private void 官方网站ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体官方网站操作");
                System.Diagnostics.Process.Start(GlobalFunctions.getIniValueFromDic("CompanyInfo", "NetAddress", GlobalValues.CompanyConfig));
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        // 获取IE浏览器运行地址
        public string GetIERunString()
        {
            try
            {
                string s = string.Empty;
                // Reads the default command for the http protocol and returns the text between its
                // first pair of double quotes. For the value "C:\app\b.exe" -- "%1", the split on
                // '"' gives an empty string, C:\app\b.exe, and so on, and index 1 is the path.
                RegistryKey rk = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command");
                s = rk.GetValue("").ToString();
                string[] str = s.Split(new char[] { '"' });  
                return str[1];
            }
            catch (Exception er) { GlobalFunctions.logException(er); }
            // A missing key or a command with no quotes throws inside the try; the exception is
            // logged and an empty string is returned.
            return "";

        }

        private void 操作手册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体操作手册操作");
                // The manual is looked up relative to the process working directory, not the
                // executable's folder.
                string path = System.IO.Directory.GetCurrentDirectory();
                string suffix = @"\help.pdf";

                // TradeType "1" uses the manual under the config folder; every other type opens
                // help.pdf.
                if (GlobalValues.TradeType == "1")
                {
                    suffix = @"\config\UserManualStockHK.pdf";
                }
                System.Diagnostics.Process.Start(path + suffix);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        private void 关于我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星海交易系统主窗体关于我们操作");
                FormAbout fa = new FormAbout();
                // The about dialog receives this main window through its main field before it is
                // shown modally.
                fa.main = this;
                fa.ShowDialog();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 保存布局
        /// </summary>
        public void saveLayout()
        {
            try
            {
                // The default file name depends on useNewTradeFlag. Each recognised TradeType ("0"
                // to "3", "5" to "8") then overrides it, and other values keep the default. These
                // names match those loadLayout reads, so a saved layout is picked up on the next
                // start.
                string layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanel.config";
                if (!GlobalValues.useNewTradeFlag)
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelOld.config";
                }
                //期货
                if (GlobalValues.TradeType == "0")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelFutures.config";
                }
                else if (GlobalValues.TradeType == "1")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockHK.config";
                }
                else if (GlobalValues.TradeType == "2")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockCN.config";
                }
                else if (GlobalValues.TradeType == "3")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockAM.config";
                }
                else if (GlobalValues.TradeType == "5")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockHKAndFutures.config";
                }
                else if (GlobalValues.TradeType == "6")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockHKAndStockAM.config";
                }
                else if (GlobalValues.TradeType == "7")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelFuturesSeven.config";
                }
                else if (GlobalValues.TradeType == "8")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelTypeEight.config";

                }


                try
                {
                    // Nothing is saved unless m_bSaveLayout is set.
                    if (m_bSaveLayout)
                    {
                        //保存时判断两个文件是否一致；如果布局完全一致不保存

                        string tmpLayoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\tmpDockPanel.config";
                        // The current layout is written to a temporary file so it can be compared
                        // line by line with the saved one.
                        dockPanel.SaveAsXml(tmpLayoutFileFullPath);
                        string[] tmpCurrentLayoutFileInfo = null;
                        string[] tmpLastLayoutFileInfo = null;
                       bool isSame=true;
                        tmpCurrentLayoutFileInfo = GlobalFunctions.getFileContent(tmpLayoutFileFullPath);
                        if (File.Exists(layoutFileFullPath))
                        {
                            tmpLastLayoutFileInfo = GlobalFunctions.getFileContent(layoutFileFullPath);
                        }
                        else
                        {
                            tmpLastLayoutFileInfo = GlobalFunctions.getFileContent(layoutFileFullPath);

                        }
                        // A different line count means the layout changed; otherwise lines are
                        // compared in order until the first difference.
                        if (tmpCurrentLayoutFileInfo.Length == tmpLastLayoutFileInfo.Length)
                        {
                            for (int i = 0; i < tmpCurrentLayoutFileInfo.Length; i++)
                            {
                                // When both lines contain "Active", each is cut at its first
                                // "Active" and only the text before it is compared, so a change
                                // that starts at that word does not count. For example, <Pane
                                // ID="1" ActiveContent="3"> and <Pane ID="1" ActiveContent="5">
                                // both reduce to <Pane ID="1" and are treated as the same.
                                if (tmpCurrentLayoutFileInfo[i].IndexOf("Active") > -1 && tmpLastLayoutFileInfo[i].IndexOf("Active") > -1)
                                {
                                    string currentInfo = tmpCurrentLayoutFileInfo[i];
                                    string lastInfo = tmpLastLayoutFileInfo[i];
                                    string tc = currentInfo.Replace(currentInfo.Substring(currentInfo.IndexOf("Active")), "");
                                    lastInfo = lastInfo.Replace(lastInfo.Substring(lastInfo.IndexOf("Active")), "");
                                    if (tc == lastInfo)
                                    { 
                                    
                                    }
                                    else
                                    {
                                        isSame = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // All other lines must match exactly.
                                    if (tmpCurrentLayoutFileInfo[i] == tmpLastLayoutFileInfo[i])
                                    {
                                       
                                    }
                                    else
                                    {
                                        isSame = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isSame = false;
                        }
                        // The temporary file is removed whether or not the layouts matched; if an
                        // exception happens earlier, it is left behind.
                        if (File.Exists(tmpLayoutFileFullPath))
                        {
                            File.Delete(tmpLayoutFileFullPath);
                        }
                        // The layout file is rewritten only when something differs and
                        // exitNoNoticeFlag is not set.
                        if (!isSame && !GlobalValues.exitNoNoticeFlag)
                        {
                            dockPanel.SaveAsXml(layoutFileFullPath);
                        }
                    }
                }
                catch (Exception) { }
            }
            catch (Exception er)
            {
                // Only failures outside the inner try reach this log; errors while comparing or
                // writing are swallowed by the inner catch.
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 初始化布局
        /// </summary>
        public void initLayOut(DockPanel dockPanel)
        {
            try
            {

                // The start and end of initialisation are written to the operation log.
                GlobalFunctions.logOperation("》》》开始初始化布局！");
                dockPanel.SuspendLayout();
               
                dockPanel.ResumeLayout();

                //初始化换肤内容
                SetSkinMenu.SetSkinHander(this.Info_InfoHandler);

                // The skin menu, the hold-info control and GlobalFunctions all get this window's
                // Info_InfoHandler, so events from those parts are routed back to the main window.
                ZDHoldInfoControl.SetHoldInfoHander(this.Info_InfoHandler);

                //设区全局主窗体通讯
                GlobalFunctions.SetMainEventHandler(this.Info_InfoHandler);

               GlobalFunctions.logOperation("》》》初始化布局完成！");
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 加载布局
        /// </summary>
        public void loadLayout()
        {
            try
            {
                // The user config directory is preferred, and the current directory is the
                // fallback. The fallback path is used even if that file is missing too; existence
                // is checked again before loading.
                string layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanel.config";
                if (!System.IO.File.Exists(layoutFileFullPath))
                {
                    layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanel.config";
                }

                // An INI flag other than "1" switches to the old layout file and leaves
                // useNewTradeFlag unchanged. Only "1" sets it to true, which later decides the
                // file saveLayout writes and which strategy window opens.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_useNewTrade_flag", GlobalValues.SelfParamSetConfig) != "1")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelOld.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelOld.config";
                    }
                }
                else
                {
                    GlobalValues.useNewTradeFlag = true;
                }

                // A recognised TradeType replaces the file chosen above. The copy in the user
                // config directory is preferred, with the current directory as the fallback.
                if (GlobalValues.TradeType == "0")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelFutures.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelFutures.config";
                    }
                }
                else if (GlobalValues.TradeType == "1")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockHK.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelStockHK.config";
                    }
                }
                else if (GlobalValues.TradeType == "2")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockCN.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelStockCN.config";
                    }
                }
                else if (GlobalValues.TradeType == "3")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockAM.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelStockAM.config";
                    }
                }
                else if (GlobalValues.TradeType == "5")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockHKAndFutures.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelStockHKAndFutures.config";
                    }
                }
                else if (GlobalValues.TradeType == "6")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelStockHKAndStockAM.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelStockHKAndStockAM.config";
                    }
                }
                else if (GlobalValues.TradeType == "7")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelFuturesSeven.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelFuturesSeven.config";
                    }
                }
                else if (GlobalValues.TradeType == "8")
                {
                    layoutFileFullPath = GlobalFunctions.getSelfConfigDirectory() + "\\DockPanelTypeEight.config";
                    if (!System.IO.File.Exists(layoutFileFullPath))
                    {
                        layoutFileFullPath = GlobalFunctions.getCurrentDirectory() + "\\DockPanelTypeEight.config";
                    }
                }


                // InitialFormWithOutConfig skips the file entirely. Otherwise an existing file is
                // deserialised into dockPanel, with m_deserializeDockContent creating each docked
                // window from its saved text.
                if (GlobalValues.InitialFormWithOutConfig)
                {
                    InitLoadFormWithOutConfig();
                }
                else if (System.IO.File.Exists(layoutFileFullPath))
                {
                    GlobalFunctions.logOperation("》》》开始加载布局文件！");
                    dockPanel.LoadFromXml(layoutFileFullPath, m_deserializeDockContent);
                    GlobalFunctions.logOperation("》》》加载布局文件完成！");
                }
                else
                {
                    // When no layout file exists, a single self-selected market list is docked as
                    // the starting layout. It receives an InfoData message with default fields.
                    FenneLio.FormMarketSelfList activeForm = new FenneLio.FormMarketSelfList();
                    activeForm.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(activeForm);
                    activeForm.Show(dockPanel);
                    InfoData infoData = new InfoData();
                    activeForm.SendInfoToFrom(infoData);
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        public void clearMarketDataRightStock()
        {
            try
            {
                // Stock permissions are reinitialised and the stock trade config is reset before
                // each entry in AllMarketInfoListStockHK recomputes its display rights.
                initMarketRightStock();

                TradeConfigDataManager.StockInstance.ResetDataValue();
                foreach (StockInfo info in GlobalValues.AllMarketInfoListStockHK)
                {
                    info.setMarketDisplayRightStockHK();

                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        public void clearMarketDataRightFutures()
        {
            try
            {
                // Futures permissions and both futures trade configs are reset first. Then each
                // futures instrument looks up its contract and recomputes its display rights from
                // it.
                initMarketRightFutures();
                TradeConfigDataManager.FuturesInstance.ResetDataValue();
                TradeConfigDataManager.FuturesCNOutInstance.ResetDataValue();
                for(int i=0;i< GlobalValues.AllMarketInfoListFutures.Count;i++)
                {
                    StockInfo info = GlobalValues.AllMarketInfoListFutures[i];
                    UseContract contract = GlobalFunctions.getContractInfoByStockInfo(info);
                    info.setMarketDisplayRight(contract);

                }
               
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

    }
}
