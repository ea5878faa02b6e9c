/*
 * Handles three jobs for the main window: opening the line-drawing order tool from the active
 * chart, pushing a style change to every open list and market window, and acting on login
 * messages. DoLoginAction switches on InfoType. A login message either finishes a direct entry or
 * decides whether the front server must be connected again. A later message closes the login
 * dialogs on the UI thread, and a layout message applies the saved trade model and skin. State is
 * shared through GlobalValues and the server objects this form holds, and each public method
 * catches and logs its own exceptions.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using DevExpress.XtraEditors.Controls;
using ValneNia;
using FenneLio;
using FenneLio.FormMarket;
using VelnoVik;
using SystemLogin;
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Three checks run in turn: a futures account exists, line orders are allowed, and the
		/// active market window shows a futures instrument. Each failed check shows a message and
		/// stops.
		/// </summary>
		public void openDrawLine()
		{
			try
			{
				if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));
				}
				else
				{
					if (!GlobalValues.CanUseLineOrderFlag)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100526"));
					}
					else
					{
						FormMarketBaseForm formMarketBaseForm = GlobalValues.CurrentLayoutForm.ActiveMarketContentForm as FormMarketBaseForm;
						// If the active content is not a market form, nothing happens and no
						// message is shown.
						if (formMarketBaseForm != null)
						{
							if (formMarketBaseForm.CurrentStockInfo == null || formMarketBaseForm.CurrentStockInfo.TradeType != TradeType.Futures)
							{
								MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100525"));
							}
							else
							{
								// Any other market view is switched to the minute chart, and its
								// draw-line panel is triggered directly.
								if (!(formMarketBaseForm is FormPicKLine) && !(formMarketBaseForm is FormPicMinute))
								{
									openMinute();
									if (GlobalFunctions.FormIsExist(2005))
									{
										(GlobalFunctions.getFormByFormKey(FormPicMinute.FORM_KEY) as FormPicMinute).panel_drawline_Click(null, null);
									}
								}
								if (formMarketBaseForm is FormPicKLine)
								{
									// A K-line chart opens the shared FormDrawOrder instance
									// instead of the minute chart's panel.
									Control control = FormDrawOrder.Instance;
									control.Show();
									control.BringToFront();
								}
								else
								{
									if (formMarketBaseForm is FormPicMinute)
									{
										openMinute();
										if (GlobalFunctions.FormIsExist(2005))
										{
											(GlobalFunctions.getFormByFormKey(FormPicMinute.FORM_KEY) as FormPicMinute).panel_drawline_Click(null, null);
										}
									}
								}
								// A currType of 6 or 7 is reset to 3 after the tool opens; other
								// values are left unchanged.
								if (GlobalValues.currType == 6 || GlobalValues.currType == 7)
								{
									GlobalValues.currType = 3;
								}
							}
						}
					}
				}
			}
			catch (Exception logInfo)
			{
				GlobalFunctions.logException(logInfo);
			}
		}

		public void openMinute()
		{
			try
			{
				// The menu handler is called with null sender and args, so it must not depend on
				// either.
				MenuItem_Minute_Click(null, null);
			}
			catch (Exception logInfo)
			{
				GlobalFunctions.logException(logInfo);
			}
		}

		/// <summary>
		/// Each window is reached by its form key, and closed ones are skipped. List windows
		/// receive the data through their own SendInfoToFrom, while keys 1004 to 1008 go through
		/// this form's SendInfoToFrom. Because there is one try block, an exception in one window
		/// stops delivery to every window after it.
		/// </summary>
		public void changeMarketListStyle(InfoData data)
		{
			try
			{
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
					(GlobalFunctions.getFormByFormKey(FormFuturesCNList.FORM_KEY) as FormFuturesCNList).SendInfoToFrom(data);
				}
				if (GlobalFunctions.FormIsExist(2010))
				{
					(GlobalFunctions.getFormByFormKey(FormMarketSelfList.FORM_KEY) as FormMarketSelfList).SendInfoToFrom(data);
				}
				if (GlobalFunctions.FormIsExist(2013))
				{
					(GlobalFunctions.getFormByFormKey(2013) as FormStrategyList).SendInfoToFrom(data);
				}
				ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_BACK_COLOR"));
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
			catch (Exception logInfo)
			{
				GlobalFunctions.logException(logInfo);
			}
		}

		public void DoLoginAction(InfoData data)
		{
			try
			{
				if (data.InfoType == (int)InfoType.SystemLogin)
				{
					// Direct entry finishes login locally and returns early, so the NetInfo
					// handling below runs only for normal login.
					if (GlobalValues.IsEnterSystemDirectFlag)
					{
						GlobalValues.hasLogin = true;
						initMarketRight();
						GlobalFunctions.doLoginSuccess();
						GlobalFunctions.resetGlobalConstants();
						this.mainLogicObj.initServerObj();
						string[] frontServer = GlobalValues.currFrontServer.Split(new char[]
						{
							':'
						});
						// The front server is connected only when currFrontServer splits into
						// exactly two parts. For example, "host:8000" connects, but a value with
						// no colon or with two colons is skipped.
						if (frontServer.Length == 2)
						{
							this.mainLogicObj.ConnectFrontServer(frontServer[0], frontServer[1]);
						}
						if (this.allServerObj != null && this.allServerObj.connectedFlag)
						{
							this.allServerObj.requestTradeTime();
						}
						GlobalFunctions.logOperation("  >连接消息服务器开始处理！");
						this.mainLogicObj.ConnectMsgServer();
						return;
					}
					// If data.Info is not a NetInfo, netInfo is null and the next line throws,
					// which the catch below logs.
					NetInfo netInfo = data.Info as NetInfo;
					string[] hostAndPort = netInfo.localSystemCode.Split(new char[]
					{
						':'
					});
					netInfo.systemCode.Split(new char[]
					{
						':'
					});
					netInfo.todayCanUse.Split(new char[]
					{
						':'
					});
					// A new front connection is needed when no front server object exists or when
					// the stored LoginData has a different localSystemCode. It is also needed when
					// the existing connection has dropped. A null LoginData falls through to the
					// connection check.
					bool needConnectFront = false;
					if (this.frontServerObj == null)
					{
						needConnectFront = true;
					}
					else
					{
						if (!GlobalValues.IsEnterSystemDirectFlag)
						{
							if (GlobalValues.LoginData != null && GlobalValues.LoginData.localSystemCode != netInfo.localSystemCode)
							{
								needConnectFront = true;
							}
							else
							{
								if (!this.frontServerObj.connectedFlag)
								{
									needConnectFront = true;
								}
							}
						}
						else
						{
							if (GlobalValues.LoginData != null && GlobalValues.LoginData.localSystemCode != netInfo.localSystemCode)
							{
								needConnectFront = true;
							}
							else
							{
								if (!this.frontServerObj.connectedFlag)
								{
									needConnectFront = true;
								}
							}
						}
					}
					if (needConnectFront)
					{
						// LoginData is set before connecting so that the next login compares
						// against this code.
						GlobalValues.LoginData = netInfo;
						// This assumes localSystemCode holds host:port. With no colon, hostAndPort[1]
						// throws, and the catch below logs it.
						this.mainLogicObj.ConnectFrontServer(hostAndPort[0], hostAndPort[1]);
					}
					else
					{
						GlobalValues.LoginData = netInfo;
						// When the existing connection is reused, todayCanUse is overwritten with
						// "C" before the login is handled.
						netInfo.todayCanUse = "C";
						if (GlobalValues.IsEnterSystemDirectFlag)
						{
							GlobalValues.hasLogin = true;
							initMarketRight();
							GlobalFunctions.doLoginSuccess();
							GlobalFunctions.resetGlobalConstants();
							if (this.allServerObj != null && this.allServerObj.connectedFlag)
							{
								this.allServerObj.requestTradeTime();
							}
						}
						else
						{
							// The login NetInfo is sent over the front connection that is already
							// open.
							this.mainLogicObj.SendDataToFrontServer(netInfo, true, true);
						}
					}
				}
				else
				{
					if (data.InfoType == (int)InfoType.ChangeLanguage)
					{
						this.winlanguage = GlobalValues.currentLanguage;
					}
					else
					{
						if (data.InfoType == InfoType.SystemLogin_Send_InitFormMainDisplay)
						{
							// Invoke runs the block on the form's UI thread and blocks the caller
							// until it finishes.
							base.Invoke(new Action(() =>
							{
								this.initMainFormDisplay();
								if (this.login != null)
								{
									// Setting DialogResult to OK before closing lets the code that
									// showed the dialog see success. Nulling the field makes later
									// messages skip this block.
									this.login.DialogResult = DialogResult.OK;
									this.login.Close();
									this.login.Dispose();
									this.login = null;
								}
								if (this.loginDirect != null)
								{
									// loginDirect gets DialogResult only when it was shown
									// modally, but it is always closed and disposed.
									if (this.loginDirect.isShowDialogFlag)
									{
										this.loginDirect.DialogResult = DialogResult.OK;
									}
									this.loginDirect.Close();
									this.loginDirect.Dispose();
									this.loginDirect = null;
								}
							}));
						}
						else
						{
							if (data.InfoType == InfoType.Login_Send_LoadLayOut)
							{
								string tradeModel = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "TradeModel", GlobalValues.SelfSystemSetConfig);
								string skinNo = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "SkinNo", GlobalValues.SelfSystemSetConfig);
								string selfStyleSkinNo = GlobalFunctions.getIniValueFromDic("SELFSTYLE", "SkinNo", GlobalValues.SelfStyleSetConfig);
								// The SELFSTYLE skin wins whenever it differs. For example, a
								// layout skin of "2" and a SELFSTYLE skin of "5" give 5. An empty
								// SELFSTYLE value also wins, which leaves currentSkinNo at its
								// previous value.
								if (skinNo != selfStyleSkinNo)
								{
									skinNo = selfStyleSkinNo;
								}
								if (!string.IsNullOrEmpty(tradeModel))
								{
									GlobalValues.CurrentTradeModel = GlobalFunctions.PaseInt(tradeModel);
								}
								if (!string.IsNullOrEmpty(skinNo))
								{
									GlobalValues.currentSkinNo = GlobalFunctions.PaseInt(skinNo);
								}
								// changeSkin runs even when neither the trade model nor the skin
								// was read.
								this.changeSkin(GlobalValues.currentSkinNo, false);
							}
						}
					}
				}
			}
			catch (Exception logInfo)
			{
				GlobalFunctions.logException(logInfo);
			}
		}
	}
}
