/*
 * Handles the login side of the front-server connection: incoming login, kick-out and multi-login
 * packets, relogin requests and order-list requests. A successful login packet is parsed into
 * LoginResponseInfo and must pass the security certificate check. Its credentials are then stored
 * in the locked GlobalValues.LoginedUserList and the per-market current-user globals. Its
 * permission strings become flags in GlobalValues, TradeConfigDataManager and AccountManager, and
 * then market data, trade data and open forms are refreshed. The relogin methods resend the stored
 * credentials. The request methods build order searches with a fresh request number.
 */
using BaseLib;
using BaseLib.Menu;
using CommonClassLib;
using CommonFunction;
using GroupTradeLib.UIController;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
	/// <summary>
	/// Every handler reaches the UI through main.Invoke, so main must be assigned before any packet
	/// arrives. Otherwise the handlers throw inside their try blocks and only log.
	/// </summary>
	public class FrontServerObj : ZDFrontServer
	{
		/// <summary>
		/// Main window; used to marshal message boxes and form updates onto the UI thread and to
		/// start market-data initialisation.
		/// </summary>
		public FormMain main;

		/// <summary>
		/// Turns the futures login response's string fields into global permission flags; most are
		/// true only for exactly "1". An exception part-way is logged and leaves the later flags at
		/// whatever values they held before.
		/// </summary>
		private void SetUserRightFutures(LoginResponseInfo info)
		{
			try
			{
				GlobalValues.canUseStrategyFlag = (info.FStrategy == "1");
				GlobalValues.canTradeInnerFlag = (info.FInner == "1");
				GlobalValues.canUseChaoDanFlag = (info.FChaoDan == "1");
				GlobalValues.canUseYingSunFlag = (info.FYingSun == "1");
				GlobalValues.canTradeOptionFlag = (info.FOption == "1");
				GlobalValues.canSellOptionFlag = (info.FSelAll == "1");
				GlobalValues.canUseCMEMarketFlag = (info.FCMEMarket == "1");
				GlobalValues.canUseCMECBTMarketFlag = (info.FCMECBTMarket == "1");
				GlobalValues.canUseCMECOMEXMarketFlag = (info.FCMECOMEXMarket == "1");
				GlobalValues.canUseCMENYMEXMarketFlag = (info.FCMENYMEXMarket == "1");
				// The ICE flags are also forced on by DefaultMarketRightIce, whatever the server
				// sent.
				GlobalValues.canUseICEUSMarketFlag = (info.ICEUSMarket == "1" || GlobalValues.DefaultMarketRightIce);
				GlobalValues.canUseICEECMarketFlag = (info.ICEECMarket == "1" || GlobalValues.DefaultMarketRightIce);
				// Any value other than "0", including empty or null, counts as professional.
				GlobalValues.IsProfessionalCMEMarket = (info.FISProfessional != "0");
				GlobalValues.canUseICEEFMarketFlag = (info.ICEEFMarket == "1" || GlobalValues.DefaultMarketRightIce);
				GlobalValues.EurexMarketRight = info.EurexMarket;
				// Only "0", "4" or empty disables Eurex; any other value, for example "2" or null,
				// enables it.
				if (info.EurexMarket == "0" || info.EurexMarket == "4" || info.EurexMarket == "")
				{
					GlobalValues.canUseXEurexMarketFlag = false;
				}
				else
				{
					GlobalValues.canUseXEurexMarketFlag = true;
				}
				// SetUserRightStockHK writes the same flag, so the most recent login of either
				// type decides it.
				GlobalValues.noticeModifyPasswordFlag = (info.frontendPort == "1");
				GlobalValues.CanUseHKEXMarketFlag = (info.FHKEXMarket != "0");
				GlobalValues.MultiLoginFutures = (info.FMultiLogin == "Y");
				// The prompt is cleared first so a "3" from an earlier login does not linger; "3"
				// means show a prompt but deny HKEX access.
				GlobalValues.CanUseHKEXMarketPrompt = false;
				if (info.FHKEXMarket == "3")
				{
					GlobalValues.CanUseHKEXMarketFlag = false;
					GlobalValues.CanUseHKEXMarketPrompt = true;
				}
				if (info.FISOverSea == "1")
				{
					GlobalValues.ISOverSeaFlag = true;
				}
				else
				{
					GlobalValues.ISOverSeaFlag = false;
				}
				
				GlobalValues.UserIdCardNo = info.FIDNumber;
				GlobalValues.FHKEXMarketFee = info.FHKEXMarketFee;
				GlobalValues.HKEXFuturesRightType = info.FHKEXMarket;
				GlobalValues.INECashRatio = info.ratioINE;
				TradeConfigData tradeConfigData = TradeConfigDataManager.FuturesInstance["HKEX"];
				// "0" or empty means within the terminal limit; any other value, null included,
				// counts as over it.
				tradeConfigData.IsOverMaxTerminal = (info.HKEXIsOverMaxTerminal != "0" && info.HKEXIsOverMaxTerminal != "");
				tradeConfigData.OverMaxTerminalMoney = info.HKEXOverMoney.Decimal();
				// MarketRight keeps the server's right, while the block below clears only the
				// display right and the global flag when the terminal limit is exceeded.
				tradeConfigData.MarketRight = GlobalValues.CanUseHKEXMarketFlag;
				tradeConfigData.MarketDisplayRight = GlobalValues.CanUseHKEXMarketFlag;
				if (tradeConfigData.IsOverMaxTerminal)
				{
					GlobalValues.CanUseHKEXMarketFlag = false;
					tradeConfigData.MarketDisplayRight = GlobalValues.CanUseHKEXMarketFlag;
				}
				// FNYFlag is positional: character 0 grants INE and character 1 grants DCE, so
				// "10" gives INE only. A one-character value leaves the DCE entry unchanged.
				if (info.FNYFlag != null && !info.FNYFlag.IsNull())
				{
					char[] array = info.FNYFlag.ToCharArray();
					if (array.Length > 0)
					{
						TradeConfigDataManager.FuturesCNOutInstance["NY-INE"].TradeRight = (array[0] == '1');
					}
					if (array.Length > 1)
					{
						TradeConfigDataManager.FuturesCNOutInstance["DL-DCE"].TradeRight = (array[1] == '1');
					}
                }
                // The default out-of-country entry is tradable when either exchange is, so it must
                // run after both are set.
                TradeConfigDataManager.FuturesCNOutInstance["ZD_FuturesCNOut_DEFAULT"].TradeRight = (TradeConfigDataManager.FuturesCNOutInstance["NY-INE"].TradeRight || TradeConfigDataManager.FuturesCNOutInstance["DL-DCE"].TradeRight);
				// isSubClient is parsed as an integer and cast straight to AccountType.
				AccountManager.Futures.AccountType = (AccountType)info.isSubClient.Int();
				// The binding prompt needs both the server flag and SHZD support in the login
				// menu.
				AccountManager.Futures.ShowAccountBinding = (info.promptBindFg == "1" && ZDLoginMenu.SupportSHZD);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Sets stock permissions from the same response type, reading futures-named fields for
		/// stock markets. FCMEMarket drives HK, FCMECOMEXMarket US, FCMENYMEXMarket KRX and
		/// FCMECBTMarket SGX.
		/// </summary>
		private void SetUserRightStockHK(LoginResponseInfo info)
		{
			try
			{
				#region 港股权限设置
				// Same rule as Eurex: "0", "4" or empty disables HK stock market access.
				if (info.FCMEMarket == "0" || info.FCMEMarket == "4" || info.FCMEMarket == "")
				{
					GlobalValues.canUseStockHKMarketFlag = false;
				}
				else
				{
					GlobalValues.canUseStockHKMarketFlag = true;
				}
				#endregion
				#region 美股权限设置
				GlobalValues.canUseStockAMMarketFlag = (info.FCMECOMEXMarket == "1");
				GlobalValues.canTradeStockAM = (info.FCanTradeStockAM == "1");
				GlobalValues.canTradeStockHK = (info.FCanTradeStockHK == "1");
				GlobalValues.noticeModifyPasswordFlag = (info.frontendPort == "1");
				if (!string.IsNullOrEmpty(info.userType))
				{
					GlobalValues.userTypeStockHK = info.userType;
				}
				#endregion
				#region 韩股设置
				// These use "not 0", so an empty or null value grants the right.
				GlobalValues.canTradeStockKRX = (info.FCanTradeStockKRX != "0");
				GlobalValues.canUseStockKRXMarketFlag = (info.FCMENYMEXMarket != "0");
				#endregion
				GlobalValues.MultiLoginStock = (info.FMultiLogin == "Y");
				GlobalValues.SellStockHK = (info.FSellStockHK == "1");
				GlobalValues.SellStockAM = (info.FSellStockAM == "1");
				GlobalValues.canTradeStockSGQ = (info.FCanTradeStockSGXQ != "0");
				// The SGX market flag needs a non-empty value other than "0"; "2" is turned off
				// again below with a prompt.
				GlobalValues.canUseStockSGQMarketFlag = (info.FCMECBTMarket != "0" && info.FCMECBTMarket != "");
				#region 新加坡权限设置
				// Must follow the earlier HK assignment, because "3" overrides it to false and
				// raises the prompt instead.
				if (info.FCMEMarket == "3")
				{
					GlobalValues.canUseStockHKMarketFlag = false;
					GlobalValues.CanUseStockHKMarketPrompt = true;
				}
				else
				{
					GlobalValues.CanUseStockHKMarketPrompt = false;
				}
				if (info.FCMECBTMarket == "2")
				{
					GlobalValues.canUseStockSGQMarketFlag = false;
					GlobalValues.CanUseStockSGXQMarketPrompt = true;
				}
				else
				{
					GlobalValues.CanUseStockSGXQMarketPrompt = false;
				}
				#endregion
				GlobalValues.UserIDCardTypeStock = info.FIDNumber;
				GlobalValues.StockHKRightType = "";
				// Per-exchange trade rights need exactly "1", unlike the "not 0" globals above. An
				// empty KRX value therefore grants the global flag but not the KRX trade right.
				TradeConfigDataManager.StockInstance["HKEX"].TradeRight = (info.FCanTradeStockHK == "1");
				TradeConfigDataManager.StockInstance["NASD"].TradeRight = (info.FCanTradeStockAM == "1");
				TradeConfigDataManager.StockInstance["KRX"].TradeRight = (info.FCanTradeStockKRX == "1");
				TradeConfigDataManager.StockInstance["SGXQ"].TradeRight = (info.FCanTradeStockSGXQ == "1");
				TradeConfigDataManager.StockInstance["ASX"].TradeRight = (info.FCanTradeStockAU == "1");
				// XSSC and XSEC are made tradable for every stock login.
				TradeConfigDataManager.StockInstance["XSSC"].TradeRight = true;
				TradeConfigDataManager.StockInstance["XSEC"].TradeRight = true;

				BaseLib.ZDTradeHandler.TradeHandlerManager.StockNASD.RiskConfirmFlag = (info.FPreMarketRiskInfo == "1");
				AccountManager.StockHK.ShowAccountBinding = (info.promptBindFg == "1" && ZDLoginMenu.SupportSHZD);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Updates the stored password of the first entry matching type and id, under the list
		/// lock; it does nothing when no entry matches.
		/// </summary>
		public void updateUserPwd(string userType, string userId, string pwd)
		{
			try
			{
				lock (GlobalValues.LoginedUserList)
				{
					LoginInfo loginInfo = GlobalValues.LoginedUserList.FirstOrDefault((LoginInfo p) => p.userType == userType && p.userId == userId);
					if (loginInfo != null)
					{
						loginInfo.userPwd = pwd;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Removes every entry with the given id and type. Walking from the end keeps indices of
		/// entries not yet visited stable after a removal.
		/// </summary>
		public void delLoginUser(string userType, string userId, string pwd)
		{
			try
			{
				lock (GlobalValues.LoginedUserList)
				{
					int i = GlobalValues.LoginedUserList.Count - 1;
					while (i >= 0)
					{
						LoginInfo loginInfo = GlobalValues.LoginedUserList[i];
						if (loginInfo.userId == userId && loginInfo.userType == userType)
						{
							GlobalValues.LoginedUserList.Remove(loginInfo);
						}
						i--;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Adds the user only when no entry has the same id and type. A repeat login keeps the old
		/// password; updateUserPwd is the way to change it.
		/// </summary>
		private void addLoginUser(string userType, string userId, string pwd)
		{
			try
			{
				LoginInfo loginInfo = new LoginInfo();
				loginInfo.userId = userId;
				loginInfo.userPwd = pwd;
				loginInfo.userType = userType;
				lock (GlobalValues.LoginedUserList)
				{
					if (GlobalValues.LoginedUserList.FirstOrDefault((LoginInfo p) => p.userId == userId && p.userType == userType) == null)
					{
						GlobalValues.LoginedUserList.Add(loginInfo);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Records a logged-in user in the shared list and in the account slot chosen by user type.
		/// </summary>
		private void SetUserInfo(string userType, string userId, string pwd)
		{
			try
			{
				this.addLoginUser(userType, userId, pwd);
				// Empty or "0" is futures. With InnerTradeFlag the same credentials also fill the
				// inner-futures account.
				if (userType == "" || userType == "0")
				{
					AccountManager.Futures.UserId = userId;
					AccountManager.Futures.LoginState = AccountState.ExtResDataSynced;
					GlobalValues.CurrentUserFutures = userId;
					GlobalValues.CurrentUserPwdFutures = pwd;
					if (GlobalValues.InnerTradeFlag)
					{
						AccountManager.FuturesCN.UserId = userId;
						AccountManager.FuturesCN.LoginState = AccountState.ExtResDataSynced;
						GlobalValues.CurrentUserFuturesInner = userId;
						GlobalValues.CurrentUserPwdFuturesInner = pwd;
					}
				}
				else if (userType == EnumExtension.GetDescription(TradeType.Spot, true))
				{
					AccountManager.Spot.UserId = userId;
					AccountManager.Spot.LoginState = AccountState.ExtResDataSynced;
					GlobalValues.CurrentUserSpot = userId;
					GlobalValues.CurrentUserPwdSpot = pwd;
				}
				else if (GlobalValues.CanUseStockHKAMFlag)
				{
					AccountManager.StockHK.UserId = userId;
					AccountManager.StockHK.LoginState = AccountState.ExtResDataSynced;
					GlobalValues.CurrentUserStockHK = userId;
					GlobalValues.CurrentUserPwdStockHK = pwd;
					GlobalValues.CurrentUserStockAM = userId;
					GlobalValues.CurrentUserPwdStockAM = pwd;
				}
				else if (GlobalFunctions.isOnlyStockCN() && userType == "2")
				{
					GlobalValues.CurrentUserStockCN = userId;
					GlobalValues.CurrentUserPwdStockCN = pwd;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Shows a multi-login notice on the UI thread when the packet carries at least one entry
		/// and errorMsg is "1".
		/// </summary>
		private void do_ReceiveLoginMultData(NetInfo obj)
		{
			try
			{
				List<LoginInfo> list = CommonFunction.CommonFunction.ObjectListFromString<LoginInfo>(LoginInfo.MyPropToString(), obj.infoT);
				if (list != null && list.Count > 0 && obj.errorMsg == "1")
				{
					main.Invoke(new Action(delegate
					{
						System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100514", null));
					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Handles a forced logout: on the UI thread it exits the matching account and marks its
		/// view. An empty clientNo counts as futures. The message box appears for any clientNo.
		/// </summary>
		private void do_ReceiveLoginRidData(NetInfo obj)
		{
			try
			{
				main.Invoke(new Action(delegate
				{
					if (obj.clientNo == "" || obj.clientNo == FormTradeFutures.userType)
					{
						main.ExitLogin(ZDUserType.Futures);
						AccountManager.Futures.LoginAccountView.Remark = "FormLoginSystem_Msg_OtherLogin".ResourceValue();
					}
					else if (obj.clientNo == FormTradeStockHK.userType)
					{
						main.ExitLogin(ZDUserType.StockHKHK);
						AccountManager.StockHK.LoginAccountView.Remark = "FormLoginSystem_Msg_OtherLogin".ResourceValue();
					}
					System.Windows.Forms.MessageBox.Show(main, GlobalFunctions.getTxtByKey("Msg_Content_100555", null));
				}));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Handles a login reply, which is also used for relogins. Order matters: credentials are
		/// stored first, then rights, then market data, trade reload, form notifications, and
		/// finally the lightning-order forms.
		/// </summary>
		private void do_ReceiveLoginData(NetInfo obj)
		{
			try
			{
				string text = GlobalFunctions.getTxtByKey("Msg_Content_100515", null);
				InfoData data = new InfoData();
				data.InfoType = InfoType.LoginOk;
				data.Info = text;
				if (obj.errorCode == ErrorCode.SUCCESS)
				{
					// On success, errorMsg carries the connection key rather than an error text.
					AccountManager.ConnectionKey = obj.errorMsg;
					GlobalValues.CurrentUserType = obj.clientNo;
					List<LoginResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);
					if (list != null && list.Count > 0)
					{
						var passed = this.ChkSecurityCertificate(list[0], obj);
						// This return leaves the whole method, so a failed certificate check also
						// skips the trade reload and the lightning-order notification at the end.
						if (!passed)
							return;
						string userType = obj.clientNo;
						LoginResponseInfo set = list[0];
						SetUserInfo(userType, set.userId, set.loginPwd);

                        // An empty clientNo is treated as futures here, matching the kick-out
                        // handler.
                        if (obj.clientNo == FormTradeFutures.userType || string.IsNullOrEmpty(obj.clientNo))
						{
							SetUserRightFutures(list[0]);
							main.initMarketDataFutures();
							// Releases the strategy server's wait only after futures rights and
							// market data are in place.
							main.strategyServerObj?.autoEventStart.Set();
							GlobalValues.CurrentFuturesUserName = list[0].userName;
							main.SetYinSunConditionRight();
						}
						if (obj.clientNo == FormTradeStockCN.userType)
						{
							GlobalValues.CurrentStockUserName = list[0].userName;
							GlobalValues.CurrentUserNameStockCN = list[0].userName;
						}
						if (obj.clientNo == FormTradeStockHK.userType)
						{
							SetUserRightStockHK(list[0]);
							main.initMarketDataStockHK();
							GlobalValues.CurrentStockUserName = list[0].userName;
							GlobalValues.CurrentUserNameStockHK = list[0].userName;
							// Form key 1008 is refreshed only if it is open; the column change
							// runs on the UI thread.
							if (GlobalFunctions.FormIsExist(1008))
							{
								main.Invoke(new Action(delegate
								{
									(GlobalFunctions.getFormByFormKey(1008) as FormSearchAccount).changeColumnsDisplayByStockUserType();
								}));
							}
						}
						if (obj.clientNo == FormTradeStockAM.userType)
						{
							GlobalValues.CurrentStockUserName = list[0].userName;
							GlobalValues.CurrentUserNameStockAM = list[0].userName;
							// The ini key is built from CurrentUserStockHK, which SetUserInfo
							// fills with the same id as the US stock user. Only a stored "0" turns
							// the notice off.
							if (GlobalFunctions.getIniValueFromDic("StockAM", "MarketOrderNoticeFlag@" + GlobalValues.CurrentUserStockHK, GlobalValues.SelfSystemSetConfig) == "0")
							{
								GlobalValues.isStockAMMarketOrderNoticeFlag = false;
							}
							else
							{
								GlobalValues.isStockAMMarketOrderNoticeFlag = true;
							}
						}
						if (obj.clientNo == FormTradeSpotGoldOld.userType)
						{
							GlobalValues.CurrentSpotUserName = list[0].userName;
							GlobalValues.CurrentUserSpot = list[0].userId;
							// The spot trade server is recorded as "ip:port".
							GlobalValues.currTradeServerSpot = list[0].frontendIp + ":" + list[0].frontendPort;
						}
						main.NoticeModifyPwd(this, obj.clientNo, list[0].userId, list[0].loginPwd);
					}
					// Runs for every successful reply, even when the response list is empty.
					reloadTradeData(obj.clientNo);
					main.Invoke(new Action(delegate
					{
						GlobalFunctions.saveHistoryLoginInfo(EnumExtension.GetTradeType(obj.clientNo));
					}));
					FormInterface formByAddKey = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
					if (formByAddKey != null)
					{
						formByAddKey.SendInfoToFrom(data);
					}
					// Only forms with keys 2003 to 2005 get a NeedSyn message, and only when the
					// account just logged in reports IsNeedSyn.
					using (var enumerator = GlobalValues.NeedMarketFormList.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							var formIt = enumerator.Current;
							if (formIt.Value.GetFromKey() == 2003 || formIt.Value.GetFromKey() == 2004 || formIt.Value.GetFromKey() == 2005)
							{
								InfoData infoData = new InfoData();
								infoData.InfoType = InfoType.NeedSyn;
								if ((obj.clientNo == FormTradeFutures.userType && AccountManager.Futures.IsNeedSyn) || (obj.clientNo == FormTradeStockHK.userType && AccountManager.StockHK.IsNeedSyn))
								{
									formIt.Value.SendInfoToFrom(infoData);
								}
							}
						}
					}
					main.requestLastMarketFilledList();
					// When currType is 6, the strategy pane is brought to the front.
					if (GlobalValues.currType == 6)
					{
						main.Invoke(new Action(delegate { main.marketDockPane.ActiveContent = FormStrategy.StrategyForm; }));
					}
					// Unlike the rights block, an empty clientNo does not register the per-user
					// data here.
					if (obj.clientNo == FormTradeFutures.userType)
					{
						RegisterTractorData();
					}
				}
				// Outside the success check, so lightning-order forms are told of login success
				// even when errorCode is not SUCCESS.
				main.Invoke(new Action(delegate
				{
					foreach (var current in GlobalValues.NeedMarketFormList.Values)
					{
						if (current is FormLightningHandOrder)
						{
							(current as FormLightningHandOrder).do_login_success();
						}
					}
				}));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void RegisterTractor()
		{
		}

		/// <summary>
		/// Loads the futures user's XML settings from SelfConfigPath. When the file is missing, an
		/// empty document is registered. A load error reaches the caller's catch and skips the rest
		/// of that login handling.
		/// </summary>
		private void RegisterTractorData()
		{
            string UserName = GlobalValues.CurrentUserFutures;
            string configFileExtension = ".gifnoc";
            string filePath = GlobalValues.SelfConfigPath + UserName + configFileExtension;
            System.Xml.XmlDocument ret = new System.Xml.XmlDocument();
            if (System.IO.File.Exists(filePath))
            {
                ret.Load(filePath);
            }

            RunningManagement.RegisterData(ret);
		}

		private void ReleaseTractor()
		{
			RunningManagement.Stop();
		}

		/// <summary>
		/// Resends a futures login from the stored credentials; clientNo mirrors the user type so
		/// the reply takes the futures branch in do_ReceiveLoginData.
		/// </summary>
		public void reloginFutures()
		{
			try
			{
				NetInfo netInfo = new NetInfo();
				netInfo.code = CommandCode.LOGIN;
				netInfo.todayCanUse = "C";
				LoginInfo loginInfo = new LoginInfo();
				loginInfo.userId = GlobalValues.CurrentUserFutures;
				loginInfo.userPwd = GlobalValues.CurrentUserPwdFutures;
				loginInfo.userType = FormTradeFutures.userType;
				netInfo.infoT = loginInfo.MyToString();
				netInfo.clientNo = loginInfo.userType;
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same as reloginFutures, using the HK stock credentials and login code.
		/// </summary>
		public void reloginStockHK()
		{
			try
			{
				NetInfo netInfo = new NetInfo();
				netInfo.code = CommandCode.LOGINHK;
				netInfo.todayCanUse = "C";
				LoginInfo loginInfo = new LoginInfo();
				loginInfo.userId = GlobalValues.CurrentUserStockHK;
				loginInfo.userPwd = GlobalValues.CurrentUserPwdStockHK;
				loginInfo.userType = FormTradeStockHK.userType;
				netInfo.infoT = loginInfo.MyToString();
				netInfo.clientNo = loginInfo.userType;
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Resends the CN stock credentials with the LOGINHK code and the CN user type.
		/// </summary>
		public void reloginStockCN()
		{
			try
			{
				NetInfo netInfo = new NetInfo();
				netInfo.code = CommandCode.LOGINHK;
				netInfo.todayCanUse = "C";
				LoginInfo loginInfo = new LoginInfo();
				loginInfo.userId = GlobalValues.CurrentUserStockCN;
				loginInfo.userPwd = GlobalValues.CurrentUserPwdStockCN;
				loginInfo.userType = FormTradeStockCN.userType;
				netInfo.infoT = loginInfo.MyToString();
				netInfo.clientNo = loginInfo.userType;
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Resends the US stock credentials with the LOGINHK code and the US user type.
		/// </summary>
		public void reloginStockAM()
		{
			try
			{
				NetInfo netInfo = new NetInfo();
				netInfo.code = CommandCode.LOGINHK;
				netInfo.todayCanUse = "C";
				LoginInfo loginInfo = new LoginInfo();
				loginInfo.userId = GlobalValues.CurrentUserStockAM;
				loginInfo.userPwd = GlobalValues.CurrentUserPwdStockAM;
				loginInfo.userType = FormTradeStockAM.userType;
				netInfo.infoT = loginInfo.MyToString();
				netInfo.clientNo = loginInfo.userType;
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Requests HK stock orders. With onlyWorking, todayCanUse is "L" and systemCode caps the
		/// count at MaxLoadOrderDataQuantity; otherwise both are empty.
		/// </summary>
		public void requestOrderStockHK(bool onlyWorking = true)
		{
			try
			{
				AccountManager.StockHK.LoginProgress = LoginProgress.SynLocalFilledData;
				NetInfo netInfo = new NetInfo
				{
					code = CommandCode.GetOrderListStock,
					accountNo = GlobalValues.CurrentUserStockHK,
					clientNo = "1"
				};
				OrderSearchInfo orderSearchInfo = new OrderSearchInfo();
				orderSearchInfo.userId = GlobalValues.CurrentUserStockHK;
				netInfo.infoT = orderSearchInfo.MyToString();
				netInfo.todayCanUse = (onlyWorking ? "L" : "");
				netInfo.systemCode = (onlyWorking ? GlobalValues.MaxLoadOrderDataQuantity.ToString() : "");
				// The account's counter is pre-incremented, so each request carries a new, higher
				// number, for example 5 then 6.
				netInfo.RequestNo = (++AccountManager.StockHK.SearchDataFreshRequestNo).ToString();
				netInfo.compress = "2";
				GlobalFunctions.logSended("请求港股订单数据列表：" + netInfo.MyToString());
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Always asks for working orders up to the configured cap. It goes over this connection
		/// when isTradeStockCN is set, otherwise through the CN stock wrapper.
		/// </summary>
		public void requestOrderStockCN()
		{
			try
			{
				NetInfo netInfo = new NetInfo
				{
					code = CommandCode.GetOrderListStock,
					accountNo = GlobalValues.CurrentUserStockCN,
					clientNo = "2"
				};
				OrderSearchInfo orderSearchInfo = new OrderSearchInfo();
				orderSearchInfo.accountNo = GlobalValues.CurrentUserStockCN;
				orderSearchInfo.userId = GlobalValues.CurrentUserStockCN;
				netInfo.infoT = orderSearchInfo.MyToString();
				netInfo.todayCanUse = "L";
				netInfo.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
				GlobalFunctions.logSended("请求国内股票订单数据列表：" + netInfo.MyToString());
				if (GlobalValues.isTradeStockCN)
				{
					this.SendData(netInfo, true, true, true);
				}
				else
				{
					StockCNLib.StockCNWrapper.SendMessage(netInfo);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Sends a bare order-list request for the spot account through the spot gold wrapper, with
		/// no search body.
		/// </summary>
		public void requestOrderSpotGold()
		{
			try
			{
				NetInfo netInfo = new NetInfo
				{
					code = CommandCode.GetOrderListStock,
					accountNo = GlobalValues.CurrentUserSpot,
					clientNo = FormTradeSpotGoldOld.userType
				};
				GlobalFunctions.logSended("请求国内现货订单数据列表：" + netInfo.MyToString());
				this.main.wrapperSpotGold.SendMessage(netInfo);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public void requestOrderStockAM()
		{
			try
			{
				NetInfo netInfo = new NetInfo
				{
					code = CommandCode.GetOrderListStock,
					accountNo = GlobalValues.CurrentUserStockAM,
					clientNo = "1"
				};
				OrderSearchInfo orderSearchInfo = new OrderSearchInfo();
				orderSearchInfo.userId = GlobalValues.CurrentUserStockAM;
				netInfo.infoT = orderSearchInfo.MyToString();
				netInfo.todayCanUse = "L";
				netInfo.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
				// Shares the HK stock request counter, so HK and US order requests draw from one
				// number sequence.
				netInfo.RequestNo = (++AccountManager.StockHK.SearchDataFreshRequestNo).ToString();
				GlobalFunctions.logSended("请求美股订单数据列表：" + netInfo.MyToString());
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Futures order search. It marks the futures account as syncing fills and uses the same
		/// working-only and request-number rules as requestOrderStockHK.
		/// </summary>
		public override void requestOrder(bool onlyWorking = true)
		{
			try
			{
				AccountManager.Futures.LoginProgress = LoginProgress.SynLocalFilledData;
				NetInfo netInfo = new NetInfo();
				netInfo.code = CommandCode.ORDERSEARCH;
				netInfo.accountNo = GlobalValues.CurrentUserFutures;
                netInfo.clientNo = "0";

				OrderSearchInfo orderSearchInfo = new OrderSearchInfo();
				orderSearchInfo.userId = GlobalValues.CurrentUserFutures;
				netInfo.infoT = orderSearchInfo.MyToString();
				netInfo.todayCanUse = (onlyWorking ? "L" : "");
				netInfo.systemCode = (onlyWorking ? GlobalValues.MaxLoadOrderDataQuantity.ToString() : "");
				netInfo.RequestNo = (++AccountManager.Futures.SearchDataFreshRequestNo).ToString();
				netInfo.compress = "2";
				GlobalFunctions.logSended(netInfo.MyToString());
				this.SendData(netInfo, true, true, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
	}
}
