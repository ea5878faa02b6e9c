/*
 * Checks price alarms against live quotes, announces and records the ones that fire, and handles a
 * group of main-window menu actions, window resizing and market data requests. alarmtimer_Tick
 * walks the shared GlobalValues.AlarmSetList, compares one quote field per alarm with its set
 * value, and hands each hit to AlarmDatamanage with the alarm's index. alarmAndwriteFile builds
 * the popup, plays the sound and adds the hit to both global history lists. Several menu handlers
 * either open a new child form registered through GlobalFunctions.AddForm or focus the one already
 * in GlobalValues.LoadFormList. requestMarket fans out to one request per market connection,
 * selectSearchComboxTypeByTypeValue keeps the global search flags mutually exclusive, and each
 * method with a body catches and logs its own exceptions.
 */
using BaseLib;
using DevExpress.XtraEditors;
using ValneNia;
using FenneLio;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Bean = BaseLib.Bean;

namespace IxviVel
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Runs one alarm pass. For each configured alarm it looks up the quote and skips the alarm
		/// when the quote, the login or the server link is missing. It then picks the quote field
		/// by alarmConparePrice and the direction by alarmConpareFlag: flag 0 fires when the field
		/// is at or above alarmSetPrice, and any other flag fires at or below it. A field that
		/// parses to zero never fires, so a setting of 5 with flag 1 and currPrice "0" is ignored
		/// even though 0 &lt;= 5.
		/// </summary>
		public void alarmtimer_Tick()
		{
			try
			{
				// With no alarms configured, the method returns before any quote lookup or login
				// check.
				if (GlobalValues.AlarmSetList.Count == 0)
				{
					return;
				}
				// Walking from the last index down means that if a callee removes the entry at i,
				// the indexes still to be visited do not shift.
				for (int i = GlobalValues.AlarmSetList.Count - 1; i >= 0; i--)
				{
					StockInfo stockInfo = GlobalFunctions.GetStockInfo(GlobalValues.AlarmSetList[i].alarmCode, GlobalValues.AlarmSetList[i].TradeType);
					// With no quote for this code and trade type, the alarm is left untouched for
					// this pass.
					if (stockInfo == null)
					{
						continue;
					}
					string alarmMessage = "";
					// An alarm is only evaluated while the account for the quote's trade type is
					// logged in and its server is connected; otherwise it is skipped, not removed.
					AccountDataInfo loginInfo = AccountManager.GetLoginInfo(stockInfo.TradeType);
					bool isServerConnected = ServerManager.IsConnected(stockInfo);
					if (loginInfo == null || !loginInfo.IsLoggedIn || !isServerConnected)
					{
						continue;
					}
					// For quotes whose MarketType equals MarketType_StockHK, codes 1 to 5 select
					// currPrice, buyPrice, salePrice, upDownPercent and upDown. Every other code,
					// including 0, falls through to nominalPrice.
					if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
					{
						if (GlobalValues.AlarmSetList[i].alarmConparePrice == 1)
						{
							if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
							{
								// Example: alarmSetPrice "10", flag 0 and currPrice "10.5" give
								// 10.5 >= 10. The text from Msg_Content_100760 is formatted with
								// "10.5", and AlarmDatamanage gets index i together with the raw
								// price string.
								if (GlobalFunctions.PaseDecimal(stockInfo.currPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.currPrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
								{
									alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100760", null), stockInfo.currPrice);
									AlarmDatamanage(i, stockInfo.currPrice, alarmMessage);
								}
							}
							else if (GlobalFunctions.PaseDecimal(stockInfo.currPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.currPrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100760", null), stockInfo.currPrice);
								AlarmDatamanage(i, stockInfo.currPrice, alarmMessage);
							}
						}
						else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 2)
						{
							if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
							{
								if (GlobalFunctions.PaseDecimal(stockInfo.buyPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.buyPrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
								{
									alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100761", null), stockInfo.buyPrice);
									AlarmDatamanage(i, stockInfo.buyPrice, alarmMessage);
								}
							}
							else if (GlobalFunctions.PaseDecimal(stockInfo.buyPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.buyPrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100761", null), stockInfo.buyPrice);
								AlarmDatamanage(i, stockInfo.buyPrice, alarmMessage);
							}
						}
						else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 3)
						{
							if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
							{
								if (GlobalFunctions.PaseDecimal(stockInfo.salePrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.salePrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
								{
									alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100762", null), stockInfo.salePrice);
									AlarmDatamanage(i, stockInfo.salePrice, alarmMessage);
								}
							}
							else if (GlobalFunctions.PaseDecimal(stockInfo.salePrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.salePrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100762", null), stockInfo.salePrice);
								AlarmDatamanage(i, stockInfo.salePrice, alarmMessage);
							}
						}
						else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 4)
						{
							if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
							{
								// Percent and change alarms compare the parsed field as a plain
								// decimal against alarmSetPrice. An exact zero change is excluded
								// by the non-zero test, so such an alarm never fires when the
								// change is 0.
								if (GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
								{
									alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100864", null), stockInfo.upDownPercent);
									AlarmDatamanage(i, stockInfo.upDownPercent, alarmMessage);
								}
							}
							else if (GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100864", null), stockInfo.upDownPercent);
								AlarmDatamanage(i, stockInfo.upDownPercent, alarmMessage);
							}
						}
						else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 5)
						{
							if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
							{
								if (GlobalFunctions.PaseDecimal(stockInfo.upDown) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDown) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
								{
									alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100865", null), stockInfo.upDown);
									AlarmDatamanage(i, stockInfo.upDown, alarmMessage);
								}
							}
							else if (GlobalFunctions.PaseDecimal(stockInfo.upDown) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDown) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100865", null), stockInfo.upDown);
								AlarmDatamanage(i, stockInfo.upDown, alarmMessage);
							}
						}
						else if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
						{
							if (GlobalFunctions.PaseDecimal(stockInfo.nominalPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.nominalPrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100759", null), stockInfo.nominalPrice);
								AlarmDatamanage(i, stockInfo.nominalPrice, alarmMessage);
							}
						}
						else if (GlobalFunctions.PaseDecimal(stockInfo.nominalPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.nominalPrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
						{
							alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100759", null), stockInfo.nominalPrice);
							AlarmDatamanage(i, stockInfo.nominalPrice, alarmMessage);
						}
					}
					else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 0)
					{
						// Example: code 0, flag 1, setting "8" and currPrice "7.9" skip the >=
						// branch. The else branch then fires because 7.9 <= 8 and 7.9 is non-zero.
						if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
						{
							if (GlobalFunctions.PaseDecimal(stockInfo.currPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.currPrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100760", null), stockInfo.currPrice);
								AlarmDatamanage(i, stockInfo.currPrice, alarmMessage);
							}
						}
						else if (GlobalFunctions.PaseDecimal(stockInfo.currPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.currPrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
						{
							alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100760", null), stockInfo.currPrice);
							AlarmDatamanage(i, stockInfo.currPrice, alarmMessage);
						}
					}
					else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 1)
					{
						if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
						{
							if (GlobalFunctions.PaseDecimal(stockInfo.buyPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.buyPrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100761", null), stockInfo.buyPrice);
								AlarmDatamanage(i, stockInfo.buyPrice, alarmMessage);
							}
						}
						else if (GlobalFunctions.PaseDecimal(stockInfo.buyPrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.buyPrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
						{
							alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100761", null), stockInfo.buyPrice);
							AlarmDatamanage(i, stockInfo.buyPrice, alarmMessage);
						}
					}
					else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 2)
					{
						if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
						{
							if (GlobalFunctions.PaseDecimal(stockInfo.salePrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.salePrice) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100762", null), stockInfo.salePrice);
								AlarmDatamanage(i, stockInfo.salePrice, alarmMessage);
							}
						}
						else if (GlobalFunctions.PaseDecimal(stockInfo.salePrice) != 0m && GlobalFunctions.PaseDecimal(stockInfo.salePrice) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
						{
							alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100762", null), stockInfo.salePrice);
							AlarmDatamanage(i, stockInfo.salePrice, alarmMessage);
						}
					}
					else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 3)
					{
						if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
						{
							if (GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100864", null), stockInfo.upDownPercent);
								AlarmDatamanage(i, stockInfo.upDownPercent, alarmMessage);
							}
						}
						else if (GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDownPercent) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
						{
							alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100864", null), stockInfo.upDownPercent);
							AlarmDatamanage(i, stockInfo.upDownPercent, alarmMessage);
						}
					}
					else if (GlobalValues.AlarmSetList[i].alarmConparePrice == 4)
					{
						if (GlobalValues.AlarmSetList[i].alarmConpareFlag == 0)
						{
							if (GlobalFunctions.PaseDecimal(stockInfo.upDown) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDown) >= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
							{
								alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100865", null), stockInfo.upDown);
								AlarmDatamanage(i, stockInfo.upDown, alarmMessage);
							}
						}
						else if (GlobalFunctions.PaseDecimal(stockInfo.upDown) != 0m && GlobalFunctions.PaseDecimal(stockInfo.upDown) <= GlobalFunctions.PaseDecimal(GlobalValues.AlarmSetList[i].alarmSetPrice))
						{
							alarmMessage = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100865", null), stockInfo.upDown);
							AlarmDatamanage(i, stockInfo.upDown, alarmMessage);
						}
					}
				}
			}
			catch (Exception e)
			{
				// An exception ends the whole pass, so alarms at lower indexes than the failing
				// one are not checked in this call.
				GlobalFunctions.logException(e);
			}
		}

		/// <summary>
		/// Announces a fired alarm and records it. The popup body has four indented lines, each a
		/// localized label followed by code and name, condition, reason and the current time,
		/// separated by blank lines. The history entry copies code, condition and TradeType from
		/// info, takes price and reason from the arguments, and takes the user ID from
		/// GlobalValues.CurrentUserStockHK whatever the trade type.
		/// </summary>
		private void alarmAndwriteFile(Bean.AlarmInfo info, string price, string reason)
		{
			try
			{
				DateTime now = DateTime.Now;
				string messageText = "    " + GlobalFunctions.getTxtByKey("Common_AlarmCode", null) + info.alarmCode + "    " + info.alarmName + "\r\n\r\n";
				messageText = messageText + "    " + GlobalFunctions.getTxtByKey("Common_AlarmCondition", null) + info.alarmCondition + "\r\n\r\n";
				messageText = messageText + "    " + GlobalFunctions.getTxtByKey("Common_AlarmReason", null) + reason + "\r\n\r\n";
				messageText = messageText + "    " + GlobalFunctions.getTxtByKey("Common_AlarmTime", null) + now + "\r\n\r\n";
				FormMsg formMsg = new FormMsg();
				formMsg.Init(messageText, false, false);
				formMsg.Text = GlobalFunctions.getTxtByKey("Common_AlarmInfo", null);
				formMsg.StartPosition = FormStartPosition.Manual;
				formMsg.ShowInTaskbar = false;
				// TopMost is cleared on the main window before the owned popup is shown and is set
				// back only when GlobalValues.isTopMost is true. A main window that was topmost
				// without that flag is left non-topmost afterwards.
				TopMost = false;
				formMsg.Show((IWin32Window)(object)this, true);
				if (GlobalValues.isTopMost)
				{
					TopMost = true;
				}
				GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
				// When the alarm carries alarmModifyStatus "1" and form key 2018 is registered,
				// that FormAlarmSet window is closed.
				if (info.alarmModifyStatus == "1" && GlobalFunctions.FormIsExist(2018))
				{
					((GlobalFunctions.getFormByFormKey(2018) as FormAlarmSet) as Form).Close();
				}
				Bean.AlarmInfo alarmInfo = new Bean.AlarmInfo();
				// The alarm number uses the 12-hour "hh" specifier, so 13:05:09 and 01:05:09 on
				// the same day both give hour digits "01".
				alarmInfo.alarmNo = now.ToString("yyyyMMddhhmmss");
				alarmInfo.alarmCode = info.alarmCode;
				alarmInfo.alarmName = info.alarmCode + "    " + info.alarmName;
				alarmInfo.alarmTime = now.ToString();
				alarmInfo.alarmPrice = price;
				alarmInfo.alarmCondition = info.alarmCondition;
				alarmInfo.alarmReason = reason;
				alarmInfo.alarmUserID = GlobalValues.CurrentUserStockHK;
				alarmInfo.TradeType = info.TradeType;
				// The full list grows at the end in firing order, while AlarmHistoryList gets the
				// entry at index 0 so that it reads newest first. Both lists hold the same object.
				GlobalValues.AlarmHistoryListALL.Add(alarmInfo);
				GlobalValues.AlarmHistoryList.Insert(0, alarmInfo);
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		private void toolStripMenuItem_ShowHideAccount_Click(object sender, EventArgs e)
		{
			try
			{
				// The operation is logged before showHideAccountPanel runs, so the log line is
				// written even if the panel call throws.
				GlobalFunctions.logOperation("示例鼎赢系统主窗体隐藏/显示资金栏操作");
				showHideAccountPanel("menu");
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Opens a quick-order window for GlobalValues.currSelectedStockInfo. With
		/// QuickOrderOpenFlag set, every click opens another window. Without it, a window is opened
		/// only when form key 1039 is not registered; otherwise the first FormLightningHandOrder
		/// found in LoadFormList gets focus instead.
		/// </summary>
		private void toolStripMenuItem_QuickOrder_Click(object sender, EventArgs e)
		{
			try
			{
				// With nothing selected, the user is warned and no window is created.
				if (GlobalValues.currSelectedStockInfo == null)
				{
					MessageBox.Show("当前没有选中的行情，请选择一条行情！");
					return;
				}
				if (GlobalValues.QuickOrderOpenFlag)
				{
					FormLightningHandOrder formLightningHandOrder = new FormLightningHandOrder();
					// The handler is attached and the form registered before it is shown. The
					// selected stock is then pushed as MarketList_Send_StockInfo, and the form has
					// no stock until that last call.
					formLightningHandOrder.InfoHandler += Info_InfoHandler;
					GlobalFunctions.AddForm(formLightningHandOrder);
					((Form)(object)formLightningHandOrder).TopLevel = true;
					((DockContent)(object)formLightningHandOrder).Show(dockPanel);
					InfoData data = new InfoData
					{
						InfoType = InfoType.MarketList_Send_StockInfo,
						Info = GlobalValues.currSelectedStockInfo
					};
					formLightningHandOrder.SendInfoToFrom(data);
				}
				else if (!GlobalFunctions.FormIsExist(1039))
				{
					FormLightningHandOrder formLightningHandOrder2 = new FormLightningHandOrder();
					formLightningHandOrder2.InfoHandler += Info_InfoHandler;
					GlobalFunctions.AddForm(formLightningHandOrder2);
					((Form)(object)formLightningHandOrder2).TopLevel = true;
					((DockContent)(object)formLightningHandOrder2).Show(dockPanel);
					InfoData data2 = new InfoData
					{
						InfoType = InfoType.MarketList_Send_StockInfo,
						Info = GlobalValues.currSelectedStockInfo
					};
					formLightningHandOrder2.SendInfoToFrom(data2);
				}
				else
				{
					// Focus goes to the first match in enumeration order; the existing window is
					// not sent the newly selected stock.
					foreach (KeyValuePair<int, FormInterface> loadForm in GlobalValues.LoadFormList)
					{
						if (loadForm.Value is FormLightningHandOrder)
						{
							((Control)(object)(loadForm.Value as FormLightningHandOrder)).Focus();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void ToolStripMenuItem_ImportantStatement_Click(object sender, EventArgs e)
		{
			try
			{
				// Shows the statement window (form key 3009) only once; later clicks focus the
				// open one.
				if (!GlobalFunctions.FormIsExist(3009))
				{
					FormShowStatement formShowStatement = new FormShowStatement();
					GlobalFunctions.AddForm(formShowStatement);
					((Form)(object)formShowStatement).StartPosition = FormStartPosition.Manual;
					// The Manual start position lets the Location take effect. The point is the
					// tool menu's left edge and bottom edge, converted from this form's client
					// coordinates to screen coordinates.
					int x = ((Control)(object)zdToolMenuControl1).Location.X;
					int bottom = ((Control)(object)zdToolMenuControl1).Bottom;
					((Form)(object)formShowStatement).Location = PointToScreen(new Point(x, bottom));
					((Form)(object)formShowStatement).Show((IWin32Window)this);
				}
				else
				{
					foreach (KeyValuePair<int, FormInterface> loadForm in GlobalValues.LoadFormList)
					{
						if (loadForm.Value is FormShowStatement)
						{
							((Control)(object)(loadForm.Value as FormShowStatement)).Focus();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Opens contract search for futures. Without a futures login it brings the futures list
		/// (form key 2000) forward when another market form is active, then shows the login prompt.
		/// With a login it switches to that list only from forms 2001 or 2011 and then calls
		/// openFindContract with "0".
		/// </summary>
		private void FormMain_Menu_SearchHeYue_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
				{
					if (GlobalValues.activedMarketFormKey != 2000)
					{
						(GlobalFunctions.getFormByFormKey(2000) as FormFuturesList).WindowActived(isHistoryRestore: false);
					}
					MessageBox.Show("请先登录国际期货交易系统！", GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
				}
				else
				{
					if (GlobalValues.activedMarketFormKey == 2001 || GlobalValues.activedMarketFormKey == 2011)
					{
						(GlobalFunctions.getFormByFormKey(2000) as FormFuturesList).WindowActived(isHistoryRestore: false);
					}
					openFindContract("0");
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Records the new window state in oldWinState. When the window is maximized or minimized,
		/// it sends an InfoData with InfoType -899 to each Form_Tractor in LoadFormList.
		/// winSizeChanged is set and closeMainAllMenu runs on every size change, Normal included.
		/// </summary>
		private void FormMain_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation(">>>主窗体FormMain_SizeChanged处理开始！");
				if (base.WindowState == FormWindowState.Maximized)
				{
					isMaxState = true;
					oldWinState = FormWindowState.Maximized;
				}
				else if (base.WindowState == FormWindowState.Minimized)
				{
					isMinState = true;
					oldWinState = FormWindowState.Minimized;
				}
				else if (base.WindowState == FormWindowState.Normal)
				{
					oldWinState = FormWindowState.Normal;
				}
				// isMaxState and isMinState are cleared before the loop, so a later change to
				// Normal does not repeat the broadcast unless a flag was set again in between.
				if (isMaxState || isMinState)
				{
					isMaxState = false;
					isMinState = false;
					foreach (KeyValuePair<int, FormInterface> loadForm in GlobalValues.LoadFormList)
					{
						object value = loadForm.Value;
						if (value is VelnoVik.Tractor.Form_Tractor)
						{
							InfoData data = new InfoData
							{
								InfoType = -899
							};
							(value as VelnoVik.Tractor.Form_Tractor).SendInfoToFrom(data);
						}
					}
				}
				winSizeChanged = true;
				closeMainAllMenu();
				GlobalFunctions.logOperation(">>>主窗体FormMain_SizeChanged处理结束！");
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void toolStripMenuItem_News_Click(object sender, EventArgs e)
		{
			try
			{
				// Each click creates and registers a new news window with no check for one already
				// open, and shows it without passing dockPanel.
				FormNewsInfo formNewsInfo = new FormNewsInfo();
				GlobalFunctions.AddForm(formNewsInfo);
				((DockContent)formNewsInfo).Show();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Requests fresh quotes on each market connection in turn. When form 2010 is the active
		/// market form, SendInfoToFrom is first called with 2010, 2014 and null. Each request
		/// method has its own try block, so a failure on one connection is logged and the following
		/// requests still run.
		/// </summary>
		public void requestMarket()
		{
			try
			{
				if (GlobalValues.activedMarketFormKey == 2010)
				{
					SendInfoToFrom(2010, 2014, null);
				}
				requestMarketStock();
				requestMarketFutures();
				requestMarketFuturesInner();
				requestMarketFuturesOption();
				requestStockCNMarket();
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		private void requestMarketStock()
		{
			try
			{
				// Nothing is requested while marketServerObj is null, so calling this before the
				// stock connection exists does nothing.
				if (marketServerObj != null)
				{
					marketServerObj.requestMarketStock();
				}
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		private void requestMarketFutures()
		{
			try
			{
				// The futures request is skipped while marketServerFuturesObj is null.
				if (marketServerFuturesObj != null)
				{
					marketServerFuturesObj.requestMarketFutures();
				}
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		private void requestMarketFuturesInner()
		{
			try
			{
				// The inner futures request needs three things: the
				// IsUseUpperFuturesInnerMarketFlag setting, the CITT connection object and its
				// marketInnerObj. If any is missing, nothing is requested; the request itself goes
				// through the connection, not through marketInnerObj.
				if (GlobalValues.IsUseUpperFuturesInnerMarketFlag && marketServerConnectionObj_CITT != null && marketServerConnectionObj_CITT.marketInnerObj != null)
				{
					marketServerConnectionObj_CITT.requestMarket();
				}
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		private void requestMarketFuturesOption()
		{
			try
			{
				// The option request is skipped while marketServerFuturesOptionObj is null.
				if (marketServerFuturesOptionObj != null)
				{
					marketServerFuturesOptionObj.requestMarketFuturesOption();
				}
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		/// <summary>
		/// Stock counterpart of the futures search: the login is checked on CurrentUserStockHK and
		/// the list form is 2011. It switches there only from forms 2000 or 2001, then calls
		/// openFindContract with "2".
		/// </summary>
		private void FormMain_Menu_SearchStockAM_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
				{
					if (GlobalValues.activedMarketFormKey != 2011)
					{
						(GlobalFunctions.getFormByFormKey(2011) as FormStockAMList).WindowActived();
					}
					MessageBox.Show("请先登录股票交易系统！", GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
				}
				else
				{
					if (GlobalValues.activedMarketFormKey == 2000 || GlobalValues.activedMarketFormKey == 2001)
					{
						(GlobalFunctions.getFormByFormKey(2011) as FormStockAMList).WindowActived();
					}
					openFindContract("2");
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void SynLeftMenuSelectedItem(Label label)
		{
		}

		private void setSelectLabelColor(Label label)
		{
			try
			{
				// A null label is ignored; otherwise both colours come from the global selection
				// colours.
				if (label != null)
				{
					label.ForeColor = GlobalValues.MainSelectForeColor;
					label.BackColor = GlobalValues.MainSelectBackColor;
				}
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

		/// <summary>
		/// Maps a search type "1" to "7" onto exactly one true flag, in the order isSearchStockHK,
		/// isSearchStockAM, isSearchFutures, isAllSearchStockCN, isSearchFuturesCN, isSearchSpot,
		/// isSearchKRX, and clears the other six. Any other value, including null or "0", leaves
		/// all seven flags as they were.
		/// </summary>
		public void selectSearchComboxTypeByTypeValue(string selectedValue)
		{
			try
			{
				if (selectedValue == "1")
				{
					GlobalValues.isSearchStockHK = true;
					GlobalValues.isSearchStockAM = false;
					GlobalValues.isSearchFutures = false;
					GlobalValues.isAllSearchStockCN = false;
					GlobalValues.isSearchFuturesCN = false;
					GlobalValues.isSearchSpot = false;
					GlobalValues.isSearchKRX = false;
				}
				else if (selectedValue == "2")
				{
					GlobalValues.isSearchStockHK = false;
					GlobalValues.isSearchStockAM = true;
					GlobalValues.isSearchFutures = false;
					GlobalValues.isAllSearchStockCN = false;
					GlobalValues.isSearchFuturesCN = false;
					GlobalValues.isSearchSpot = false;
					GlobalValues.isSearchKRX = false;
				}
				else if (selectedValue == "3")
				{
					GlobalValues.isSearchStockHK = false;
					GlobalValues.isSearchStockAM = false;
					GlobalValues.isSearchFutures = true;
					GlobalValues.isAllSearchStockCN = false;
					GlobalValues.isSearchFuturesCN = false;
					GlobalValues.isSearchSpot = false;
					GlobalValues.isSearchKRX = false;
				}
				else if (selectedValue == "4")
				{
					GlobalValues.isSearchStockHK = false;
					GlobalValues.isSearchStockAM = false;
					GlobalValues.isSearchFutures = false;
					GlobalValues.isAllSearchStockCN = true;
					GlobalValues.isSearchFuturesCN = false;
					GlobalValues.isSearchSpot = false;
					GlobalValues.isSearchKRX = false;
				}
				else if (selectedValue == "5")
				{
					GlobalValues.isSearchStockHK = false;
					GlobalValues.isSearchStockAM = false;
					GlobalValues.isSearchFutures = false;
					GlobalValues.isAllSearchStockCN = false;
					GlobalValues.isSearchFuturesCN = true;
					GlobalValues.isSearchSpot = false;
					GlobalValues.isSearchKRX = false;
				}
				else if (selectedValue == "6")
				{
					GlobalValues.isSearchStockHK = false;
					GlobalValues.isSearchStockAM = false;
					GlobalValues.isSearchFutures = false;
					GlobalValues.isAllSearchStockCN = false;
					GlobalValues.isSearchFuturesCN = false;
					GlobalValues.isSearchSpot = true;
					GlobalValues.isSearchKRX = false;
				}
				else if (selectedValue == "7")
				{
					GlobalValues.isSearchStockHK = false;
					GlobalValues.isSearchStockAM = false;
					GlobalValues.isSearchFutures = false;
					GlobalValues.isAllSearchStockCN = false;
					GlobalValues.isSearchFuturesCN = false;
					GlobalValues.isSearchSpot = false;
					GlobalValues.isSearchKRX = true;
				}
			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}
	}
}
