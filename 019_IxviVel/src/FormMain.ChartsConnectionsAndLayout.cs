/*
 * Handles the main window's menu commands for chart views, custom layouts, server connections,
 * help pages and the docking layout file. OpenKLine, OpenMinute and OpenTick set the menu state
 * and hand the request to GlobalValues.CurrentLayoutForm. ChangeKLineType and ChangeMinuteType
 * build a KLineInfo from GlobalValues.currSelectedStockInfo, push it into a given chart form as
 * message 2007 (or send message 2005 with no payload when no stock is selected), and then bring
 * that form forward. The disconnect handlers raise a global "user disconnected" flag and stop the
 * shared server objects while holding a lock on each one. loadLayout and saveLayout pick a layout
 * file from GlobalValues.TradeType and GlobalValues.useNewTradeFlag; loadLayout is the code here
 * that sets that flag. Exceptions are logged through GlobalFunctions.logException and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using System.IO;
using FenneLio;
using VelnoVik;
using SystemLogin;
using CommonClassLib;
using Microsoft.Win32;

using IxviVel;
using IxviVel.SystemLayout;

namespace IxviVel
{
    /// <summary>
    /// 菜单
    /// </summary>
    public partial class FormMain : Form
	{
        #region 切换视图
        /// <summary>
        /// 切换K线周期
        /// </summary>
        public void ChangeKLineType(FormPicKLine activeForm,string KLineType)
        {
            // Any exception is logged and swallowed, so the caller gets no error signal, and the
            // steps already done before the throw stay in effect.
            try
            {
                // A null form ends the call before anything changes, including the arbitrary-N
                // fields copied below.
                if (activeForm == null)
                {
                    return;
                }

                // kLineInfo is only filled when a stock is selected; the no-selection branch
                // returns before it is read.
                KLineInfo kLineInfo = null;
                // When the global market type is an arbitrary-N period, the form's own N values
                // are refreshed from GlobalValues. The same-contract check further down compares
                // these copies with the N held by the form's analysis object to see whether N
                // changed.
                if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType) ||
                    MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) ||
                    MarketConst.ANY_SECONDS.Equals(FormFunction.marketType))
                {
                    //任意N日　　GlobalValues.AnyDays
                    //任意N分钟　GlobalValues.anyMins
                    //任意N秒钟　GlobalValues.anySecs
                    activeForm.myAnyDays = GlobalValues.anyDays;   //取任意N日对应的日数(保存时要求是当次操作) 
                    activeForm.myAnyMins = GlobalValues.anyMins;   //取任意N分钟对应的日数(保存时要求是当次操作)
                    activeForm.myAnySecs = GlobalValues.anySecs;   //取任意N秒钟对应的日数(保存时要求是当次操作)
                }

                // A null or empty period falls back to the day period, so a blank request still
                // produces a chart request.
                if (string.IsNullOrEmpty(KLineType))
                {
                    KLineType = MarketConst.DAY;
                }

                // 统一处理，要处理左侧自选的问题，当左侧自选为空时，activeForm需要为空
                if (GlobalValues.currSelectedStockInfo != null && GlobalValues.currSelectedStockInfo != null)
                {//重载所有
                    // A fresh KLineInfo is built from the selected stock on every call and given
                    // the requested period before any comparison is made.
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                    kLineInfo.klineType = KLineType;
                }else
                {
                    // With no selected stock the form receives message 2005 with a null payload.
                    // It is then brought forward and told it is active, and the method returns
                    // without building a chart request.
                    InfoData info = new InfoData();
                    info.InfoType = 2005;
                    info.Info = null;
                    activeForm.SendInfoToFrom(info);

                    // Activate is skipped when the form is already the pane's active content;
                    // doWinActived runs in both cases.
                    if (activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                    }

                    activeForm.doWinActived();
                    return;
                }

                if (kLineInfo != null)
                {
                    // A reload (message 2007) is sent when the form has no chart yet, shows
                    // another period, or shows another contract. The contract is identified by
                    // concatenating commodityNo and contactNo and comparing that with the selected
                    // stock's code. For example, "AB" + "01" matches only the code "AB01".
                    if (activeForm.getKLineInfo() == null
                    || (activeForm.getKLineInfo() != null && (activeForm.getKLineInfo().klineType != KLineType
                       || (GlobalValues.currSelectedStockInfo != null && activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code))))
                    {
                        kLineInfo.klineType = KLineType.ToString();
                        InfoData info = new InfoData();
                        info.InfoType = 2007;
                        info.Info = kLineInfo;
                        activeForm.SendInfoToFrom(info);
                    }else
                    {

                        // Same contract and same period still reload when the global type is an
                        // arbitrary-N period and the analysis object's N differs from the N just
                        // copied into the form. For example, anyDays 5 loaded and 8 now chosen
                        // sends 2007. Otherwise nothing is sent and the chart keeps its data.
                        if (activeForm.getKLineInfo() != null && GlobalValues.currSelectedStockInfo != null && activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo == GlobalValues.currSelectedStockInfo.code)
                        {
                            if ((MarketConst.ANY_DAYS.Equals(FormFunction.marketType) && (activeForm.marketDataAnalysis.anyDays != activeForm.myAnyDays))
                            || (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) && (activeForm.marketDataAnalysis.anyMinutes != activeForm.myAnyMins))
                            || (MarketConst.ANY_SECONDS.Equals(FormFunction.marketType) && (activeForm.marketDataAnalysis.anySeconds != activeForm.myAnySecs)))
                            {//改为Kline类型
                                kLineInfo.klineType = KLineType.ToString();
                                InfoData info = new InfoData();
                                info.InfoType = 2007;
                                info.Info = kLineInfo;
                                activeForm.SendInfoToFrom(info);
                            }
                        }

                    }

                }

                // This point is reached both after a reload and when nothing was sent; either way
                // the form is made current and notified.
                if (activeForm.Pane.ActiveContent != activeForm)
                {
                    activeForm.Activate();
                }
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                // Failures during message handling or activation end here and are only logged.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换分时图天数
        /// </summary>
        public void ChangeMinuteType(FormPicMinute activeForm, int days, string marketType)
        {
            // Follows the same pattern as ChangeKLineType, but the reload test uses the number of
            // displayed days instead of the period, and marketType is passed through unchanged as
            // the klineType.
            try
            {
                // A null form is ignored.
                if (activeForm == null)
                {
                    return;
                }

                
                // With no selected stock, message 2005 is sent with a null payload.
                // lastNeedDisplayDays is reset to 0 only when the form was not already the active
                // content.
                if (GlobalValues.currSelectedStockInfo == null)
                {
                    InfoData info = new InfoData();
                    info.InfoType = 2005;
                    info.Info = null;
                    activeForm.SendInfoToFrom(info);

                    if (activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                        activeForm.lastNeedDisplayDays = 0;
                    }

                    activeForm.doWinActived();
                    return;
                }
                KLineInfo kLineInfo = null;
                //取当前合约信息
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    // The KLineInfo is rebuilt from the selected stock on each call, so its
                    // klineType starts fresh before marketType is applied.
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }

                if (kLineInfo != null)
                {
                    // A reload is sent when the form has no chart, when the requested days differ
                    // from DisPlayDays, or when the contract code differs. For example,
                    // DisPlayDays 1 and days 3 on the same contract sends 2007. A repeat call with
                    // the same days and contract sends nothing.
                    if (activeForm.getKLineInfo() == null
                    || (activeForm.getKLineInfo() != null && (activeForm.DisPlayDays != days
                       || (GlobalValues.currSelectedStockInfo != null && activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code))))
                    {
                        kLineInfo.klineType = marketType;
                        // DisPlayDays is set before the message is sent, so a later call with the
                        // same days and contract finds no difference and sends nothing.
                        activeForm.DisPlayDays = days;
                        InfoData info = new InfoData();
                        info.InfoType = 2007;
                        info.Info = kLineInfo;
                        activeForm.SendInfoToFrom(info);
                    }

               }

                // The reset of lastNeedDisplayDays and the explicit Focus happen only when the
                // form had to be activated; doWinActived runs every time.
                if (activeForm.Pane.ActiveContent != activeForm)
                {
                    activeForm.Activate();
                    activeForm.lastNeedDisplayDays = 0;
                    activeForm.Focus();//获得焦点
                }
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the form keeps whatever state it had reached.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// K线图
        /// </summary>
        public void OpenKLine(int KLineType,bool askPeriodCount=true)
		{
            // Exceptions from the dialog, the menus or the layout form are logged and the
            // remaining steps are skipped.
            try
            {
              
                if(askPeriodCount)
                {
                    // The arbitrary N periods first ask for N in a dialog owned by the form
                    // registered under key 2004. Cancel leaves the menus and the market type as
                    // they were. Passing false for askPeriodCount skips the dialog.
                    if (MarketConst.ANY_DAYS.Equals(KLineType.ToString())
                         || MarketConst.ANY_MINUTES.Equals(KLineType.ToString())
                          || MarketConst.ANY_SECONDS.Equals(KLineType.ToString()))
                    {
                        // The dialog gets the period as a string so it asks for the matching N.
                        // The as cast makes its owner null when the form registered under that key
                        // is not a FormPicKLine.
                        FormDMSconfirm form = new FormDMSconfirm();
                        form.Owner = BaseLib.GlobalFunctions.getFormByFormKey(FormPicKLine.FORM_KEY) as FormPicKLine;
                        form.StartPosition = FormStartPosition.CenterParent;
                        form.KlineType = KLineType.ToString();
                        if (form.ShowDialog() == DialogResult.Cancel)
                        {
                            // The cursor is reset before returning, so a cancelled dialog does not
                            // leave a wait cursor.
                            this.Cursor = Cursors.Default; return;
                        }
                    }
                }
                //菜单状态切换
                zdToolbarControl1.KLineType = KLineType;

                // The switch menu shows the K-line option set, and the toolbar above is given the
                // numeric period.
                zdSwitchMenu1.MenuOption = MenuOption.KLINE_OPTION;

            // The period is stored in the shared FormFunction.marketType. ChangeKLineType reads
            // this global to decide whether the arbitrary-N values apply.
            FormFunction.marketType = KLineType.ToString();

            // The current layout form opens or switches its chart, so the result depends on which
            // layout is current.
            GlobalValues.CurrentLayoutForm.OpenKLine(KLineType.ToString());
            }
            catch (System.Exception e)//捕获异常
            {
                GlobalFunctions.logException(e);
            }
        }

		/// <summary>
		/// 分时图
		/// </summary>
		public void OpenMinute(int days,string marketType)
		{
			// Only the menu state is changed here. Unlike OpenKLine, neither the toolbar nor
			// FormFunction.marketType is updated before the layout form is called.
			try
			{
                //菜单状态切换
                zdSwitchMenu1.MenuOption = MenuOption.MINUTE_OPTION;

				// days and marketType pass through unchanged to the current layout form.
				GlobalValues.CurrentLayoutForm.OpenMinute(days,marketType);
			}
			catch (System.Exception e)//捕获异常
			{
				GlobalFunctions.logException(e);
			}
		}

		/// <summary>
		/// 分笔图
		/// </summary>
		public void OpenTick()
		{
			// Switches the menu to the tick option and delegates to the current layout form; no
			// dialog or global market type is involved.
			try
			{
                //菜单状态切换
                zdSwitchMenu1.MenuOption = MenuOption.TICK_OPTION;

				GlobalValues.CurrentLayoutForm.OpenTick();
			}
			catch (System.Exception e)//捕获异常
			{
				GlobalFunctions.logException(e);
			}
		}

        /// <summary>
        /// 启动自定义界面
        /// </summary>
        public void OpenNewScreen(ScreenViewInfo viewInfo)
        {
            // Searches the dock panel for a FormCustomerLayout whose ViewInfo equals viewInfo by
            // ==. If one is found it is displayed instead of creating a second form for the same
            // view.
            try
            {

                for (int i = 0; i < this.dockPanel.Contents.Count; i++)
                {
                    FormCustomerLayout Form_Exist = dockPanel.Contents[i] as FormCustomerLayout;
                    if (Form_Exist != null && Form_Exist.ViewInfo == viewInfo)
                    {
                        // Returns right after showing the match, so this method opens at most one
                        // layout form per view info.
                        Form_Exist.Display();
                        return;
                    }
                }

                // With no match, a new layout form is created for the view and docked in the main
                // panel.
                FormCustomerLayout customerLayout = new FormCustomerLayout(viewInfo);
                customerLayout.Show(this.dockPanel);

            }
            catch (System.Exception e)//捕获异常
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Closes the custom layout form bound to viewInfo. If that form is the current layout, the
        /// default layout is displayed first. When no form matches, nothing happens.
        /// </summary>
        public void DeleteScreen(ScreenViewInfo viewInfo)
        {
            try
            {
                for (int i = 0; i < this.dockPanel.Contents.Count; i++)
                {
                    FormCustomerLayout Form_Exist = dockPanel.Contents[i] as FormCustomerLayout;
                    if (Form_Exist != null && Form_Exist.ViewInfo == viewInfo)
                    {
                        if (GlobalValues.CurrentLayoutForm == Form_Exist)
                        {
                            // The default layout is shown before the close, so it is not left to
                            // whichever content the dock panel activates next.
                            GlobalValues.DefaultLayoutForm.Display();
                        }
                        Form_Exist.Close();
                        return;
                    }
                }

            }
            catch (System.Exception e)//捕获异常
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 炒单手
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ChaoDan_Click(object sender, EventArgs e)
		{
			// Opens the modal dialog only for a selected stock whose MarketType is
			// MarketType_FuturesOut; any other case, including no selection, shows a text message
			// and returns.
			try
			{
				GlobalFunctions.logOperation("示例交易系统主窗体炒单手操作");
        		if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100213", null));
					return;
				}

				FormChaoDan formChaoDan = new FormChaoDan(GlobalValues.currSelectedStockInfo);
				// The handler is attached and the form registered before ShowDialog, which blocks
				// until the dialog closes.
				formChaoDan.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);

                GlobalFunctions.AddForm(formChaoDan);
				formChaoDan.ShowDialog();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

        /// <summary>
        /// 策略组合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StrategyList_Click(object sender, EventArgs e)
        {
            // If form 2013 is already loaded, every FormStrategyList in LoadFormList is activated.
            // Otherwise a new one is created, registered, docked, and then sent
            // MarketList_Init_InfoHandler_Ok.
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体打开或者激活策略组合行情窗体操作");
                //[打开][非第一次]
                if (GlobalFunctions.FormIsExist(2013))
                {
                    //至前
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is FormStrategyList)
                        {
                            activeWindow(item.Value as FormStrategyList);
                        }
                    }
                }
                else
                {//[打开][第一次]
                    FormStrategyList formOrderStocks = new FormStrategyList();
                    formOrderStocks.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(formOrderStocks);

                    formOrderStocks.Show(this.dockPanel);

                    // The init message goes out after Show, once the form is in the dock panel.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.MarketList_Init_InfoHandler_Ok;
                    formOrderStocks.SendInfoToFrom(info);
                }

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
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
                GlobalFunctions.logOperation("示例交易系统主窗体打开或者激活策略交易窗体操作");

                // useNewTradeFlag selects between FormTradeStrategy (checked under key 1031) and
                // FormTradeStrategyOld (key 1032). The flag is set to true in loadLayout when the
                // new-trade setting is "1".
                if (GlobalValues.useNewTradeFlag)
                {
                    //[打开][非第一次]
                    if (GlobalFunctions.FormIsExist(1031))
                    {
                        //至前   GlobalValues.LoadFormList
                        foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                        {
                            // Every loaded FormTradeStrategy is activated, not only the first one
                            // found.
                            if (item.Value is VelnoVik.FormTradeStrategy)
                            {
                                activeWindow(item.Value as VelnoVik.FormTradeStrategy);
                            }
                        }
                    }
                    else
                    {//[打开][第一次]
                        FormTradeStrategy formStrategyTrade = new FormTradeStrategy();
                        formStrategyTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(formStrategyTrade);
                        formStrategyTrade.Show(this.dockPanel);
                    }
                }else
                {
                    //[打开][非第一次]
                    if (GlobalFunctions.FormIsExist(1032))
                    {
                        //至前   GlobalValues.LoadFormList
                        foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                        {
                            if (item.Value is VelnoVik.FormTradeStrategyOld)
                            {
                                activeWindow(item.Value as VelnoVik.FormTradeStrategyOld);
                            }
                        }
                    }
                    else
                    {//[打开][第一次]
                        FormTradeStrategyOld formStrategyTrade = new FormTradeStrategyOld();
                        formStrategyTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(formStrategyTrade);
                        formStrategyTrade.Show(this.dockPanel);
                    }
                    
                }


            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// 断开交易服务器
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItem_DisConnectTradeServer_Click(object sender, EventArgs e)
		{
			// Exceptions are logged; by then the flag may already be set even though the stop did
			// not complete.
			try
			{
				GlobalFunctions.logOperation("示例交易系统主窗体断开交易服务器操作");
                // The flag is set before the null check, so it becomes true even when no trade
                // server object exists.
                GlobalValues.TradeServerDicNetFlag = true;  //用户点击断开交易服务器后标志为true
				//断开
				if (frontServerObj != null)
				{
					// reconnectFlag is cleared and stop() called while holding a lock on the
					// server object, so other code locking the same object cannot run between the
					// two steps.
					lock (frontServerObj)
					{
						frontServerObj.reconnectFlag = false;
						frontServerObj.stop();
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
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
                // While a connect dialog of this type already exists, the click does nothing.
                if (DummyDoc.ExistsInstance<FormConnectTradeServer>() == true)
                {
                    
                    return;
                }
				GlobalFunctions.logOperation("示例交易系统主窗体连接交易服务器操作");
				FormConnectTradeServer formConnectTradeServer = new FormConnectTradeServer(this);
				formConnectTradeServer.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
				// The server list is requested before the dialog opens, and only when allServerObj
				// exists.
				if (allServerObj != null)
                        allServerObj.requestServerInfoList();
                // This dialog is registered with AddForm before the modal call; the market and
                // futures connect dialogs below are not registered.
                GlobalFunctions.AddForm(formConnectTradeServer);
				formConnectTradeServer.ShowDialog();
            }
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 断开股票行情服务器
		/// </summary>
		private void toolStripMenuItem_DisConnectMarketServer_Click(object sender, EventArgs e)
		{
			// Uses the same pattern as the trade disconnect, applied to marketServerObj and
			// StockServerDicNetFlag.
			try
			{
				GlobalFunctions.logOperation("示例交易系统主窗体断开股票行情服务器操作");
                GlobalValues.StockServerDicNetFlag = true;   //时用户主动断开服务器
				//断开
				if (marketServerObj != null)
				{
					// The lock on marketServerObj makes clearing reconnectFlag and calling stop()
					// one step for any other code that locks the same object.
					lock (marketServerObj)
					{
						marketServerObj.reconnectFlag = false;
						marketServerObj.stop();
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 连接股票行情服务器
		/// </summary>
		private void toolStripMenuItem_ConnectMarketServer_Click(object sender, EventArgs e)
		{
			// Only one stock market connect dialog can exist; a second click returns silently.
			try
            {
                if (DummyDoc.ExistsInstance<FormConnectMarketServer>() == true)
                {
                    return;
                }

                GlobalFunctions.logOperation("示例交易系统主窗体连接股票行情服务器操作");
                FormConnectMarketServer formConnectMarketServer = new FormConnectMarketServer(this);
				formConnectMarketServer.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
				// ShowDialog blocks until the user closes the dialog; the dialog receives this
				// form through its constructor.
				formConnectMarketServer.ShowDialog();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 断开期货行情服务器
		/// </summary>
		private void toolStripMenuItem_DisConnectFuturesServer_Click(object sender, EventArgs e)
		{
			// Uses the same pattern as the other disconnects, for marketServerFuturesObj and
			// FuturesServerDicNetFlag; the flag is set even when the object is null.
			try
			{
				GlobalFunctions.logOperation("示例交易系统主窗体断开期货行情服务器操作");
                GlobalValues.FuturesServerDicNetFlag = true;   //时用户主动断开服务器
				//断开
				if (marketServerFuturesObj != null)
				{
					lock (marketServerFuturesObj)
					{
						marketServerFuturesObj.reconnectFlag = false;
						marketServerFuturesObj.stop();
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 连接期货行情服务器
		/// </summary>
		private void toolStripMenuItem_ConnectFuturesServer_Click(object sender, EventArgs e)
        {
            // Only one futures connect dialog can exist; the handler is wired before the modal
            // call.
            try
            {
                if (DummyDoc.ExistsInstance<FormConnectFuturesServer>() == true)
                {
                    return;
                }

                GlobalFunctions.logOperation("示例交易系统主窗体连接期货行情服务器操作");
                FormConnectFuturesServer formConnectFuturesServer = new FormConnectFuturesServer(this);
                formConnectFuturesServer.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                formConnectFuturesServer.ShowDialog();

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// 官方网站
		/// </summary>
		private void 官方网站ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The browser path comes from GetIERunString. An empty path shows a message instead of
			// starting a process; otherwise the page address is read from the
			// CompanyInfo/NetAddress entry of GlobalValues.CompanyConfig and passed as the
			// argument.
			try
			{
                //获取IE地址
                GlobalFunctions.logOperation("示例交易系统主窗体官方网站操作");
                Process myprocess = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = GetIERunString();
                if (!GlobalFunctions.isNull(startInfo.FileName))
                {
                    string cmpNETM = GlobalFunctions.getIniValueFromDic("CompanyInfo", "NetAddress", GlobalValues.CompanyConfig);
                    startInfo.Arguments = cmpNETM;
                    myprocess.StartInfo = startInfo;
                    myprocess.Start();
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100338", null));
                }
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

        /// <summary>
        /// 获取启动IE的命令
        /// </summary>
        /// <returns></returns>
        public string GetIERunString()
        {
            // Any failure, such as a missing registry key (retKey null) or a value without quotes,
            // is caught, logged, and turned into an empty string, which the website handler treats
            // as "no browser".
            try
            {
                RegistryKey retKey = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command");
                // The default value of HKCR\http\shell\open\command is split on double quotes, and
                // element 1 is the first quoted text. For "C:\b.exe" "%1" the pieces are "",
                // C:\b.exe, " ", %1, "", so the result is C:\b.exe. An unquoted value gives one
                // piece and index 1 throws.
                return retKey.GetValue("").ToString().Split('"')[1];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 操作手册
        /// </summary>
        private void 操作手册ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The manual path is built from the process's current working directory, not the
			// executable's folder. TradeType "1" opens a different PDF under config; every other
			// type opens help.pdf.
			try
			{
				GlobalFunctions.logOperation("示例交易系统主窗体操作手册操作");
                string strPathCur = Directory.GetCurrentDirectory();

                string manual = "\\help.pdf";
                if (GlobalValues.TradeType == "1")
                {
                    manual = "\\config\\UserManualStockHK.pdf";
                }
                // A missing file makes Process.Start throw, and the exception is only logged.
                System.Diagnostics.Process.Start(strPathCur + manual);  //打开帮助文档
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 关于我们
		/// </summary>
		private void 关于我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统主窗体关于我们操作");
                // The About dialog receives this form through its main field and is shown modally.
                FormAbout formAbout = new FormAbout();
                formAbout.main = this;
                formAbout.ShowDialog();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 保存布局
		/// </summary>
		public void saveLayout()
		{
			// Picks the layout file: DockPanel.config, or DockPanelOld.config when useNewTradeFlag
			// is false. Any TradeType listed below then overrides that choice; for example,
			// TradeType "2" always yields DockPanelStockCN.config. Other values, such as "4", keep
			// the new or old default.
			try
			{
				string strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanel.config";

                if (!GlobalValues.useNewTradeFlag)
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelOld.config";
                }

                if (GlobalValues.TradeType == "0")
				{
					strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelFutures.config";
                }
				else if (GlobalValues.TradeType == "1")
				{
					strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockHK.config";
                }
                else if (GlobalValues.TradeType == "2")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockCN.config";
                }
                else if (GlobalValues.TradeType == "3")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockAM.config";
                }
                else if (GlobalValues.TradeType == "5")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockHKAndFutures.config";
                }
                else if (GlobalValues.TradeType == "6")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockHKAndStockAM.config";
                }
                else if (GlobalValues.TradeType == "7")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelFuturesSeven.config";
                }
                else if (GlobalValues.TradeType == "8")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelTypeEight.config";
                }

                // The inner catch swallows every error without logging, so a failed compare or
                // write leaves no trace.
                try
                {
                    // Nothing is saved unless m_bSaveLayout is set.
                    if (m_bSaveLayout)
                    {
                        // The current layout is written to a temporary file so it can be compared
                        // line by line with the saved one.
                        string tempFileName = GlobalFunctions.getSelfConfigDirectory() + @"\tmpDockPanel.config";
                        dockPanel.SaveAsXml(tempFileName);

                        string[] strTemp = null;
                        string[] strCur = null;
                        // needSyncConfig stays true only when the two files are judged identical,
                        // and true means no write happens.
                        bool needSyncConfig = true;//需要同步
                        strTemp = GlobalFunctions.getFileContent(tempFileName);//将配置文件内容换成string数组
                        
                        //读取已保存的布局文件，与当前布局比较
                        if (File.Exists(strFileName))
                        {
                            strCur = GlobalFunctions.getFileContent(strFileName);
                        }
                        else
                        {
                            strCur = GlobalFunctions.getFileContent(strFileName);
                        }
                        // Different line counts mean the layout changed and the file is rewritten.
                        if (strTemp.Length == strCur.Length)
                        {
                            for (int i = 0; i < strTemp.Length; i++)
                            {
                                // When both lines contain "Active", everything from its first
                                // occurrence to the end of the line is dropped before comparing. A
                                // change only in that tail, such as a different active content
                                // value, does not count as a change.
                                if (strTemp[i].IndexOf("Active") > -1 && strCur[i].IndexOf("Active") > -1)
                                {
                                    string curStr = strTemp[i];
                                    string tmpStr = strCur[i];
                                    string tmp = curStr.Replace(curStr.Substring(curStr.IndexOf("Active")), "");
                                    tmpStr = tmpStr.Replace(tmpStr.Substring(tmpStr.IndexOf("Active")), "");

                                    if (tmp != tmpStr)
                                    {
                                        needSyncConfig = false;
                                        break;
                                    }

                                    continue;
                                }
                                
                                // All other lines must match exactly; the first mismatch stops the
                                // scan and marks the file for rewriting.
                                if (strTemp[i] != strCur[i])
                                {
                                    
                                    needSyncConfig = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            needSyncConfig = false;
                        }
                        // The temporary file is removed before the real file is written.
                        if (File.Exists(tempFileName))
                        {
                            File.Delete(tempFileName);
                        }
                        // The real file is written only when the layout differs and
                        // GlobalValues.exitNoNoticeFlag is false.
                        if(!needSyncConfig && !GlobalValues.exitNoNoticeFlag)
                        {
                            dockPanel.SaveAsXml(strFileName);
                        }
                        
                    }
                }
                catch (Exception)
                {
                }
            }
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 初始化布局
		/// </summary>
		/// <param name="dockPanel"></param>
		public void initLayOut(DockPanel dockPanel)
		{
			// Registers Info_InfoHandler with the skin menu, the hold-info control and
			// GlobalFunctions, so messages from those sources reach this form's handler. Any
			// failure is logged.
			try
			{
				GlobalFunctions.logOperation("》》》开始初始化布局！");
				dockPanel.SuspendLayout();
				dockPanel.ResumeLayout();
				//添加切换皮肤消息响应

                BaseLib.Menu.SetSkinMenu.SetSkinHander(new InfoEvent.InfoEventHander(Info_InfoHandler));
                BaseLib.UITools.ZDHoldInfoControl.SetHoldInfoHander(new InfoEvent.InfoEventHander(Info_InfoHandler));
                GlobalFunctions.SetMainEventHandler(new Action<object, InfoEvent>(Info_InfoHandler));
				GlobalFunctions.logOperation("》》》初始化布局完成！");
			}
			catch (System.Exception e)//捕获异常
			{
				GlobalFunctions.logException(e);
			}
		}

		/// <summary>
		/// 加载布局配置文件
		/// </summary>
		public void loadLayout()
		{
			// For each name, the per-user config directory is tried first and the current
			// directory is the fallback. Unlike saveLayout, the choice between new and old layouts
			// comes from the common_order_useNewTrade_flag setting.
			try
			{
				string strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanel.config";

                if (!File.Exists(strFileName))
                {
                    strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanel.config";
                }

                // Any value other than "1" selects the old layout file; "1" sets useNewTradeFlag
                // to true. This method never sets the flag to false.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_useNewTrade_flag", GlobalValues.SelfParamSetConfig) != "1")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelOld.config";

                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelOld.config";
                    }
                }else
                {
                    GlobalValues.useNewTradeFlag=true;
                }

                // A listed TradeType overrides the earlier choice, with the same
                // self-then-current-directory fallback for each name.
                if (GlobalValues.TradeType == "0")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelFutures.config";

                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelFutures.config";
                    }
                }
                else if (GlobalValues.TradeType == "1")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockHK.config";
                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelStockHK.config";
                    }
                }
                else if (GlobalValues.TradeType == "2")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockCN.config";
                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelStockCN.config";
                    }
                }
                else if (GlobalValues.TradeType == "3")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockAM.config";
                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelStockAM.config";
                    }
                }
                else if (GlobalValues.TradeType == "5")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockHKAndFutures.config";
                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelStockHKAndFutures.config";
                    }
                }
                else if (GlobalValues.TradeType == "6")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelStockHKAndStockAM.config";
                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelStockHKAndStockAM.config";
                    }
                }
                else if (GlobalValues.TradeType == "7")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelFuturesSeven.config";
                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelFuturesSeven.config";
                    }
                }
                else if (GlobalValues.TradeType == "8")
                {
                    strFileName = GlobalFunctions.getSelfConfigDirectory() + @"\DockPanelTypeEight.config";

                    if (!File.Exists(strFileName))
                    {
                        strFileName = GlobalFunctions.getCurrentDirectory() + @"\DockPanelTypeEight.config";
                    }
                }

                // InitialFormWithOutConfig takes precedence over any layout file, even one that
                // exists.
                if (GlobalValues.InitialFormWithOutConfig)
                {
                    InitLoadFormWithOutConfig();
                    
                }
                else if (File.Exists(strFileName))
				{
					GlobalFunctions.logOperation("》》》开始加载布局文件！");
					// m_deserializeDockContent rebuilds each saved dock content from its persisted
					// string while the XML is read.
					dockPanel.LoadFromXml(strFileName, m_deserializeDockContent);
					GlobalFunctions.logOperation("》》》加载布局文件完成！");
				}
				else
				{//使用工号默认加载的视图
					// With no layout file, a single self-selected market list is created,
					// registered, docked and sent an InfoData with default field values.
					FormMarketSelfList formMarketSelfList = new FormMarketSelfList();
					formMarketSelfList.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(formMarketSelfList);
					formMarketSelfList.Show(this.dockPanel);

					InfoData info = new InfoData();
					formMarketSelfList.SendInfoToFrom(info);
                }
			}
            catch (System.Exception e)//捕获异常
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 清空左侧自选右侧行情和按钮状态
        /// </summary>
        public void clearMarketDataRightStock()
        {
            // Clears the right-hand market panel, resets the stock trade configuration data, and
            // redraws every Hong Kong stock entry in the left-hand list.
            try
            {
                this.initMarketRightStock();//清空右侧行情的数据
                TradeConfigDataManager.StockInstance.ResetDataValue();
                //清空左侧自选信息
                foreach (var item in GlobalValues.AllMarketInfoListStockHK)
                {
                    item.setMarketDisplayRightStockHK();
                }
            }
            catch (System.Exception ex)//捕获异常
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Does the same for futures: it resets both the futures and the domestic/overseas futures
        /// configuration data.
        /// </summary>
        public void clearMarketDataRightFutures()
        {
            try
            {
                initMarketRightFutures();
                TradeConfigDataManager.FuturesInstance.ResetDataValue();
                TradeConfigDataManager.FuturesCNOutInstance.ResetDataValue();
                // Each futures StockInfo is redrawn with the contract looked up for it by
                // getContractInfoByStockInfo. An exception ends the loop, so later entries stay
                // unchanged.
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
