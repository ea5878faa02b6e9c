/*
 * Routes UI and account operations raised through FormOperationEvents to the main form. Run must
 * be called first: it stores the form and assigns every handler, and each handler reads FormMain.
 * Form-opening handlers re-invoke themselves on the form's UI thread when called from another
 * thread. The login handlers build and send a login request or dispatch logout by trade type. The
 * refresh handlers clear cached orders, fills, holds, or funds for futures and Hong Kong stocks,
 * set the matching refresh flags, and request fresh data from the front server.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms.Common;
using CommonClassLib;
using VelnoVik;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Linq;
using System.Windows.Forms;
using EnumExtension = BaseLib.EnumExtension;
using TradeType = BaseLib.TradeType;
using DataSourceType = BaseLib.DraraVio.DataSourceType;

namespace IxviVel
{
    public class FormOperationHandler
    {
        /// <summary>
        /// Set only by Run; it is null until Run has been called.
        /// </summary>
        public static FormMain FormMain { get; private set; }

        /// <summary>
        /// Handlers are assigned with =, not +=, so any handler already set on these delegates is
        /// replaced and a second Run overwrites the first.
        /// </summary>
        public static void Run(FormMain main)
        {
            FormMain = main;

            FormOperationEvents.OnOpenFormAccountBinding = DoOpenFormAccountBinding;
            FormOperationEvents.OnOpenFormFundInOut = DoOpenFormFundInOut;
            FormOperationEvents.OnOpenFormWebBrowser = DoOpenFormWebBrowser;

            FormOperationEvents.LoginEvents.OnOpenFormLoginSystem = DoOpenFormLoginSystem;
            FormOperationEvents.LoginEvents.OnLogin = DoLogin;
            FormOperationEvents.LoginEvents.OnExitLogin = DoExitlogin;

            FormOperationEvents.TradeDataEvents.OnRefreshOrders = DoRefreshOrders;
            FormOperationEvents.TradeDataEvents.OnRefreshFills = DoRefreshFills;
            FormOperationEvents.TradeDataEvents.OnRefreshHolds = DoRefreshHolds;
            FormOperationEvents.TradeDataEvents.OnRefreshFunds = DoRefreshFunds;
        }

        public static void DoOpenFormAccountBinding(object sender, ZDOperationEventArgs e)
        {
            try
            {
                // Off the UI thread, the same call is re-run through Invoke on the form's thread
                // and this call returns; on the second pass InvokeRequired is false and the dialog
                // opens.
                if (FormMain.InvokeRequired)
                {
                    FormMain.Invoke(new Action(() => DoOpenFormAccountBinding(sender, e)));
                    return;
                }
                FormAccountBinding frm = new FormAccountBinding(e.TradeType);
                // Modal, with the main form as its owner.
                frm.ShowDialog(FormMain);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public static void DoOpenFormFundInOut(object sender, ZDOperationEventArgs e)
        {
            try
            {
                if (FormMain.InvokeRequired)
                {
                    FormMain.Invoke(new Action(() => DoOpenFormFundInOut(sender, e)));
                    return;
                }

                // When the account for this trade type is not logged in, the login form opens in
                // TELNORIO mode instead and the funds form is not shown.
                if (!AccountManager.GetLoginInfo(e.TradeType).IsLoggedIn)
                {
                    FormOperationEvents.LoginEvents.OnOpenFormLoginSystem.Invoke(sender, new ZDOperationEventArgs<OpenLoginFormArgs>(new OpenLoginFormArgs()
                    {
                        TradeType = e.TradeType,
                        LoginUserTypeSelectMode = LoginUserTypeSelectMode.TELNORIO
                    }));
                    return;
                }

                FormStockMoney frm = new FormStockMoney();
                // Info events from the funds form are routed into the main form's handler.
                frm.InfoHandler += new InfoEvent.InfoEventHander(FormMain.Info_InfoHandler);
                frm.DefaultTabPageIndex = 0;
                frm.TradeType = e.TradeType;
                // The form is registered with AddForm before the modal ShowDialog blocks.
                GlobalFunctions.AddForm(frm);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void DoOpenFormWebBrowser(object sender, ZDFormOperationEventArgs<string> e)
        {
            try
            {
                if (FormMain.InvokeRequired)
                {
                    FormMain.Invoke(new Action(() => DoOpenFormWebBrowser(sender, e)));
                    return;
                }
                // The inner if has its own else, so the else below belongs to this BrowserCheck
                // test: the browser form opens only when the check passes. Otherwise a local
                // installer is started if present, or a message is shown and the download address
                // is opened through the shell.
                if (!GUID.BrowserCheck())
                    if (File.Exists("vcredist_x86.exe"))
                    {
                        var proc = new Process();
                        proc.StartInfo.FileName = "vcredist_x86.exe"; //exe文件的名字
                        proc.Start();
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("请先安装Visual C++ 2013 Redistributable Package (x86)");
                        System.Diagnostics.Process.Start("https://download.microsoft.com/download/F/3/5/F3500770-8A08-488E-94B6-17A1E1DD526F/vcredist_x86.exe");
                    }
                else
                {
                    FormWebBrowser frm = new FormWebBrowser(e.Value);
                    // A zero width keeps the form's own default size.
                    if (e.Size.Width != 0)
                        frm.Size = e.Size;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Settles the trade type and mode on the shared args object before opening the login form,
        /// so the caller sees the changes. With AutoTELNORIO, if the selected stock's converted
        /// trade type is within TradeType.TELNORIO, the mode becomes TELNORIO. TELNORIO mode then
        /// uses TradeType.TELNORIO when history logins exist for that user type, and the selected
        /// stock's type otherwise.
        /// </summary>
        public static void DoOpenFormLoginSystem(object sender, ZDOperationEventArgs<OpenLoginFormArgs> e)
        {
            try
            {
                if (FormMain.InvokeRequired)
                {
                    FormMain.Invoke(new Action(() => DoOpenFormLoginSystem(sender, e)));
                    return;
                }

                if (e.Value.LoginUserTypeSelectMode == LoginUserTypeSelectMode.Auto ||
                    e.Value.LoginUserTypeSelectMode == LoginUserTypeSelectMode.AutoTELNORIO)
                {
                    e.Value.TradeType = EnumExtension.MarketTypeConvert(GlobalValues.currSelectedStockInfo);
                }

                if (e.Value.LoginUserTypeSelectMode == LoginUserTypeSelectMode.AutoTELNORIO &&
                    TradeType.TELNORIO.Contains(e.Value.TradeType))
                {
                    e.Value.LoginUserTypeSelectMode = LoginUserTypeSelectMode.TELNORIO;
                }

                if (e.Value.LoginUserTypeSelectMode == LoginUserTypeSelectMode.TELNORIO)
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(LoginUserType.TELNORIO.GetValue()) &&
                            GlobalValues.HistoryLoginedDIcInfo[LoginUserType.TELNORIO.GetValue()].Count > 0)
                    {
                        e.Value.TradeType = TradeType.TELNORIO;
                    }
                    else
                    {
                        e.Value.TradeType = EnumExtension.MarketTypeConvert(GlobalValues.currSelectedStockInfo);
                    }
                }

                FormLoginSystem frm = new FormLoginSystem();
                frm.TradeType = e.Value.TradeType;
                frm.DefaultUser = e.Value.DefaultUser;
                frm.IsNeedClear = e.Value.IsNeedClear;
                frm.InfoHandler += new InfoEvent.InfoEventHander(FormMain.Info_InfoHandler);
                // With AutoLogin the form logs in directly and no dialog is shown.
                if (e.Value.AutoLogin)
                {
                    frm.AutoLogin();
                }
                else
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds a LOGINM NetInfo carrying the serialized LoginInfo, the user type, and a
        /// "ClientIP:&lt;address&gt;:PC_V&lt;version&gt;" tag. errorMsg carries "R" when the
        /// TELNORIO account is reconnecting and the connection key otherwise.
        /// </summary>
        public static void DoLogin(object sender, ZDOperationEventArgs<LoginInfo> e)
        {
            try
            {
                NetInfo nif = new NetInfo();
                nif.todayCanUse = "C";
                nif.code = CommandCode.LOGINM;
                nif.infoT = e.Value.MyToString();
                nif.clientNo = e.Value.userType;
                nif.systemCode = "ClientIP:" + GlobalFunctions.GetAddressIP() + ":PC_V" + GlobalValues.VersionNo;
                nif.errorMsg = AccountManager.TELNORIO.ReConnect ? "R" : AccountManager.ConnectionKey;
                FormMain.mainLogicObj.SendDataToFrontServer(nif, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each trade type has its own logout path; trade types without a case do nothing.
        /// </summary>
        public static void DoExitlogin(object sender, ZDOperationEventArgs e)
        {
            try
            {
                switch (e.TradeType)
                {
                    case TradeType.Futures:
                        FormMain.exitLogin(FormTradeFutures.userType);
                        break;
                    case TradeType.FuturesInner:
                        FormMain.exitLogin("4");
                        break;
                    case TradeType.Spot:
                        // Spot first sends a LOGOUTHK1 message over the spot-gold wrapper, then
                        // sets stockType before calling exitLogin.
                        NetInfo nifSpot = new NetInfo();
                        nifSpot.code = "LOGOUTHK1";
                        nifSpot.accountNo = GlobalValues.CurrentUserSpot;
                        nifSpot.clientNo = FormTradeSpotGoldOld.userType;
                        FormMain.wrapperSpotGold.SendMessage(nifSpot);
                        FormMain.stockType = "Spot";
                        FormMain.exitLogin("5");
                        break;
                    case TradeType.StockHK:
                        FormMain.stockType = "StockOld";
                        FormMain.exitLogin(FormTradeStockHK.userType);
                        break;

                    case TradeType.TELNORIO:
                        FormMain.ExitLoginSHZD();
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void DoRefreshOrders(object sender, ZDOperationEventArgs e)
        {
            try
            {
                // A ZDOperationEventArgs<bool> supplies the flag; any other args type counts as an
                // automatic request.
                bool isAutoRequest = e is ZDOperationEventArgs<bool> ? (e as ZDOperationEventArgs<bool>).Value : true;
                // The futures and Hong Kong blocks are independent, so both run when UserType
                // includes both and both accounts are logged in.
                if (e.UserType.Contains(ZDUserType.Futures) && AccountManager.Futures.IsLoggedIn)
                {
                    // Both the Futures and FuturesCNOut order caches are cleared before one
                    // request refills them.
                    TradeDataManager.Futures.ClearOrders();
                    TradeDataManager.FuturesCNOut.ClearOrders();

                    AccountManager.Futures.isFrushFutures = true;
                    AccountManager.Futures.isFrushOrderDataList = true;
                    // Futures orders are requested through the account's own FrontServer, while
                    // the other refreshes use FormMain.frontServerObj.
                    AccountManager.Futures.FrontServer.requestOrder(isAutoRequest);
                }
                if (e.UserType.Contains(ZDUserType.StockHK) && AccountManager.StockHK.IsLoggedIn)
                {
                    TradeDataManager.ClearTradeData(DataSourceType.Weituo);
                    AccountManager.StockHK.isFrushOrderDataList = true;
                    FormMain.frontServerObj.requestOrderStockHK(isAutoRequest);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void DoRefreshFills(object sender, ZDOperationEventArgs e)
        {
            try
            {
                if (e.UserType.Contains(ZDUserType.Futures) && AccountManager.Futures.IsLoggedIn)
                {
                    TradeDataManager.Futures.ClearFills();
                    TradeDataManager.FuturesCNOut.ClearFills();
                    AccountManager.Futures.isFrushFutures = true;
                    AccountManager.Futures.isFrushFilledDataList = true;
                    FormMain.frontServerObj.requestFilled();
                }
                if (e.UserType.Contains(ZDUserType.StockHK) && AccountManager.StockHK.IsLoggedIn)
                {
                    TradeDataManager.ClearTradeData(DataSourceType.Filled);
                    AccountManager.StockHK.isFrushFilledDataList = true;
                    FormMain.frontServerObj.requestFilledStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void DoRefreshHolds(object sender, ZDOperationEventArgs e)
        {
            try
            {
                if (e.UserType.Contains(ZDUserType.Futures) && AccountManager.Futures.IsLoggedIn)
                {
                    TradeDataManager.Futures.ClearHolds();
                    TradeDataManager.FuturesCNOut.ClearHolds();

                    // Each global hold list is cleared under its own lock, so the four lists are
                    // cleared one after another rather than together.
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Clear();
                    }
                    lock (GlobalValues.holdDetailList)
                    {
                        GlobalValues.holdDetailList.Clear();
                    }
                    lock (GlobalValues.chicangTotalList)
                    {
                        GlobalValues.chicangTotalList.Clear();
                    }
                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.Clear();
                    }

                    AccountManager.Futures.isFrushFutures = true;
                    // Only the Futures account is marked for a futures refresh; the FuturesCN flag
                    // is reset.
                    AccountManager.FuturesCN.isFrushFutures = false;
                    AccountManager.Futures.isFrushHoldDataList = true;

                    FormMain.frontServerObj.requestHoldDetail();
                }
                if (e.UserType.Contains(ZDUserType.StockHK) && AccountManager.StockHK.IsLoggedIn)
                {
                    TradeDataManager.ClearTradeData(DataSourceType.Hold);
                    AccountManager.StockHK.isFrushHoldDataList = true;
                    FormMain.frontServerObj.requestHoldDetailStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void DoRefreshFunds(object sender, ZDOperationEventArgs e)
        {
            try
            {
                if (e.UserType.Contains(ZDUserType.Futures) && AccountManager.Futures.IsLoggedIn)
                {
                    TradeDataManager.Futures.ClearFunds();
                    TradeDataManager.FuturesCNOut.ClearFunds();
                    AccountManager.Futures.isFrushAccountDataList = true;
                    FormMain.frontServerObj.requestAccount();
                }
                if (e.UserType.Contains(ZDUserType.StockHK) && AccountManager.StockHK.IsLoggedIn)
                {
                    TradeDataManager.ClearTradeData(DataSourceType.Account);
                    AccountManager.StockHK.isFrushAccountDataList = true;
                    FormMain.frontServerObj.requestAccountStockHK();
                }

                // A funds refresh always clears and re-requests holds as well, using the same
                // args.
                DoRefreshHolds(sender, e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
