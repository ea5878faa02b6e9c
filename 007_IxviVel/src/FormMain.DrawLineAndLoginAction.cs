/*
 * Handles several main-window actions: opening the line-drawing order tool on a chart, pushing
 * style changes to open list windows, and reacting to login, language, navigation and style-save
 * messages. openDrawLine checks the user, the feature flag and the instrument on the active market
 * form. It then shows the draw-order form for K-line charts, or switches to the minute chart and
 * triggers its draw-line panel. changeMarketListStyle forwards an InfoData to each open list form,
 * found by numeric form key, and DoLoginAction dispatches on data.InfoType. Every public method
 * here catches exceptions and logs them instead of letting them propagate.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SystemLogin;

using BaseLib;
using BaseLib.TelnoRio.Forms;
using FenneLio.FormMarket;
using FenneLio;
using HPSocketCS;
using CommonClassLib;
using System.Drawing;
using ShZd.Common;
using WpfPicture;
using JSDGoldLib;

using UFXQuoteLib;
using ValneNia;
using GroupTradeLib;
using ZDSkinManager;
using VelnoVik;
using StockCNLib;

using CommonFunction;
using System.Collections.Concurrent;
using DevExpress.XtraBars;
using WeifenLuo.WinFormsUI.Docking;
namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows a message and exits when no futures account is set, when line ordering is
        /// disabled, or when the active chart's instrument is missing or not China futures; it
        /// exits silently when the active content form is not a FormMarketBaseForm.
        /// </summary>
        public void openDrawLine()
        {
            try
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527", null));
                    return;
                }
                if (!GlobalValues.CanUseLineOrderFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100526", null));
                    return;
                }
                // The `as` cast yields null for any other form type, and the next line handles
                // that by returning.
                FormMarketBaseForm chart = GlobalValues.CurrentLayoutForm.ActiveMarketContentForm as FormMarketBaseForm;
                if (chart == null) return;
                if (chart.CurrentStockInfo == null || chart.CurrentStockInfo.TradeType != TradeType.ChinaFutures)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100525", null));
                    return;
                }
                // For a market form that is neither a K-line nor a minute chart, the minute chart
                // is opened, and if form key 2005 then exists, its draw-line panel click handler
                // is called directly with null sender and arguments.
                if (!(chart is FormPicKLine) && !(chart is FormPicMinute))
                {
                    openMinute();
                    if (GlobalFunctions.FormIsExist(2005))
                    {
                        (GlobalFunctions.getFormByFormKey(2005) as FormPicMinute).panel_drawline_Click(null, null);
                    }
                }
                // These checks still test the chart captured at the start, not the newly opened
                // minute form, so the fallback above does not also run one of these branches.
                // K-line charts get the shared FormDrawOrder instance shown and raised to the
                // front.
                if (chart is FormPicKLine)
                {
                    Control ob = (Control)FormDrawOrder.Instance;
                    ob.Show();
                    ob.BringToFront();
                }
                else if (chart is FormPicMinute)
                {
                    // On a minute chart the minute menu action still runs before the draw-line
                    // panel is triggered, the same sequence as the fallback above.
                    openMinute();
                    if (GlobalFunctions.FormIsExist(2005))
                    {
                        (GlobalFunctions.getFormByFormKey(2005) as FormPicMinute).panel_drawline_Click(null, null);
                    }
                }
                // After any branch, the periods strategy7 and customMinute are reset to oneMinute;
                // other periods are left as they are.
                if (GlobalValues.currType == PeriodicType.strategy7 || GlobalValues.currType == PeriodicType.customMinute)
                {
                    GlobalValues.currType = PeriodicType.oneMinute;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Reuses the minute menu click handler with null arguments and logs its exceptions, so
        /// callers such as openDrawLine carry on afterwards.
        /// </summary>
        public void openMinute()
        {
            try
            {
                MenuItem_Minute_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 改变样式
        /// </summary>
        /// <param name="data"></param>
        public void changeMarketListStyle(InfoData data)
        {
            try
            {
                // Each list form is looked up by a fixed key and is sent the data only when open.
                // If a key held a form of another type, `as` would give null and the call would
                // throw, so the catch below would skip every remaining form.
                if (GlobalFunctions.FormIsExist(2001))
                {
                    (GlobalFunctions.getFormByFormKey(2001) as FormStockHKList).SendInfoToFrom(data);
                }
                if (GlobalFunctions.FormIsExist(2002))
                {
                    (GlobalFunctions.getFormByFormKey(2002) as FormStockCNList).SendInfoToFrom(data);
                }
                if (GlobalFunctions.FormIsExist(2000))
                {
                    (GlobalFunctions.getFormByFormKey(2000) as FormFuturesList).SendInfoToFrom(data);
                }
                if (GlobalFunctions.FormIsExist(2012))
                {
                    (GlobalFunctions.getFormByFormKey(2012) as FormFuturesCNList).SendInfoToFrom(data);
                }
                if (GlobalFunctions.FormIsExist(2010))
                {
                    (GlobalFunctions.getFormByFormKey(2010) as FormMarketSelfList).SendInfoToFrom(data);
                }
                if (GlobalFunctions.FormIsExist(2013))
                {
                    (GlobalFunctions.getFormByFormKey(2013) as FormStrategy3List).SendInfoToFrom(data);
                }
                Color subBackcolor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_BACK_COLOR"));

                // Keys 1004 to 1008 go through this form's own SendInfoToFrom overload, which
                // takes the key instead of a typed cast.
                if (GlobalFunctions.FormIsExist(1004))
                {
                    SendInfoToFrom(1004, data);
                }
                if (GlobalFunctions.FormIsExist(1005))
                {
                    SendInfoToFrom(1005, data);
                }
                if (GlobalFunctions.FormIsExist(1006))
                {
                    SendInfoToFrom(1006, data);
                }
                if (GlobalFunctions.FormIsExist(1007))
                {
                    SendInfoToFrom(1007, data);
                }
                if (GlobalFunctions.FormIsExist(1008))
                {
                    SendInfoToFrom(1008, data);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 登陆后或者改变语言后进行的操作
        /// </summary>
        /// <param name="data"></param>
        public void DoLoginAction(InfoData data)
        {
            try
            {
                if (data.InfoType == InfoType.SystemLogin)
                {
                    // With the direct-entry flag set, login is completed locally: the user is
                    // marked logged in, market rights are initialized, and global success and
                    // constant-reset steps run. Trade time is requested only when the all-server
                    // object exists and is connected, and the NetInfo payload is never read.
                    if (GlobalValues.IsEnterSystemDirectFlag)
                    {
                        GlobalValues.hasLogin = true;
                        initMarketRight();
                        GlobalFunctions.doLoginSuccess();
                        GlobalFunctions.resetGlobalConstants();
                        if (allServerObj != null && allServerObj.connectedFlag)
                        {
                            allServerObj.requestTradeTime();
                        }
						GlobalFunctions.logOperation("  >连接消息服务器开始处理！");
                        return;
                    }
                    // data.Info is expected to be a NetInfo; any other type gives null, and the
                    // property read then throws and is logged below.
                    NetInfo obj = data.Info as NetInfo;
                    string localSystemCode = obj.localSystemCode;
                    string systemCode = obj.systemCode;
                    string todayCanUse = obj.todayCanUse;
                    //服务地址,ipaddress:port:ipaddress:port
                    string[] language = localSystemCode.Split(':');
                    string[] localSys = systemCode.Split(':');
                    string[] canUseTrade = todayCanUse.Split(':');
                    // A reconnect is needed when there is no front server object, when the stored
                    // LoginData has a different localSystemCode, or when the front server is
                    // disconnected. A null LoginData does not by itself force a reconnect.
                    bool needLogin = false;
                    if (frontServerObj == null)
                    {
                        needLogin = true;
                    }
                    else if (GlobalValues.IsEnterSystemDirectFlag == false)
                    {
                        if (GlobalValues.LoginData != null && GlobalValues.LoginData.localSystemCode != localSystemCode)
                        {
                            needLogin = true;
                        }
                        else if (frontServerObj.connectedFlag == false)
                        {
                            needLogin = true;
                        }
                    }
                    else
                    {  
                        if (GlobalValues.LoginData != null && GlobalValues.LoginData.localSystemCode != localSystemCode)
                        {
                            needLogin = true;
                        }
                        else if (frontServerObj.connectedFlag == false)
                        {
                            needLogin = true;
                        }
                    }
                    if (needLogin)
                    {
                        // The new login data is stored before connecting, so it is already current
                        // while the connection is set up.
                        GlobalValues.LoginData = obj;
                        mainLogicObj.ConnectFrontServer(language[0], language[1]);
                    }
                    else
                    {
                        // obj is the same object now held in GlobalValues.LoginData, so setting
                        // todayCanUse to "C" is also visible there before obj is sent over the
                        // existing connection.
                        GlobalValues.LoginData = obj;
                        obj.todayCanUse = "C";
                        if (GlobalValues.IsEnterSystemDirectFlag)
                        {
                            GlobalValues.hasLogin = true;
                            initMarketRight();
                            GlobalFunctions.doLoginSuccess();
                            GlobalFunctions.resetGlobalConstants();
                            if (allServerObj != null && allServerObj.connectedFlag)
                            {
                                allServerObj.requestTradeTime();
                            }
                            
                        }
                        else
                        {
                            mainLogicObj.SendDataToFrontServer(obj, true, true);
                        }
                    }
                }
                else if (data.InfoType == InfoType.ChangeLanguage)
                {
                    // A language change only records the current language in winlanguage.
                    winlanguage = GlobalValues.currentLanguage;
                }
                else if (data.InfoType == InfoType.und_DaoHang)
                {
                    // The work is marshalled to the UI thread with Invoke because it touches
                    // forms; Invoke blocks the caller until the main display is initialized and
                    // the login form is handled.
                    Invoke(new Action(() =>
                        {
                            initMainFormDisplay();
                            if (loginDirect != null)
                            {
                                // If the direct-login form was shown modally, setting DialogResult
                                // to OK ends its ShowDialog with OK. It is then closed, disposed
                                // and cleared, so later messages skip it.
                                if (loginDirect.isShowDialogFlag)
                                {
                                    loginDirect.DialogResult = DialogResult.OK;
                                }
                                loginDirect.Close(); loginDirect.Dispose(); loginDirect = null;
                            }
                        }));
                }
                else if (data.InfoType == InfoType.SaveStyle)//样式配置
                {
                    // Layout and skin are read from the system config, but the user style SkinNo
                    // replaces the skin whenever the two differ, even when it is empty. For
                    // example, system "3" with user "" leaves skinno empty, so currentSkinNo keeps
                    // its old value before changeSkin is called with false.
                    string layout = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "TradeModel",GlobalValues.SelfSystemSetConfig);
                    string skinno = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "SkinNo",GlobalValues.SelfSystemSetConfig);
                    string userskinno = GlobalFunctions.getIniValueFromDic("SELFSTYLE", "SkinNo", GlobalValues.SelfStyleSetConfig);
                    if (skinno != userskinno) skinno = userskinno;
                    if (!string.IsNullOrEmpty(layout))
                    {
                        GlobalValues.CurrentTradeModel = GlobalFunctions.PaseInt(layout);
                    }
                    if (!string.IsNullOrEmpty(skinno))
                    {
                        GlobalValues.currentSkinNo = GlobalFunctions.PaseInt(skinno);
                    }
                    changeSkin(GlobalValues.currentSkinNo,false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
