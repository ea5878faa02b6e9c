/*
 * Logs the user out of outer futures, inner futures, stock and spot accounts, and handles the main
 * window's chart context-menu and dock-activation events. exitLogin does the work: it picks a
 * branch from the user type string and gates futures logouts on the strategy trigger's
 * prepare-exit result. It then tells the front and quote servers, drops the account from shared
 * GlobalValues and AccountManager state, clears trade data and closes whichever trade forms exist.
 * ExitLogin, ExitLoginSHZD and ExitLoginSpot route account types to it, setting the stockType
 * field first because the stock and spot branches choose which forms to close from it. The menu
 * handlers log the action and act on FormFunction.selectedControl or the menu's source control,
 * and the ActiveContentChanged handler switches chart forms between active and inactive.
 */
using System.Threading;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

using VelnoVik;
using FenneLio;
using VelnoVik.search;
using WeifenLuo.WinFormsUI.Docking;
using System.Xml.Linq;

using WpfPicture.CommonFunction;
using Chart;

namespace IxviVel
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Picks a branch from userType. Null, empty or the futures user type takes the outer
        /// futures branch, and "4" takes the inner futures branch. Any other value goes through the
        /// stock and spot chain, whose final else handles the HK stock account for every value not
        /// matched before it. A path that runs to the end then refreshes lightning-order forms and
        /// hold info; an early return from a prepare-exit check skips that as well. Exceptions are
        /// only logged, so a failure midway leaves the logout partly done.
        /// </summary>
        public void exitLogin(string userType)
        {
            try
            {
                if (string.IsNullOrEmpty(userType) || userType == FormTradeFutures.userType)
                {
                    bool isFinish = false;
                    bool resFinish = false;
                    // Flag 0x1 asks the strategy trigger to prepare the outer futures account for
                    // exit. It reports back through the two ref flags, which both start false.
                    strategyTriggerLogic.doPrepareExit(ref isFinish, ref resFinish, 0x1);
                    // Both flags true: wait one second, then tear down. isFinish true but
                    // resFinish false: carry on without waiting. isFinish false: the logout is
                    // abandoned and nothing below runs, not even the common tail of the method.
                    if (resFinish && isFinish)
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        if (!isFinish) return;
                    }

                    // Listeners get the futures user id here, before CurrentUserFutures is emptied
                    // further down.
                    GlobalValues.FuturesLoginOut?.Invoke(TradeType.Futures, GlobalValues.CurrentUserFutures);

                    // The UNLOGIN packet carries the current futures user as clientNo and the
                    // futures user type in todayCanUse.
                    ClientNetInfo loginBodyOut = new ClientNetInfo(ZDUserType.FuturesOut);
                    loginBodyOut.code = CommandCode.UNLOGIN;
                    loginBodyOut.clientNo = GlobalValues.CurrentUserFutures;
                    loginBodyOut.todayCanUse = FormTradeFutures.userType;
                    this.mainLogicObj.SendDataToFrontServer(loginBodyOut, true, true);
                    // The quote-server logout passes false here, while the HK stock branch passes
                    // true for its user.
                    this.msgServerObj.requestUnLogin(GlobalValues.CurrentUserFutures, false);//自有行情

                    string userTypeAndBrokId = "";
                    // The logged-in list entry is removed only when the argument is literally "0";
                    // a null or empty userType reaches this branch but skips this step. The key
                    // has the form "1,<user>", while the inner branch builds "2,<user>,<broker
                    // id>", so the two entries never collide.
                    if (userType == "0")
                    {
                        userTypeAndBrokId = "1" + "," + GlobalValues.CurrentUserFutures;
                        if (GlobalValues.loginedUserList.Contains(userTypeAndBrokId))
                        {
                            GlobalValues.loginedUserList.Remove(userTypeAndBrokId);
                        }
                    }

                    // delLoginUser receives the futures user and password while they are still
                    // set. The outer futures trade data is cleared next.
                    this.mainLogicObj.delLoginUser(userType, GlobalValues.CurrentUserFutures, GlobalValues.CurrentUserPwdFutures);
                    this.mainLogicObj.clearTradeDataFuturesOut();
                    // Open minute charts drop their drawn orders. Only FormPicMinute entries in
                    // NeedMarketFormList are touched, and only when such a form exists.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormPicMinute))
                    {
                        foreach ( FormInterface formInterface in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (formInterface is FormPicMinute)
                            {
                                (formInterface as FormPicMinute).clearOrders();
                            }
                        }
                    }
                    // CurrentUserFutures is emptied only after every call above that reads it, and
                    // AccountManager.Futures is logged out right after.
                    GlobalValues.CurrentUserFutures = "";
                    AccountManager.Futures.LoginOut();
                    // With InnerTradeFlag set, the inner account is logged out together with the
                    // outer one. The exitLogin("4") call further down then repeats the
                    // inner-branch steps; the inner account is emptied only after it, as that
                    // call still reads it.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        AccountManager.FuturesCN.LoginOut();
                     
                        this.mainLogicObj.clearTradeDataFuturesIn();
                    }
                        // With useNewTradeFlag, the field futuresType decides what closes.
                        // "futuresCN" closes only the CN futures list, and any other value closes
                        // whichever strategy, futures trade, futures list and strategy list forms
                        // exist. Without the flag, the old and new futures trade forms are closed
                        // and the futures quote buttons are reset.
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (futuresType == "futuresCN")
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesCNList))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).exitFuturesCN();
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStrategy))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategy) as FormTradeStrategy).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFutures) as FormTradeFutures).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesList))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).exitFutures();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStrategyList))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategyList) as FormStrategyList).exitStrategy();
                                }
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld) as FormTradeFuturesOld).exitLogin();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesNew))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesNew) as FormTradeFuturesNew).exitLogin();
                            }

                            //清除内盘行情按钮颜色
                            this.clearMarketDataRightFutures();
                        }
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // The nested call runs its own prepare-exit check with flag 0x2, so it can
                        // return early. This call still carries on, empties the inner user and
                        // sends the portfolio change.
                        exitLogin("4");
                        GlobalValues.CurrentUserFuturesInner = "";
                    }
                    GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(InfoType.Portfl_Change, null);//组合界面需要初始化界面
                }
                else if (userType == "4")
                {
                    // Inner futures logout, reached directly with "4" or through the outer branch
                    // when InnerTradeFlag is set. The two flags gate the rest of the branch in the
                    // same way as in the outer branch.
                    bool isFinish=false;
                    bool resFinish = false;
                    strategyTriggerLogic.doPrepareExit(ref isFinish, ref resFinish, 0x2);
                    if (resFinish && isFinish)
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        if (!isFinish) return;
                    }

                    // The key joins the prefix "2", the inner user and its broker id with commas.
                    // It has to equal the stored entry exactly for Contains to find and remove it.
                    string userTypeAndBrokId = "2" + "," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner;
                    if (GlobalValues.loginedUserList.Contains(userTypeAndBrokId))
                    {
                        GlobalValues.loginedUserList.Remove(userTypeAndBrokId);
                    }

                    // The login entry is deleted and the inner trade data cleared while
                    // CurrentUserFuturesInner is still set. After logout, the inner funds list
                    // ZiJinDataListFuturesCNInner is emptied as well.
                    this.mainLogicObj.delLoginUser(userType, GlobalValues.CurrentUserFuturesInner, GlobalValues.CurrentUserPwdFuturesInner);
                    this.mainLogicObj.clearTradeDataFuturesIn();

                    // The inner user is emptied here, so when this branch runs to the end, the
                    // outer branch's later reset of the inner user repeats it.
                    GlobalValues.CurrentUserFuturesInner = "";
                    AccountManager.FuturesCN.LoginOut();
                    GlobalValues.ZiJinDataListFuturesCNInner.Clear();

                    // In new-trade mode, the forms closed here are the same ones the outer branch
                    // closes. An outer logout with InnerTradeFlag set therefore calls their exit
                    // methods twice. In old mode, only the CN futures trade forms are closed.
                    if (GlobalValues.useNewTradeFlag)
                    {
                        if (futuresType == "futuresCN")
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesCNList))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).exitFuturesCN();
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStrategy))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategy) as FormTradeStrategy).exitLogin();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFutures) as FormTradeFutures).exitLogin();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesList))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).exitFutures();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStrategyList))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategyList) as FormStrategyList).exitStrategy();
                            }
                        }
                    }
                    else
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCNOld) as VelnoVik.FormTradeFuturesCNOld).exitLogin();
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCNNew))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCNNew) as VelnoVik.FormTradeFuturesCNNew).exitLogin();
                        }
                    }
                }                
                else
                {
                    // A-share logout, taken only when isTradeStockCN is false. With isTradeStockCN
                    // true, the same user type falls through to the final else, which clears
                    // A-share data as part of the HK stock logout.
                    if (userType == FormTradeStockCN.userType && GlobalValues.isTradeStockCN == false)
                    {
                        // The A-share user is passed to delLoginUser before it is emptied, and
                        // then its trade data and list form are cleared.
                        this.mainLogicObj.delLoginUser(FormTradeStockCN.userType, GlobalValues.CurrentUserStockCN, GlobalValues.CurrentUserPwdStockCN);
                        GlobalValues.CurrentUserStockCN = "";
                        this.mainLogicObj.clearTradeDataStockCN();
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockCNList))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList).exitStocketCN();
                        }
                        // In new-trade mode, the A-share trade form is closed only when stockType
                        // is "StockHK"; in old mode, the old and new A-share forms close only when
                        // it is "StockCN".
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (stockType == "StockHK")
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCN))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCN) as FormTradeStockCN).exitLogin();
                                }
                            }
                        }
                        else
                        {
                            if (stockType == "StockCN")
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNOld) as FormTradeStockCNOld).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNNew))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNNew) as FormTradeStockCNNew).exitLogin();
                                }
                            }
                        }
                    }
                    else if (userType == FormTradeSpotGoldOld.userType)
                    {
                        // Spot logout: the login entry is deleted and the spot user emptied before
                        // the account logs out and its trade data and list form are cleared.
                        this.mainLogicObj.delLoginUser(FormTradeSpotGoldOld.userType, GlobalValues.CurrentUserSpot, GlobalValues.CurrentUserPwdSpot);
                        GlobalValues.CurrentUserSpot = "";

                        AccountManager.Spot.LoginOut();

                        this.mainLogicObj.clearTradeDataSpot();

                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSpotGoldList))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSpotGoldList) as FormSpotGoldList).exitSpot();
                        }
                        // The spot trade forms are closed only in old-trade mode and only when
                        // stockType is "Spot", which ExitLoginSpot sets before calling in.
                        if (GlobalValues.useNewTradeFlag == false && stockType == "Spot")
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeSpotGoldOld))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeSpotGoldOld) as FormTradeSpotGoldOld).exitLogin();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeSpotGoldNew))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeSpotGoldNew) as FormTradeSpotGoldNew).exitLogin();
                            }
                        }
                    }
                    else
                    {
                        // The HK user is saved because CurrentUserStockHK is emptied before the
                        // quote-server logout near the end, which still needs the id.
                        string currentUserStockHK = GlobalValues.CurrentUserStockHK;
                        // The stock UNLOGIN packet mirrors the futures one, with ZDUserType.Stock
                        // and the HK stock user type.
                        ClientNetInfo loginBodyOut = new ClientNetInfo(ZDUserType.Stock);
                        loginBodyOut.code = CommandCode.UNLOGIN;
                        loginBodyOut.clientNo = GlobalValues.CurrentUserStockHK;
                        loginBodyOut.todayCanUse = FormTradeStockHK.userType;
                        this.mainLogicObj.SendDataToFrontServer(loginBodyOut, true, true);

                        // The user is deleted before it is emptied, and the stock trade data is
                        // cleared before the StockHK account logs out.
                        this.mainLogicObj.delLoginUser(FormTradeStockHK.userType, GlobalValues.CurrentUserStockHK, GlobalValues.CurrentUserPwdStockHK);
                        GlobalValues.CurrentUserStockHK = "";

                        this.mainLogicObj.clearTradeDataStock();

                        AccountManager.StockHK.LoginOut();

                        // When A-share trading runs on this account, its data and list form are
                        // cleared along with the HK ones.
                        if (GlobalValues.isTradeStockCN)
                        {
                            this.mainLogicObj.clearTradeDataStockCN();

                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockCNList))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList).exitStocketCN();
                            }
                        }

                        this.clearMarketDataRightStock();

                        // The forms to close depend on useNewTradeFlag and stockType. In new mode,
                        // only "StockHK" closes anything. In old mode, "StockHK", "StockAM",
                        // "StockHKAM" and "StockOld" close FormTradeStockNew and
                        // FormTradeStockOld, "StockCN" closes FormTradeStockCNOld, and any other
                        // value closes nothing.
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (stockType == "StockHK")//港股
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCN))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCN) as FormTradeStockCN).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAM))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAM) as FormTradeStockAM).exitLogin();
                                }
                            }
                        }
                        else
                        {
                            if (stockType == "StockHK")//港股
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).exitLogin();
                                }
                            }
                            else if (stockType == "StockCN")//A股
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNOld) as FormTradeStockCNOld).exitLogin();
                                }
                            }
                            else if (stockType == "StockAM")//美股
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).exitLogin();
                                }
                            }
                            else if (stockType == "StockHKAM")//港美股
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).exitLogin();
                                }
                            }
                            else if (stockType == "StockOld")//港股
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).exitLogin();
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).exitLogin();
                                }
                            }
                        }
                        // Runs after the forms close. It uses the saved id because
                        // CurrentUserStockHK is already empty by now.
                        msgServerObj.requestUnLogin(currentUserStockHK, true);//自有行情
                        // The AM user and the HK user type are emptied together with the HK user,
                        // so a single stock logout ends all three.
                        GlobalValues.CurrentUserStockHK = "";
                        GlobalValues.CurrentUserStockAM = "";
                        GlobalValues.userTypeStockHK = "";
                       
                        // Search-account columns are laid out again now that the stock user type
                        // is empty.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchAccount))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchAccount) as FormSearchAccount).changeColumnsDisplayByStockUserType();
                        }

                        GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(InfoType.Portfl_Change, null);//组合界面需要初始化界面
                    }
                   
                    GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormNewsHeadlines);
                }
                // Reached by every branch not cut short by a prepare-exit check. Each open
                // lightning-order form in NeedMarketFormList has do_login_success called on it
                // after any logout.
                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FormLightningHandOrder)
                    {
                        (form as FormLightningHandOrder).do_login_success();
                    }
                }
                // The hold-info source is reset and then refreshed for every market (TradeType.Default). This
                // happens once per call, so the nested inner call does it a second time.
                BaseLib.UITools.ZDHoldInfoControl.RstDataSource();
                this.RefreshHoldInfo(TradeType.Default);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Logs out of everything tied to the TELNORIO account. Child accounts are dropped first,
        /// then futures and stock only if they are logged in. Last come TELNORIO trade data and its
        /// login, and an AccountExit notice with its user type and id when a front server is set.
        /// </summary>
        public void ExitLoginSHZD()
        {
            try
            {
                AccountManager.TELNORIOChildrenList.Clear();//退所有账户，清空子账户集合
                //退期货
                if (AccountManager.Futures.IsLoggedIn) this.exitLogin(FormTradeFutures.userType);
                //退股票
                if (AccountManager.StockHK.IsLoggedIn)
                {
                    // stockType has to be set before the call. "StockOld" makes the old-mode stock
                    // branch close FormTradeStockNew and FormTradeStockOld.
                    stockType = "StockOld";
                    this.exitLogin(FormTradeStockHK.userType);
                }
                TradeDataManager.TELNORIO.Clear();
                AccountManager.TELNORIO.LoginOut();
                // The null-conditional call skips the exit notice when no front server is
                // attached.
                AccountManager.TELNORIO.FrontServer?.AccountExit(AccountManager.TELNORIO.UserType, AccountManager.TELNORIO.UserId);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void ExitLoginSpot()
        {
            try
            {
                // The LOGOUTHK1 message reads CurrentUserSpot before exitLogin runs, since the
                // spot branch there empties it.
                NetInfo netinfo = new NetInfo();
                netinfo.code = "LOGOUTHK1";
                netinfo.accountNo = GlobalValues.CurrentUserSpot;
                netinfo.clientNo = FormTradeSpotGoldOld.userType;

                this.wrapperSpotGold.SendMessage(netinfo);
                // stockType "Spot" is the value that lets the spot branch close the old and new
                // spot trade forms in old-trade mode.
                this.stockType = "Spot";
                this.exitLogin("5");
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 账号退出
        /// </summary>
        public void ExitLogin(ZDUserType type)
        {
            try
            {
                // Any other account type does nothing.
                switch (type)
                {
                    case ZDUserType.FuturesOut://直达业务账户
                        this.exitLogin(FormTradeFutures.userType);
                        break;
                    // Stock accounts set stockType to "StockOld" before the shared logout.
                    // TELNORIO and spot go through their own methods, which add their own steps
                    // around or instead of exitLogin.
                    case ZDUserType.Stock://直达现股账户
                        this.stockType = "StockOld";
                        this.exitLogin(FormTradeStockHK.userType);
                        break;
                    case ZDUserType.TELNORIO://上海直达账户
                        this.ExitLoginSHZD();
                        break;
                    case ZDUserType.FuturesCN://直达业务内盘账户
                        this.exitLogin("4");
                        break;
                    case ZDUserType.Spot://现货
                        this.ExitLoginSpot();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void DeleteSmarderPic()
        {
        }

        /// <summary>
        /// The stock comes from the parent AddSelf item's Tag, and the group name from the Text of
        /// the clicked item. With no StockInfo in Tag, nothing is added.
        /// </summary>
        private void toolStripMenuItem_AddSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体加入自选操作");

                StockInfo data = toolStripMenuItem_AddSelf.Tag as StockInfo;
                if (data == null) return;
                GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, data, true);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void generateSelfDefineSubMenu()
        {
            try
            {
                // The AddSelf menu item and a handler bound to toolStripMenuItem_AddSelf_Click are
                // both passed by ref to the shared submenu builder.
                EventHandler AddClick = new EventHandler(toolStripMenuItem_AddSelf_Click);
                GlobalFunctions.generateSelfDefineSubMenu(ref toolStripMenuItem_AddSelf, ref AddClick);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The six view handlers differ only in their log text; each passes its own sender on to
        /// MenuItem_ViewOne_Click.
        /// </summary>
        private void ToolStripMenuItem_view1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体一图组合操作");

                MenuItem_ViewOne_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_view2_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体二图组合操作");

                MenuItem_ViewOne_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_view3_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体三图组合操作");

                MenuItem_ViewOne_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_view4_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体四图组合操作");

                MenuItem_ViewOne_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_view5_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体五图组合操作");

                MenuItem_ViewOne_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_view6_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体六图组合操作");

                MenuItem_ViewOne_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_DeaultConfig_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体技术图恢复默认操作");

                // The chart to reset is the control that opened the context menu. If the sender is
                // not inside a ContextMenuStrip, the null result throws on SourceControl, the view
                // call below is skipped, and the exception is logged.
                FormInterface form = ((sender as ToolStripItem).GetCurrentParent() as ContextMenuStrip).SourceControl as FormInterface;
                if (form != null)
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Chart_RestoreToDefaultParam;
                    // Invoke runs the send on the UI thread and blocks until it returns.
                    this.Invoke(new Action(() =>
                    {
                        form.SendInfoToFrom(data);
                    }));
                }
                // After the restore, the view-three handler runs with the view-three item as
                // sender, so the restore ends by applying the same view as that menu item.
                ToolStripMenuItem_view3_Click(ToolStripMenuItem_view3, null);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_RefreshData_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体技术图刷新数据操作");

                // Acts on the chart held in FormFunction.selectedControl, which may be null;
                // refreshData ignores null.
                refreshData(FormFunction.selectedControl);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示十档行情操作");

                // The ten-level depth display follows the item's Checked state at the moment of
                // the click.
                GlobalValues.DefaultLayoutForm.handler.MultiLevelVisible = toolStripMenuItem_ViewTenMarket.Checked;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a Cmmd_Data_req to the given chart form; null, or any type other than K-line,
        /// minute or ticks, is ignored. A K-line form also has its position and order lines redrawn
        /// for its current stock, and its top canvas is invalidated so that WPF renders it again.
        /// </summary>
        public void refreshData(FormInterface CurrentSelectedControl)
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.Cmmd_Data_req;
                if ((CurrentSelectedControl != null))
                {
                    if (CurrentSelectedControl is FormPicKLine)
                    {
                        (CurrentSelectedControl as FormPicKLine).SendInfoToFrom(data);
                        (CurrentSelectedControl as FormPicKLine).DrawHoldLine((CurrentSelectedControl as FormPicKLine).stockInfo);
                        (CurrentSelectedControl as FormPicKLine).DrawWeiTuoLine((CurrentSelectedControl as FormPicKLine).stockInfo);
                        (CurrentSelectedControl as FormPicKLine).kLineCanvas.LASTCAVAS.InvalidateVisual();
                    }
                    else if (CurrentSelectedControl is FormPicMinute)
                    {
                        (CurrentSelectedControl as FormPicMinute).SendInfoToFrom(data);
                    }
                    else if (CurrentSelectedControl is FormPicTicks)
                    {
                        (CurrentSelectedControl as FormPicTicks).SendInfoToFrom(data);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_Close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体关闭操作");

                // Closes whatever layout form GlobalValues.CurrentLayoutForm currently holds.
                GlobalValues.CurrentLayoutForm.CloseForm();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_LineVisible_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统显示隐藏画线操作");

                // Each click flips one flag on the selected chart: position lines on a minute
                // chart, or drawn lines on a K-line chart, which is then redrawn to apply it. Any
                // other selection does nothing.
                if (FormFunction.selectedControl is FormPicMinute)
                {
                    Chart.KTime minuteChart = (FormFunction.selectedControl as FormPicMinute).getPicObj();
                    if (minuteChart.IsPositionLinesVisible)
                    {
                        minuteChart.IsPositionLinesVisible = false;
                    }
                    else
                    {
                        minuteChart.IsPositionLinesVisible = true;
                    }
                }
                if (FormFunction.selectedControl is FormPicKLine)
                {
                    FormPicKLine kLineForm = FormFunction.selectedControl as FormPicKLine;
                    if (kLineForm.kLineCanvas.LASTCAVAS.ISVISUALDRAWLINE)
                    {
                        kLineForm.kLineCanvas.LASTCAVAS.ISVISUALDRAWLINE = false;
                        kLineForm.redrawPic();
                    }
                    else
                    {
                        kLineForm.kLineCanvas.LASTCAVAS.ISVISUALDRAWLINE = true;
                        kLineForm.redrawPic();
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_DeleteOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormFunction.selectedControl is FormPicMinute)
                {
                    // Minute chart: the order panel's remove handler runs in code, then the order
                    // left-click handler is called with null.
                    Chart.KTime minuteChart = (FormFunction.selectedControl as FormPicMinute).getPicObj();
                    if (minuteChart != null)
                    {
                        minuteChart.OB.btnRemove_Click(null, null);
                        minuteChart.Order_OnMouseLeftClick(null);
                    }
                }
                if (FormFunction.selectedControl is FormPicKLine)
                {
                    FormPicKLine kLineForm = FormFunction.selectedControl as FormPicKLine;
                    if (kLineForm != null)
                    {
                            // The selected drawn line's OrderRef is matched against each smart
                            // order's ID, and only the first match is used.
                            List<BaseLib.OrderHelper.SmartOrder> smartOrders = kLineForm.GetSmartOrders();
                            BaseLib.OrderHelper.SmartOrder smartOrder = null;
                            foreach (BaseLib.OrderHelper.SmartOrder tempSmartOrder in smartOrders)
                            {
                                if (tempSmartOrder.ID == kLineForm.NowSelectOrderDrawLine.OrderRef)
                                {
                                    smartOrder = tempSmartOrder;
                                    smartOrder.ActionType = 4;  //明确见单的action类型为4 deleteSmarter
                                    break;
                                }
                            }
                            if (smartOrder != null)
                            {
                                // Only the prompt language differs: zh-CN and zh-TW get the
                                // Chinese text, any other language the English one. On OK, the
                                // order goes to SetOrder_Internal and the chart's selected order
                                // and overlay data are reset. Cancel returns without sending
                                // anything.
                                if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                                {
                                    if (MessageBox.Show("您确定要删除吗?", "确定", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                        return;
                                    BaseLib.OrderHelper.SetOrder_Internal(smartOrder);
                                    kLineForm.IsFindOrder = false;
                                    kLineForm.NowSelectOrderDrawLine = null;
                                    kLineForm.kLineCanvas.InitOverMarketData();
                                }
                                else
                                {
                                    if (MessageBox.Show("Are you sure to delete this order?", "Confirm", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                        return;
                                    BaseLib.OrderHelper.SetOrder_Internal(smartOrder);
                                    kLineForm.IsFindOrder = false;
                                    kLineForm.NowSelectOrderDrawLine = null;
                                    kLineForm.kLineCanvas.InitOverMarketData();
                                }
                                
                            }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_Paint_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("直达鼎赢交易系统主窗体绘图工具操作");

                OpenTools(FormFunction.selectedControl);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dockPanel_ActiveContentChanged(object sender, EventArgs e)
        {
            try
            {
                // Activating a K-line, minute or ticks chart calls setActive on that chart alone.
                // Activating a FormCustomerLayout changes nothing.
                if (dockPanel.ActiveContent is FormPicKLine)
                {
                    (dockPanel.ActiveContent as FormPicKLine).setActive();
                }
                else if (dockPanel.ActiveContent is FormPicMinute)
                {
                    (dockPanel.ActiveContent as FormPicMinute).setActive();
                }
                else if (dockPanel.ActiveContent is FormPicTicks)
                {
                    (dockPanel.ActiveContent as FormPicTicks).setActive();
                }
                else
                {
                    if (dockPanel.ActiveContent is IxviVel.SystemLayout.FormCustomerLayout)
                    {
                        return;
                    }
                    // Any other active content sets every K-line, minute or ticks form in
                    // NeedMarketFormList to inactive, compared by reference against the active
                    // content.
                    foreach (KeyValuePair<int, FormInterface> keyvalue in GlobalValues.NeedMarketFormList)
                    {
                        if (keyvalue.Value != dockPanel.ActiveContent)
                        {
                            if (keyvalue.Value is FormPicKLine)
                            {
                                (keyvalue.Value as FormPicKLine).setDeactive();
                            }
                            else if (keyvalue.Value is FormPicMinute)
                            {
                                (keyvalue.Value as FormPicMinute).setDeactive();
                            }
                            else if (keyvalue.Value is FormPicTicks)
                            {
                                (keyvalue.Value as FormPicTicks).setDeactive();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
