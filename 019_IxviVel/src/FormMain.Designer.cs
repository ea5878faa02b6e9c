using System;
using System.Windows.Forms;

namespace IxviVel
{
    partial class FormMain
    {
        void DoLoginMenu(BaseLib.InfoData data, object sender)
        {
            BaseLib.Menu.ZDLoginMenu item = sender as BaseLib.Menu.ZDLoginMenu;

            BaseLib.TradeType tradeType = item.TradeType;

            if (data.InfoType == BaseLib.InfoType.TOLOGIN)
            {
                if (item.isLogin)
                {
                    // 注销
                    switch (tradeType)
                    {
                        case BaseLib.TradeType.StockCN:
                            break;
                        case BaseLib.TradeType.Futures:
                            exitLogin(VelnoVik.FormTradeFutures.userType);
                            break;
                        case BaseLib.TradeType.FuturesInner:
                            exitLogin("4");
                            break;
                        case BaseLib.TradeType.Spot:
                            CommonClassLib.NetInfo netInfo = new CommonClassLib.NetInfo();
                            netInfo.code = "LOGOUTHK1";
                            netInfo.accountNo = BaseLib.GlobalValues.CurrentUserSpot;
                            netInfo.clientNo = VelnoVik.FormTradeSpotGoldOld.userType;
                            wrapperSpotGold.SendMessage(netInfo);
                            stockType = "Spot";
                            exitLogin("5");
                            break;
                        case BaseLib.TradeType.StockHA:
                            stockType = "StockOld";
                            exitLogin(VelnoVik.FormTradeStockHK.userType);
                            break;
                        default:
                            break;
                    }
                }

                VelnoVik.FormLoginSystem login;
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        login = new VelnoVik.FormLoginSystem();
                        login.TradeType = tradeType;
                        login.DefaultUser = (data.Info as BaseLib.Bean.HistoryLoginInfo);
                        login.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        login.AutoLogin();

                        return;
                    }));
                }
                else
                {
                    login = new VelnoVik.FormLoginSystem();
                    login.TradeType = tradeType;
                    login.DefaultUser = (data.Info as BaseLib.Bean.HistoryLoginInfo);
                    login.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    login.AutoLogin();
                }
            }
            else if (data.InfoType == BaseLib.InfoType.TOLOGINMANAGE)
            {
                VelnoVik.FormLoginSystem login = new VelnoVik.FormLoginSystem();
                login.TradeType = tradeType;
                login.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                login.IsNeedClear = true;
                login.ShowDialog();
            }
            else if (data.InfoType == BaseLib.InfoTypeConst.OpRightHandMenuClickAction)
            {
                string flag = data.Info.ToString();
                if (flag == "toolStripMenuItem_RegisterLink")
                {
                    MenuButtonOption_MenuButton_RegisterLink_Click(null, null);
                }
                if (flag == "toolStripMenuItem_ForgetLink")
                {
                    MenuButtonOption_MenuButton_ForgetLink_Click(null, null);
                }
            }
            else if (data.InfoType == BaseLib.InfoType.MENU_CLICK)
            {
                int menuIndex = BaseLib.GlobalFunctions.PaseInt(data.Info.ToString());
                if (menuIndex == 1)
                {
                    VelnoVik.FormStockMoney win = new VelnoVik.FormStockMoney();
                    win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    win.DefaultTabPageIndex = 0;
                    win.TradeType = tradeType;
                    BaseLib.GlobalFunctions.AddForm(win);
                    win.ShowDialog();
                }
                else if (menuIndex == 8)
                {
                    VelnoVik.FormMoneyApply win = new VelnoVik.FormMoneyApply();
                    win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    win.DefaultTabPageIndex = 7;
                    win.TradeType = tradeType;
                    BaseLib.GlobalFunctions.AddForm(win);
                    win.ShowDialog();
                }
                else if (menuIndex == 2)
                {
                    if (string.IsNullOrEmpty(BaseLib.GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100730"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                    else
                    { 
                        VelnoVik.FormMoneyTransfer win = new VelnoVik.FormMoneyTransfer();
                        win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        win.TradeType = tradeType;
                        BaseLib.GlobalFunctions.AddForm(win);
                        win.ShowDialog();
                    }
                }
                else if (menuIndex == 3)
                {
                    string isHK = "0"; 
                    switch (tradeType)
                    {
                        case BaseLib.TradeType.StockCN:
                            break;
                        case BaseLib.TradeType.Futures:
                            break;
                        case BaseLib.TradeType.FuturesInner:
                            break;
                        case BaseLib.TradeType.Spot:
                            break;
                        case BaseLib.TradeType.StockHK:
                            isHK = "1";
                            break;
                        default:
                            break;
                    }
                    pwdWin = new VelnoVik.FormModifyPassword();
                   
                    pwdWin.userType = tradeType;
                    pwdWin.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    pwdWin.DefaultLoginTypeValue = isHK;
                    if (pwdWin.ShowDialog() == DialogResult.OK)
                    {
                        pwdWin = null;
                    }
                }
                else if (menuIndex == 4)
                {
                    if (!BaseLib.GlobalValues.isNewHistorySearch)
                    {
                        VelnoVik.search.FormSearchFilledHistory win = new VelnoVik.search.FormSearchFilledHistory("0");
                        win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        win.DefaultTabPageIndex = 1;
                        BaseLib.GlobalFunctions.AddForm(win);
                        win.ShowDialog();
                    }
                    else
                    {
                        VelnoVik.search.FormTransactionHistory win = new VelnoVik.search.FormTransactionHistory("0");
                        win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(win);
                        win.ShowDialog();
                    }

                }
                else if (menuIndex == 5)
                {
                    if (!BaseLib.GlobalValues.isNewHistorySearch)
                    {
                        VelnoVik.search.FormSearchFilledHistory win = new VelnoVik.search.FormSearchFilledHistory("0");
                        win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        win.DefaultTabPageIndex = 0;
                        BaseLib.GlobalFunctions.AddForm(win);
                        win.ShowDialog();
                    }
                    else
                    {
                        VelnoVik.search.FormPosition win = new VelnoVik.search.FormPosition("0");
                        win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(win);
                        win.ShowDialog();
                    }
                }
                else if (menuIndex == 6)
                {
                    VelnoVik.search.FormSearchMoneyTrend win = new VelnoVik.search.FormSearchMoneyTrend();
                    win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    BaseLib.GlobalFunctions.AddForm(win);
                    win.ShowDialog();
                }
                else if (menuIndex == 7)
                {
                    VelnoVik.search.FormSearchDaySettleRpt win = new VelnoVik.search.FormSearchDaySettleRpt();
                    win.InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                    BaseLib.GlobalFunctions.AddForm(win);
                    win.ShowDialog();
                }
            }
            else if (data.InfoType == BaseLib.InfoType.LOGINOUT)
            {
                if (item.isLogin)
                {
                    // 注销
                    switch (tradeType)
                    {
                        case BaseLib.TradeType.StockCN:
                            break;
                        case BaseLib.TradeType.Futures:
                            exitLogin(VelnoVik.FormTradeFutures.userType);
                            break;
                        case BaseLib.TradeType.FuturesInner:
                            exitLogin("4");
                            break;
                        case BaseLib.TradeType.Spot:
                            CommonClassLib.NetInfo netInfo = new CommonClassLib.NetInfo();
                            netInfo.code = "LOGOUTHK1";
                            netInfo.accountNo = BaseLib.GlobalValues.CurrentUserSpot;
                            netInfo.clientNo = VelnoVik.FormTradeSpotGoldOld.userType;
                            wrapperSpotGold.SendMessage(netInfo);
                            stockType = "Spot";
                            exitLogin("5");
                            break;
                        case BaseLib.TradeType.StockHA:
                            stockType = "StockOld";
                            exitLogin(VelnoVik.FormTradeStockHK.userType);
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (data.InfoType == BaseLib.InfoType.LoginOk)
            {
                //当彻底登陆成功后，重置掉状态
                BaseLib.GlobalValues.isReconnectedFrontServer = false;
                BaseLib.GlobalValues.IsLoadingDataFlag = false;
                
                BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.Hold);
                BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.Filled);
                BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo);
                BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.FutureCancelSearch);
                BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.FutureFilledHistory);
            }
        }

        /// <summary>
        /// 当登陆添加行情是，查询持仓、当日委托、成交等设置显示的焦点
        /// </summary>
        /// <param name="tradeType"></param>
        public void doLoginSuccessSynForm(BaseLib.TradeType tradeType)
        {
            try
            {
                BaseLib.AccountDataInfo loginInfo = BaseLib.AccountManager.GetLoginInfo(tradeType);
                if (loginInfo == null || !loginInfo.IsLoginAll)
                {
                    switch (tradeType)
                    {
                        case BaseLib.TradeType.Futures:
                            msgServerObj.requestLogin(BaseLib.GlobalValues.CurrentUserFutures, false);
                            string userType1 = VelnoVik.FormTradeFutures.userType;

                            if (BaseLib.AccountManager.Futures.IsReConnectLogin == false
                                && BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.Hold
                                && BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.MoneyFlowSearch
                                && BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.RiskSearch)
                            {
                                if (BaseLib.GlobalValues.InnerTradeFlag && BaseLib.GlobalValues.activedMarketFormKey == 2012)
                                {
                                    SetSearchWinTab(1004, 4);
                                }
                                else
                                {
                                    SetSearchWinTab(1004, 2);
                                }
                            }
                            break;
                        case BaseLib.TradeType.FuturesInner:
                            string userType3 = VelnoVik.FormTradeFuturesCN.userType;
                            if (BaseLib.AccountManager.FuturesCN.IsReConnectLogin == false)
                            {
                                BaseLib.DraraVio.ZDEnumCls.SearchType currSearchType = (BaseLib.DraraVio.ZDEnumCls.SearchType)BaseLib.GlobalValues.currType;
                                if (BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.Hold
                                    && BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.MoneyFlowSearch
                                    && BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.RiskSearch)
                                {
                                    SetSearchWinTab(1004, 4);
                                }
                            }
                            break;
                        case BaseLib.TradeType.Spot:
                            string userType5 = VelnoVik.FormTradeSpotGoldOld.userType;
                            SetSearchWinTab(1004, 7);
                            break;
                        case BaseLib.TradeType.StockHK:
                            msgServerObj.requestLogin(BaseLib.GlobalValues.CurrentUserStockHK, true);
                            string userTypeTT2 = VelnoVik.FormTradeStockOld.userType;
                            BaseLib.DraraVio.ZDEnumCls.SearchType currSearchType2 = (BaseLib.DraraVio.ZDEnumCls.SearchType)BaseLib.GlobalValues.currType;
                            if (BaseLib.AccountManager.StockHK.IsReConnectLogin == false)
                            {
                                if (marketDockPane.ActiveContent != BaseLib.GlobalFunctions.getFormByFormKey(2022) as FenneLio.FormStockHAList
                                    && (BaseLib.GlobalValues.currType != (int)BaseLib.DraraVio.ZDEnumCls.SearchType.RiskSearch))
                                {
                                    SetSearchWinTab(1004, 0);
                                }
                            }
                            break;
                        case BaseLib.TradeType.StockCN:
                            string userType4 = VelnoVik.FormTradeStockCNOld.userType;
                            BaseLib.DraraVio.ZDEnumCls.SearchType currSearchType4 = (BaseLib.DraraVio.ZDEnumCls.SearchType)BaseLib.GlobalValues.currType;
                            SetSearchWinTab(1004, 3);
                            break;
                        default:
                            return;
                    }
                }

                initMarketDataByUserType(BaseLib.ZDExtensionMethods.GetValue(loginInfo.UserType));
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public void doConnectAndLoginFuturesInner(string tradeServer, string brokerId, string userId, string userPwd, string marketServer)
        {
            try
            {
                string AuthCode = BaseLib.GlobalValues.currentLoginAuthCode;
                string AuthUserProductInfo = BaseLib.GlobalValues.currentLoginServerInfo.AuthUserProductInfo;
                string AppID = BaseLib.GlobalValues.currentLoginAppID;
                bool NeedAuthUser = BaseLib.GlobalValues.currentLoginServerInfo.NeedAuthUser;
                if (furturesInnerTradeWin != null)
                {
                    furturesInnerTradeWin.Close();
                    furturesInnerTradeWin = null;
                }
                if (frontServerConnectionObj_CITT == null)
                {
                    frontServerConnectionObj_CITT = new CommunicationServer_CITT(userId, userPwd, brokerId, this, NeedAuthUser, AuthCode, AppID, AuthUserProductInfo);
                    frontServerConnectionObj_CITT.frontServer = tradeServer;
                    frontServerConnectionObj_CITT.marketServer = marketServer;
                    BaseLib.ZDServers.FutureCN = frontServerConnectionObj_CITT;
                }
                else
                {
                    frontServerConnectionObj_CITT.userId = userId;
                    frontServerConnectionObj_CITT.pwd = userPwd;
                    frontServerConnectionObj_CITT.brokerId = brokerId;
                    frontServerConnectionObj_CITT.frontServer = tradeServer;
                    frontServerConnectionObj_CITT.marketServer = marketServer;
                    frontServerConnectionObj_CITT.NeedAuthUser = NeedAuthUser;
                    frontServerConnectionObj_CITT.AuthCode = AuthCode;
                    frontServerConnectionObj_CITT.AppID = AppID;
                    frontServerConnectionObj_CITT.AuthUserProductInfo = AuthUserProductInfo;
                }
                frontServerConnectionObj_CITT.connectAndLoginFuturesInner();

                doConnectAndLoginFuturesInnerMarket(marketServer, brokerId, userId, userPwd);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public void doConnectAndLoginFuturesInnerMarket(string marketServer, string brokerId, string userId, string userPwd)
        {
            try
            {
                string AuthCode = BaseLib.GlobalValues.currentLoginServerInfo.AuthCode;
                string AuthUserProductInfo = BaseLib.GlobalValues.currentLoginServerInfo.AuthUserProductInfo;
                bool NeedAuthUser = false;
                if (marketServerConnectionObj_CITT == null)
                {
                    marketServerConnectionObj_CITT = new CommunicationServer_CITT(userId, userPwd, brokerId, this, NeedAuthUser, AuthCode, AuthUserProductInfo, "");
                    marketServerConnectionObj_CITT.marketServer = marketServer;
                }
                else
                {
                    marketServerConnectionObj_CITT.userId = userId;
                    marketServerConnectionObj_CITT.pwd = userPwd;
                    marketServerConnectionObj_CITT.brokerId = brokerId;
                    marketServerConnectionObj_CITT.marketServer = marketServer;
                    marketServerConnectionObj_CITT.NeedAuthUser = NeedAuthUser;
                    marketServerConnectionObj_CITT.AuthCode = AuthCode;
                    marketServerConnectionObj_CITT.AuthUserProductInfo = AuthUserProductInfo;
                }
                marketServerConnectionObj_CITT.connectCTPMarketInner(marketServer, brokerId, userId, userPwd);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public BaseLib.DummyDoc getMarketListWinDoc()
        {
            BaseLib.DummyDoc result = null;
            try
            {
                if (BaseLib.GlobalValues.activedMarketFormKey != -1)
                {
                    if (BaseLib.GlobalFunctions.FormIsExist(BaseLib.GlobalValues.activedMarketFormKey))
                    {
                        if (BaseLib.GlobalValues.activedMarketFormKey == 2000)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormFuturesList;
                        }
                        else if (BaseLib.GlobalValues.activedMarketFormKey == 2001)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormStockHKList;
                        }
                        else if (BaseLib.GlobalValues.activedMarketFormKey == 2002)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormStockCNList;
                        }
                        else if (BaseLib.GlobalValues.activedMarketFormKey == 2011)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormStockAMList;
                        }
                        else if (BaseLib.GlobalValues.activedMarketFormKey == 2012)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormFuturesCNList;
                        }
                        else if (BaseLib.GlobalValues.activedMarketFormKey == 2010)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormMarketSelfList;
                        }
                        else if (BaseLib.GlobalValues.activedMarketFormKey == 2022)
                        {
                            result = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as FenneLio.FormStockHAList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

            return result;
        }

        /// <summary>
        /// 同步行情窗口中的选中内容到其他listview
        /// </summary>
        public void SynchroFollowPriceSet()
        {
            try
            {
                BaseLib.InfoData data = new BaseLib.InfoData();
                data.InfoType = BaseLib.InfoType.Common_SynchroFollowPrice;
                data.Info = "";

                if (BaseLib.GlobalFunctions.FormIsExist(1020))
                {
                    BaseLib.GlobalFunctions.getFormByFormKey(1020).SendInfoToFrom(data);
                }
                else if (BaseLib.GlobalFunctions.FormIsExist(1022))
                {
                    BaseLib.GlobalFunctions.getFormByFormKey(1022).SendInfoToFrom(data);
                }
                else if (BaseLib.GlobalFunctions.FormIsExist(1024))
                {
                    BaseLib.GlobalFunctions.getFormByFormKey(1024).SendInfoToFrom(data);
                }

                SendInfoToTradeFrm(data);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public void SynchroStockInfo(bool isSynMarket = true)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("同步行情SynchroStockInfo！");
                if (!BaseLib.GlobalValues.linkageFlag)
                {
                    return;
                }

                if (BaseLib.GlobalValues.currSelectedStockInfo as object == null)
                {
                    return;
                }
                BaseLib.InfoData data = new BaseLib.InfoData();
                data.InfoType = BaseLib.InfoType.Common_SynchroStockInfo;
                data.Info = BaseLib.GlobalValues.currSelectedStockInfo;
                SendInfoToTradeFrm(data);
                // the group-trading window takes the chosen contract as the trade windows do
                SendInfoToFrom(VelnoVik.Tractor.Form_Tractor.FORM_KEY, BaseLib.InfoType.MarketList_Send_StockInfo, BaseLib.GlobalValues.currSelectedStockInfo);
                if (BaseLib.GlobalValues.currSelectedStockInfo as object != null)
                {
                    BaseLib.StockInfo stockInfo = BaseLib.GlobalValues.currSelectedStockInfo;


                    if (stockInfo as object != null)
                    {
                        if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                        {
                            selectSearchComboxTypeByTypeValue("1");
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
                        {
                            selectSearchComboxTypeByTypeValue("2");
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
                        {
                            selectSearchComboxTypeByTypeValue("3");
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockCN)
                        {
                            selectSearchComboxTypeByTypeValue("4");
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                        {
                            selectSearchComboxTypeByTypeValue("5");
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_Spot)
                        {
                            selectSearchComboxTypeByTypeValue("6");
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_KRX)
                        {
                            selectSearchComboxTypeByTypeValue("8");
                        }

                        this.smartSearchTool1.Text = null;
                    }

                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            finally
            {
                BaseLib.GlobalValues.currMouseDoubleClickFlag = false;
            }
        }

        public void showHideAccountPanel(string tradeflag)
        { 
        }
    }
}
