/*
 * Routes login-menu events for the main form and sets up the connections and cross-window syncing
 * that follow a login. DoLoginMenu branches on the InfoType of each InfoData raised by a
 * ZDLoginMenu: it logs the account out, reopens FormLoginSystem for auto-login or a fresh dialog,
 * or opens a modal money, password or history form chosen by a number in the payload.
 * doLoginSuccessSynForm moves the search window to a tab for the market just logged into and loads
 * market data by user type. doConnectAndLoginFuturesInner creates or refreshes the trade
 * connection object and chains into doConnectAndLoginFuturesInnerMarket for the market connection.
 * The remaining methods read GlobalValues for the active market list window or the selected stock
 * and forward InfoData to other open forms.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.InfoEvent;
using BaseLib.UITools;
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.XtraEditors;
using JSDGoldLib;
using FenneLio;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Handles one menu event. The sender is expected to be the ZDLoginMenu that raised it, and
		/// its TradeType picks the account every branch acts on. Only the first matching InfoType
		/// branch runs, and unmatched types do nothing.
		/// </summary>
		private void DoLoginMenu(InfoData data, object sender)
		{
			BaseLib.Menu.ZDLoginMenu zDLoginMenu = sender as BaseLib.Menu.ZDLoginMenu;
			TradeType tradeType = zDLoginMenu.TradeType;
			// InfoType 1221 first logs the current account out when the menu reports a login. It
			// then starts an automatic login with the HistoryLoginInfo carried in data.Info.
			if (data.InfoType == 1221)
			{
				if (zDLoginMenu.isLogin)
				{
					// Futures and StockHK pass their trade form's userType to exitLogin, while
					// FuturesCN and Spot pass fixed strings. Other trade types skip logout here
					// but still go on to auto-login.
					switch (tradeType)
					{
					case TradeType.Futures:
						exitLogin(FormTradeFutures.userType);
						break;
					case TradeType.FuturesCN:
						exitLogin("4");
						break;
					case TradeType.Spot:
					{
						// Spot first sends a LOGOUTHK1 message through wrapperSpotGold with the
						// current spot account and client type, then logs out locally. Spot and
						// StockHK both set stockType before calling exitLogin.
						CommonClassLib.NetInfo netInfo = new CommonClassLib.NetInfo();
						netInfo.code = "LOGOUTHK1";
						netInfo.accountNo = GlobalValues.CurrentUserSpot;
						netInfo.clientNo = FormTradeSpotGoldOld.userType;
						wrapperSpotGold.SendMessage(netInfo);
						stockType = "Spot";
						exitLogin("5");
						break;
					}
					case TradeType.StockHK:
						stockType = "StockOld";
						exitLogin(FormTradeStockHK.userType);
						break;
					}
				}
				// The login form is built on the UI thread, so a call from another thread runs the
				// same steps through Invoke, which waits until the UI thread has finished them.
				if (base.InvokeRequired)
				{
					Invoke(new Action(() =>
					{
						FormLoginSystem formLoginSystem = new FormLoginSystem();
						formLoginSystem.TradeType = tradeType;
						// If data.Info is not a HistoryLoginInfo, the as-cast yields null and
						// DefaultUser is set to null.
						formLoginSystem.DefaultUser = (data.Info as HistoryLoginInfo);
						// Info_InfoHandler is subscribed before AutoLogin so that events raised
						// during the login reach this form.
						formLoginSystem.InfoHandler += Info_InfoHandler;
						formLoginSystem.AutoLogin();
					}));
				}
				else
				{
					FormLoginSystem formLoginSystem = new FormLoginSystem();
					formLoginSystem.TradeType = tradeType;
					formLoginSystem.DefaultUser = (data.Info as HistoryLoginInfo);
					formLoginSystem.InfoHandler += Info_InfoHandler;
					formLoginSystem.AutoLogin();
				}
			}
			else if (data.InfoType == 1225)
			{
				// InfoType 1225 opens a modal login dialog with IsNeedClear set and no default
				// user. It does not log the account out first.
				FormLoginSystem formLoginSystem2 = new FormLoginSystem();
				formLoginSystem2.TradeType = tradeType;
				formLoginSystem2.InfoHandler += Info_InfoHandler;
				formLoginSystem2.IsNeedClear = true;
				formLoginSystem2.ShowDialog();
			}
			else if (data.InfoType == 1252)
			{
				// InfoType 1252 carries a menu item name as its payload. Only the register and
				// forget-password names trigger an action; any other name is ignored.
				string text = data.Info.ToString();
				if (text == "toolStripMenuItem_RegisterLink")
				{
					MenuButtonOption_MenuButton_RegisterLink_Click(null, null);
				}
				if (text == "toolStripMenuItem_ForgetLink")
				{
					MenuButtonOption_MenuButton_ForgetLink_Click(null, null);
				}
			}
			else if (data.InfoType == 1222)
			{
				// InfoType 1222 parses data.Info as an integer that selects which modal dialog to
				// open. Values outside 1 to 8 open nothing.
				int num = GlobalFunctions.PaseInt(data.Info.ToString());
				if (num == 1)
				{
					// Each dialog is subscribed to Info_InfoHandler and registered with
					// GlobalFunctions.AddForm before ShowDialog. ShowDialog blocks this handler
					// until the user closes the dialog.
					FormStockMoney formStockMoney = new FormStockMoney();
					formStockMoney.InfoHandler += Info_InfoHandler;
					formStockMoney.DefaultTabPageIndex = 0;
					formStockMoney.TradeType = tradeType;
					GlobalFunctions.AddForm(formStockMoney);
					formStockMoney.ShowDialog();
				}
				else if (num == 8)
				{
					FormMoneyApply formMoneyApply = new FormMoneyApply();
					formMoneyApply.InfoHandler += Info_InfoHandler;
					// Choice 8 opens FormMoneyApply on tab index 7, whereas choice 1 opens
					// FormStockMoney on tab 0.
					formMoneyApply.DefaultTabPageIndex = 7;
					formMoneyApply.TradeType = tradeType;
					GlobalFunctions.AddForm(formMoneyApply);
					formMoneyApply.ShowDialog();
				}
				else if (num == 2)
				{
					// A transfer needs the Futures and StockHK accounts both logged in and on the
					// same front server. Otherwise a localized message is shown and no form opens.
					if (!AccountManager.Futures.IsLoggedIn || !AccountManager.StockHK.IsLoggedIn)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100730"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
					}
					else if (AccountManager.Futures.FrontServer != AccountManager.StockHK.FrontServer)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100880"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
					}
					else
					{
						FormMoneyTransfer formMoneyTransfer = new FormMoneyTransfer();
						formMoneyTransfer.InfoHandler += Info_InfoHandler;
						formMoneyTransfer.TradeType = tradeType;
						GlobalFunctions.AddForm(formMoneyTransfer);
						formMoneyTransfer.ShowDialog();
					}
				}
				else if (num == 3)
				{
					// The password form defaults to login type 1 for StockHK and 0 for every other
					// trade type.
					string loginType = "0";
					switch (tradeType)
					{
					case TradeType.StockHK:
						loginType = "1";
						break;
					}
					// pwdWin is a field, so the open window stays reachable while the dialog runs.
					// It is cleared only when the dialog returns OK and is kept after Cancel or
					// any other result.
					pwdWin = new FormModifyPassword();
					pwdWin.userType = tradeType;
					pwdWin.InfoHandler += Info_InfoHandler;
					pwdWin.DefaultLoginTypeValue = loginType;
					if (pwdWin.ShowDialog() == DialogResult.OK)
					{
						pwdWin = null;
					}
				}
				else if (num == 4)
				{
					// Choices 4 and 5 both depend on GlobalValues.isNewHistorySearch. When it is
					// false they open FormSearchFilledHistory on tab 1 or tab 0; when it is true
					// they open FormTransactionHistory or FormPosition instead.
					if (!GlobalValues.isNewHistorySearch)
					{
						FormSearchFilledHistory formSearchFilledHistory = new FormSearchFilledHistory("0");
						formSearchFilledHistory.InfoHandler += Info_InfoHandler;
						formSearchFilledHistory.DefaultTabPageIndex = 1;
						GlobalFunctions.AddForm(formSearchFilledHistory);
						formSearchFilledHistory.ShowDialog();
					}
					else
					{
						FormTransactionHistory formTransactionHistory = new FormTransactionHistory("0");
						formTransactionHistory.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(formTransactionHistory);
						formTransactionHistory.ShowDialog();
					}
				}
				else if (num == 5)
				{
					if (!GlobalValues.isNewHistorySearch)
					{
						FormSearchFilledHistory formSearchFilledHistory2 = new FormSearchFilledHistory("0");
						formSearchFilledHistory2.InfoHandler += Info_InfoHandler;
						formSearchFilledHistory2.DefaultTabPageIndex = 0;
						GlobalFunctions.AddForm(formSearchFilledHistory2);
						formSearchFilledHistory2.ShowDialog();
					}
					else
					{
						FormPosition formPosition = new FormPosition("0");
						formPosition.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(formPosition);
						formPosition.ShowDialog();
					}
				}
				else if (num == 6)
				{
					// Choices 6 and 7 open their search forms without setting a trade type.
					FormSearchMoneyTrend formSearchMoneyTrend = new FormSearchMoneyTrend();
					formSearchMoneyTrend.InfoHandler += Info_InfoHandler;
					GlobalFunctions.AddForm(formSearchMoneyTrend);
					formSearchMoneyTrend.ShowDialog();
				}
				else if (num == 7)
				{
					FormSearchDaySettleRpt formSearchDaySettleRpt = new FormSearchDaySettleRpt();
					formSearchDaySettleRpt.InfoHandler += Info_InfoHandler;
					GlobalFunctions.AddForm(formSearchDaySettleRpt);
					formSearchDaySettleRpt.ShowDialog();
				}
			}
			else if (data.InfoType == 1155)
			{
				// InfoType 1155 logs out. The Inner trade type is handled even when the menu does
				// not report a login, and it goes through ExitLoginSHZD instead of exitLogin.
				if (zDLoginMenu.isLogin || tradeType == TradeType.Inner)
				{
					switch (tradeType)
					{
					case TradeType.Futures:
						exitLogin(FormTradeFutures.userType);
						break;
					case TradeType.FuturesCN:
						exitLogin("4");
						break;
					case TradeType.Spot:
					{
						CommonClassLib.NetInfo netInfo2 = new CommonClassLib.NetInfo();
						netInfo2.code = "LOGOUTHK1";
						netInfo2.accountNo = GlobalValues.CurrentUserSpot;
						netInfo2.clientNo = FormTradeSpotGoldOld.userType;
						wrapperSpotGold.SendMessage(netInfo2);
						stockType = "Spot";
						exitLogin("5");
						break;
					}
					case TradeType.StockHK:
						stockType = "StockOld";
						exitLogin(FormTradeStockHK.userType);
						break;
					case TradeType.Inner:
						ExitLoginSHZD();
						break;
					}
				}
			}
			else if (data.InfoType == InfoType.LoginOk)
			{
				// On LoginOk, the reconnect and loading flags are cleared before the search
				// results for the five listed search types are rebound.
				GlobalValues.isReconnectedFrontServer = false;
				GlobalValues.IsLoadingDataFlag = false;
				BingdingSearchRslt(ZDEnumCls.SearchType.MySelf);
				BingdingSearchRslt(ZDEnumCls.SearchType.StockHK);
				BingdingSearchRslt(ZDEnumCls.SearchType.StockAM);
				BingdingSearchRslt(ZDEnumCls.SearchType.FuturesOut);
				BingdingSearchRslt(ZDEnumCls.SearchType.StockHAList);
			}
		}

		/// <summary>
		/// Runs the post-login syncing for one trade type. The per-type steps run only when there
		/// is no login info or IsLoginAll is false; a fully logged-in account goes straight to
		/// initMarketDataByUserType. A trade type with no case returns before market data is
		/// loaded. Exceptions are logged rather than thrown.
		/// </summary>
		public void doLoginSuccessSynForm(TradeType tradeType)
		{
			try
			{
				AccountDataInfo loginInfo = AccountManager.GetLoginInfo(tradeType);
				if (loginInfo == null || !loginInfo.IsLoginAll)
				{
					switch (tradeType)
					{
					case TradeType.Futures:
						// Futures and StockHK also send a login request to msgServerObj, with the
						// second argument false for Futures and true for StockHK.
						msgServerObj.requestLogin(GlobalValues.CurrentUserFutures, false);
						string userType3 = FormTradeFutures.userType;
						// The tab is switched only when this is not a reconnect and currType is
						// not 6, 7 or 8. With inner trading on and market form 2012 active the tab
						// is 4; otherwise it is 2.
						if (!AccountManager.Futures.IsReConnectLogin && GlobalValues.currType != 6 && GlobalValues.currType != 7 && GlobalValues.currType != 8)
						{
							if (GlobalValues.InnerTradeFlag && GlobalValues.activedMarketFormKey == 2012)
							{
								SetSearchWinTab(1004, 4);
							}
							else
							{
								SetSearchWinTab(1004, 2);
							}
						}
						break;
					case TradeType.FuturesCN:
						string userType2 = FormTradeFuturesCN.userType;
						// FuturesCN selects tab 4 under the same reconnect and currType conditions
						// as Futures.
						if (!AccountManager.FuturesCN.IsReConnectLogin)
						{
							int currType = GlobalValues.currType;
							if (GlobalValues.currType != 6 && GlobalValues.currType != 7 && GlobalValues.currType != 8)
							{
								SetSearchWinTab(1004, 4);
							}
						}
						break;
					case TradeType.Spot:
					{
						string userType4 = FormTradeSpotGoldOld.userType;
						if (GlobalValues.currType != 6)
						{
							_ = GlobalValues.currType;
						}
						// Spot and StockCN always switch the tab, to 7 and 3 respectively, with no
						// reconnect check.
						SetSearchWinTab(1004, 7);
						break;
					}
					case TradeType.StockHK:
						msgServerObj.requestLogin(GlobalValues.CurrentUserStockHK, true);
						string userType = FormTradeStockOld.userType;
						if (GlobalValues.currType != 6)
						{
							_ = GlobalValues.currType;
						}
						// StockHK keeps the current tab when reconnecting, when the docked market
						// pane shows the FormStockHAList registered under key 2022, or when
						// currType is 8. Otherwise it selects tab 0.
						if (!AccountManager.StockHK.IsReConnectLogin && marketDockPane.ActiveContent != (GlobalFunctions.getFormByFormKey(2022) as FormStockHAList) && GlobalValues.currType != 8)
						{
							SetSearchWinTab(1004, 0);
						}
						break;
					case TradeType.StockCN:
					{
						string userType5 = FormTradeStockCNOld.userType;
						if (GlobalValues.currType != 6)
						{
							_ = GlobalValues.currType;
						}
						SetSearchWinTab(1004, 3);
						break;
					}
					default:
						return;
					}
				}
				// Market data is initialised from the login's user type whichever branch ran
				// above.
				initMarketDataByUserType(loginInfo.UserType.GetValue());
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Connects the trade session for inner futures and then the matching market session. The
		/// auth settings come from GlobalValues rather than from the parameters, so
		/// currentLoginServerInfo, currentLoginAuthCode and currentLoginAppID must already hold the
		/// current login's values.
		/// </summary>
		public void doConnectAndLoginFuturesInner(string tradeServer, string brokerId, string userId, string userPwd, string marketServer)
		{
			try
			{
				string currentLoginAuthCode = GlobalValues.currentLoginAuthCode;
				string currentLoginAuthUserProductInfo = GlobalValues.currentLoginServerInfo.AuthUserProductInfo;
				string currentLoginAppID = GlobalValues.currentLoginAppID;
				bool needAuthUser = GlobalValues.currentLoginServerInfo.NeedAuthUser;
				// Any open inner futures trade window is closed and dropped before reconnecting.
				if (furturesInnerTradeWin != null)
				{
					furturesInnerTradeWin.Close();
					furturesInnerTradeWin = null;
				}
				// The connection object is created once and then reused: later calls overwrite its
				// credentials, servers and auth fields in place. Only a newly created instance is
				// published as ZDServers.FutureCN.
				if (frontServerConnectionObj_CITT == null)
				{
					frontServerConnectionObj_CITT = new CommunicationServer_CITT(userId, userPwd, brokerId, this, needAuthUser, currentLoginAuthCode, currentLoginAppID, currentLoginAuthUserProductInfo);
					frontServerConnectionObj_CITT.frontServer = tradeServer;
					frontServerConnectionObj_CITT.marketServer = marketServer;
					ZDServers.FutureCN = frontServerConnectionObj_CITT;
				}
				else
				{
					frontServerConnectionObj_CITT.userId = userId;
					frontServerConnectionObj_CITT.pwd = userPwd;
					frontServerConnectionObj_CITT.brokerId = brokerId;
					frontServerConnectionObj_CITT.frontServer = tradeServer;
					frontServerConnectionObj_CITT.marketServer = marketServer;
					frontServerConnectionObj_CITT.NeedAuthUser = needAuthUser;
					frontServerConnectionObj_CITT.AuthCode = currentLoginAuthCode;
					frontServerConnectionObj_CITT.AppID = currentLoginAppID;
					frontServerConnectionObj_CITT.AuthUserProductInfo = currentLoginAuthUserProductInfo;
				}
				// The market connection starts only after connectAndLoginFuturesInner returns. If
				// that call throws, the catch logs the error and the market step is skipped.
				frontServerConnectionObj_CITT.connectAndLoginFuturesInner();
				doConnectAndLoginFuturesInnerMarket(marketServer, brokerId, userId, userPwd);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public void doConnectAndLoginFuturesInnerMarket(string marketServer, string brokerId, string userId, string userPwd)
		{
			try
			{
				// Unlike the trade session, the market session reads AuthCode from
				// currentLoginServerInfo, and it always runs with NeedAuthUser set to false.
				string authCode = GlobalValues.currentLoginServerInfo.AuthCode;
				string authUserProductInfo = GlobalValues.currentLoginServerInfo.AuthUserProductInfo;
				bool needAuthUser = false;
				if (marketServerConnectionObj_CITT == null)
				{
					// As with the trade object, this one is created on first use and updated in
					// place afterwards. The market server is also passed directly to
					// connectCTPMarketInner.
					marketServerConnectionObj_CITT = new CommunicationServer_CITT(userId, userPwd, brokerId, this, needAuthUser, authCode, authUserProductInfo, "");
					marketServerConnectionObj_CITT.marketServer = marketServer;
				}
				else
				{
					marketServerConnectionObj_CITT.userId = userId;
					marketServerConnectionObj_CITT.pwd = userPwd;
					marketServerConnectionObj_CITT.brokerId = brokerId;
					marketServerConnectionObj_CITT.marketServer = marketServer;
					marketServerConnectionObj_CITT.NeedAuthUser = needAuthUser;
					marketServerConnectionObj_CITT.AuthCode = authCode;
					marketServerConnectionObj_CITT.AuthUserProductInfo = authUserProductInfo;
				}
				marketServerConnectionObj_CITT.connectCTPMarketInner(marketServer, brokerId, userId, userPwd);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Returns the list window registered under the active market form key, cast to its
		/// expected form type. It returns null when the key is -1, the form no longer exists, the
		/// key is not one of the seven listed, the cast fails, or an exception is logged.
		/// </summary>
		public DummyDoc getMarketListWinDoc()
		{
			DummyDoc dummyDoc = null;
			try
			{
				if (GlobalValues.activedMarketFormKey != -1 && GlobalFunctions.FormIsExist(GlobalValues.activedMarketFormKey))
				{
					if (GlobalValues.activedMarketFormKey == 2000)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormFuturesList);
					}
					else if (GlobalValues.activedMarketFormKey == 2001)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormStockHKList);
					}
					else if (GlobalValues.activedMarketFormKey == 2002)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormStockCNList);
					}
					else if (GlobalValues.activedMarketFormKey == 2011)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormStockAMList);
					}
					else if (GlobalValues.activedMarketFormKey == 2012)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormFuturesCNList);
					}
					else if (GlobalValues.activedMarketFormKey == 2010)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormMarketSelfList);
					}
					else if (GlobalValues.activedMarketFormKey == 2022)
					{
						dummyDoc = (GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FormStockHAList);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return dummyDoc;
		}

		/// <summary>
		/// Sends InfoType 1172 with an empty payload to at most one form: the first of 1020, 1022
		/// and 1024 that exists. It then always sends the same data to the trade forms through
		/// SendInfoToTradeFrm.
		/// </summary>
		public void SynchroFollowPriceSet()
		{
			try
			{
				InfoData infoData = new InfoData();
				infoData.InfoType = 1172;
				infoData.Info = "";
				if (GlobalFunctions.FormIsExist(1020))
				{
					GlobalFunctions.getFormByFormKey(1020).SendInfoToFrom(infoData);
				}
				else if (GlobalFunctions.FormIsExist(1022))
				{
					GlobalFunctions.getFormByFormKey(1022).SendInfoToFrom(infoData);
				}
				else if (GlobalFunctions.FormIsExist(1024))
				{
					GlobalFunctions.getFormByFormKey(1024).SendInfoToFrom(infoData);
				}
				SendInfoToTradeFrm(infoData);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Pushes the selected stock to the trade forms and sets the search combo type to match its
		/// market. Nothing happens when linkage is off or no stock is selected. The finally block
		/// resets currMouseDoubleClickFlag on every exit, including the early returns and
		/// exceptions.
		/// </summary>
		public void SynchroStockInfo(bool isSynMarket = true)
		{
			try
			{
				GlobalFunctions.logOperation("同步行情SynchroStockInfo！");
				if (!GlobalValues.linkageFlag)
				{
					return;
				}
				if (GlobalValues.currSelectedStockInfo == null)
				{
					return;
				}
				InfoData infoData = new InfoData();
				infoData.InfoType = 1039;
				infoData.Info = GlobalValues.currSelectedStockInfo;
				// The trade forms receive the stock as InfoType 1039 before the search box is
				// updated.
				SendInfoToTradeFrm(infoData);
				if (GlobalValues.currSelectedStockInfo != null)
				{
					StockInfo currSelectedStockInfo = GlobalValues.currSelectedStockInfo;
					if (currSelectedStockInfo != null)
					{
						// Market types map to combo values 1 to 6 and 8. A stock of any other
						// market type leaves the combo unchanged, but the search text is still
						// cleared.
						if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
						{
							selectSearchComboxTypeByTypeValue("1");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockAM)
						{
							selectSearchComboxTypeByTypeValue("2");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
						{
							selectSearchComboxTypeByTypeValue("3");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockCN)
						{
							selectSearchComboxTypeByTypeValue("4");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
						{
							selectSearchComboxTypeByTypeValue("5");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
						{
							selectSearchComboxTypeByTypeValue("6");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_KRX)
						{
							selectSearchComboxTypeByTypeValue("8");
						}
						smartSearchTool1.Text = null;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			finally
			{
				GlobalValues.currMouseDoubleClickFlag = false;
			}
		}

		/// <summary>
		/// Performs the same combo and search-text update and the same currMouseDoubleClickFlag
		/// reset as SynchroStockInfo, but does not send InfoType 1039 to the trade forms.
		/// </summary>
		public void SynchroStockInfoM(bool isSynMarket = true)
		{
			try
			{
				GlobalFunctions.logOperation("同步行情SynchroStockInfoM");
				if (!GlobalValues.linkageFlag)
				{
					return;
				}
				if (GlobalValues.currSelectedStockInfo == null)
				{
					return;
				}
				if (GlobalValues.currSelectedStockInfo != null)
				{
					StockInfo currSelectedStockInfo = GlobalValues.currSelectedStockInfo;
					if (currSelectedStockInfo != null)
					{
						if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
						{
							selectSearchComboxTypeByTypeValue("1");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockAM)
						{
							selectSearchComboxTypeByTypeValue("2");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
						{
							selectSearchComboxTypeByTypeValue("3");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockCN)
						{
							selectSearchComboxTypeByTypeValue("4");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
						{
							selectSearchComboxTypeByTypeValue("5");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
						{
							selectSearchComboxTypeByTypeValue("6");
						}
						else if (currSelectedStockInfo.MarketType == GlobalConstants.MarketType_KRX)
						{
							selectSearchComboxTypeByTypeValue("8");
						}
						smartSearchTool1.Text = null;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			finally
			{
				GlobalValues.currMouseDoubleClickFlag = false;
			}
		}

		public void showHideAccountPanel(string tradeflag)
		{
		}
	}
}
