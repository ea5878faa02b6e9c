/*
 * Routes incoming messages and keyboard input for the intraday minute chart form. SendInfoToFrom
 * checks each message's InfoType and then does one of these: switches the shown instrument,
 * applies live ticks, takes minute-data replies, loads previous-close data, recolours the chart or
 * replays keys. Replies are matched by message ID, either against pending ten-day requests or
 * against the form's current ID. Pending ten-day requests are queued in needRequestTenDayDataList,
 * and timer_Tick sends them one at a time. Work arriving from other threads first waits until the
 * form is created, then runs on the UI thread through Invoke. Key handlers map keys to day paging,
 * display-day changes, quick orders and canvas key-downs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using Chart;
using CommonFunction;
using DevExpress.XtraEditors;
using TelnoRio.Common;
using WpfPicture.Minute;
using System.Windows.Input;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
#pragma warning disable SA1600
namespace FenneLio
{
    /// <summary>
    /// 分时图
    /// </summary>
    public partial class FormPicMinute : FenneLio.FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Single entry point for messages sent to this form; the first matching InfoType branch
        /// runs, and any exception is logged with isCreate set to true.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Either the form's own key or the gold minute-picture type carries the StockInfo
                // this chart should show.
                if (FORM_KEY.Equals(obj.InfoType) || obj.InfoType == InfoType.Item_Gold_MinutePic)
                {
                    // A locked form keeps its current instrument; a new one is accepted only when
                    // the form is unlocked or has no instrument yet.
                    if (this.IsLocked && stockInfo != null)
                    {
                        return;
                    }
                    StockInfo r_stockInfo = (StockInfo)obj.Info;
                    // A null StockInfo clears the chart only in the default layout form; every
                    // other form ignores it.
                    if (r_stockInfo == null)
                    {
                        if (!this.BaseForm.IsDefaultLayoutForm)
                        {
                            return;
                        }
                        this.stockInfo = null;
                        this.showEmpty(null);
                        return;
                    }
					GlobalFunctions.logOperation("接收分时行情数据请求：" + r_stockInfo.code);
					// The pending request is recorded before the visibility check, so it is set
					// even when the form is hidden or the instrument is the same object.
					needRequestData = true;
					needRequestStock = r_stockInfo;
					//// 发送到本窗口的数据
					if (((ContainerForm != null && ContainerForm.ActiveContent == this) || (ContainerForm == null && this.Visible)) && stockInfo != r_stockInfo)
                    {
                        this.stockInfo = r_stockInfo;
                        // The drawing-order panel's visibility is read before doWinActived, and
                        // the panel click is replayed afterwards only if it was showing.
                        bool isVisibleDrawForm = FormDrawOrder.Instance.Visible;
                        lastNeedDisplayDays = 0;
                        doWinActived();
                        if (isVisibleDrawForm)
                            panel_drawline_Click(null, null);
                    }
                }
                else if (InfoType.Pic_Mess_Type_Tick_Action.Equals(obj.InfoType))
                {
                    // Tick updates need klInfo; it is built from stockInfo the first time a tick
                    // arrives without one.
                    MarketInfo info = (MarketInfo)obj.Info;
					if (this.stockInfo == null)
					{
						GlobalFunctions.logOperation("》》》分时图的行情对象为空!");
						return;
					}
					if (klInfo == null)
                    {
                        this.setKLineInfoByStockInfo(this.stockInfo);
                    }
					// A tick is applied only when its code matches. Without a main reference
					// stock, the code is commodityNo followed by contactNo, e.g. "CL" + "2312"
					// matches "CL2312"; with one, the reference stock's code must match instead.
					if (klInfo != null && stockInfo != null && ((stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo == info.code) || (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code == info.code)))
					{
						// Invoke needs a created window, so the calling thread sleeps in 200 ms
						// steps until the form exists.
						while (!this.Created)
						{
							Thread.Sleep(200);
						}
						// Invoke is synchronous, so the sender waits until updateTickData has run
						// on the UI thread.
						this.Invoke(new FormPicMinute.UpdateKV(this.updateTickData), new object[] { info });
					}
				}
				else if (InfoType.Pic_Mess_Type_Min_Action.Equals(obj.InfoType))
                {
                    #region
                    if (obj.Info != null)
                    {
                        ZDMessage zm = (ZDMessage)obj.Info;
                        // Replies are first checked against pending ten-day requests. A match
                        // saves the data for its KLineInfo and removes the entry, so a repeated ID
                        // is no longer found there.
                        if (tenDayDataRequestIDDic.ContainsKey(zm.msgID))
                        {
                            List<string> l = new List<string>();
                            l.Add(zm.msgDetail);
                            KLineInfo k = tenDayDataRequestIDDic[zm.msgID];
                            saveTenDayData(l, k);
                            tenDayDataRequestIDDic.Remove(zm.msgID);

                            return;
                        }
                        else if (zm.msgID != getMessageId())
                        {
                            return;
                        }
                        GlobalFunctions.logOperation("分时数据接收完成：" + klInfo.commodityNo + klInfo.contactNo);
                        while (!this.Created)
                        {
                            Thread.Sleep(100);
                        }
                        // The payload is wrapped in a one-item list for createTickData, and the
                        // message's reference to it is dropped after parsing.
                        Action action = () =>
                        {
                            List<string> MessagData = new List<string>();
                            MessagData.Add(zm.msgDetail);
                            createTickData(MessagData, zm.msgID);
                            zm.msgDetail = null;
                            MessagData.Clear();
                        };
                        this.Invoke(action);
                    }
                    // Logged on both paths, including when the message carried no data.
                    GlobalFunctions.logOperation("分时数据显示完成：" + klInfo.commodityNo + klInfo.contactNo);
                    #endregion
                }
                else if (InfoType.Pic_Mess_Type_YClose.Equals(obj.InfoType))
                {
                    // The previous-close dictionary is emptied first. With no payload it stays
                    // empty; otherwise it is replaced by the dictionary converted from the message
                    // text.
                    if (lstYClose != null)
                    {
                        lstYClose.Clear();
                    }
                    else
                    {
                        lstYClose = new Dictionary<string, MarketDataForAly>();
                    }

                    if (obj.Info != null)
                    {
                        lstYClose = marketDataAnalysis.convertYCloseFromMessage((string)obj.Info);
                    }
                }
                else if (InfoType.Pic_Mess_Type_ChangeStockInfo.Equals(obj.InfoType))
                {
                    //需要将klInfo转换为StockInfo
                    StockInfo stockinfo = GlobalFunctions.getStockInfoByKLineInfo((KLineInfo)obj.Info);
                    // An unknown KLineInfo clears the drawn chart and cancels any pending data
                    // request.
                    if (stockinfo == null && myMinuteCanvas != null)
                    {
                        myMinuteCanvas.ClearPicData();
						needRequestData = false;
						needRequestStock = null;
						return;
                    }
					GlobalFunctions.logOperation("接收切换分时数据请求：" + stockinfo.code);
					// The comparison is by reference. A new request is flagged only when the
					// instrument object changes, and stockInfo is assigned either way without a
					// redraw here.
					if (stockinfo != stockInfo)
					{
						needRequestData = true;
						needRequestStock = stockinfo;
					}
					else
					{
						needRequestData = false;
					}
					this.stockInfo = stockinfo;
                }
                else if (InfoType.Pic_Mess_Type_RequestMinData.Equals(obj.InfoType))
                {
                    // An explicit request re-fetches data for the current instrument; a
                    // message-server reconnect below does the same.
                    doRequestMinuteData();
                }
                else if (InfoType.Pic_Mess_Type_PicCreate.Equals(obj.InfoType))
                {
                    isCreate = true;
                }
                else if (InfoType.Item_Mess_ReConnect_NetWork.Equals(obj.InfoType))
                {
					GlobalFunctions.logOperation("消息服务器重连成功 重新请求分时图数据");
					doRequestMinuteData();
                }
                else if (InfoType.Item_Mess_ResetNetPic.Equals(obj.InfoType))
                {
                }
                else if (InfoType.Item_Gold_DigitalEditDeal.Equals(obj.InfoType))
                {
                    // Five-level quote data reuses one FiveMarketData, created on first use. The
                    // current market snapshot, looked up by commodityNo + contactNo and exchange,
                    // is copied into it.
                    if ((myMinuteCanvas != null && stockInfo != null))
                    {
                        if (fiveDate == null)
                        {
                            fiveDate = new FiveMarketData();
                        }
                        MarketInfo market = GlobalFunctions.getMarketData(klInfo.commodityNo + klInfo.contactNo, klInfo.exChangeNo);
                        this.copyMarketDisplayToInfo(fiveDate, market);
                        this.updateFiveData(fiveDate);
                    }
                }
                else if (InfoType.Item_Mess_ReKField.Equals(obj.InfoType))
                {
                    // The same InfoType is echoed back with this form's Name, and the chart canvas
                    // then takes focus.
                    InfoData r = new InfoData();
                    r.InfoType = InfoType.Item_Mess_ReKField;
                    r.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(r));

                    myMinuteCanvas.Focus();
                }
                else if (obj.InfoType == InfoType.Item_Mess_ChangeSkin)
                {
                    // Recolouring runs under lockUpdate, so it cannot interleave with other code
                    // holding that lock.
                    lock (lockUpdate)
                    {
                        setKlineColor();
                    }
                }
                else if (obj.InfoType == InfoType.Pic_Mess_Type_KeyPress)
                {
                    // Key presses arrive as strings and go straight to the canvas.
                    myMinuteCanvas.KeyPress((string)obj.Info);

                }
                else if (obj.InfoType == InfoType.Item_Mess_KeyUp)
                {
                    // Forwarded KeyUp messages reuse the same handler as real key events, so
                    // quick-order keys also work when keys are routed here.
                    KeyEventArgs arg = obj.Info as KeyEventArgs;
                    FormPicMinute_KeyUp(this, arg);
                }
                else if (InfoType.Item_Mess_PreClosePrice.Equals(obj.InfoType))
                {
                    // Stocks compare against oldTradePrice, other types except Spot against
                    // oldClose; Spot never changes its previous close here.
                    if (stockInfo.TradeType == TradeType.Stock || TradeType.Stock.Contains(stockInfo.TradeType))
                    {
                        // Redraw happens only when the stored previous close differs from the new
                        // one. Chart data held back while waiting for the close price is then
                        // drawn on the UI thread.
                        if (yClose != GlobalFunctions.PaseFloat(stockInfo.oldTradePrice))
                        {
                            this.setOldClosePrice();
                            if (needWaitClosePrice && listNeedDrawData != null)
                            {
                                Invoke(new Action(() => { draw(listNeedDrawData); }));
                            }
                        }
                    }
                    else if (stockInfo.TradeType != TradeType.Spot)
                    {
                        if (this.yClose != GlobalFunctions.PaseFloat(stockInfo.oldClose))
                        {
                            this.setOldClosePrice();
                            if (needWaitClosePrice && listNeedDrawData != null)
                            {
                                Invoke(new Action(() => { draw(listNeedDrawData); }));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isCreate = true;
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体关闭命令 清除订单和报单
        /// </summary>
        public void clearOrders()
        {
            try
            {
                // Only this market type has orders on the chart to clear; for other instruments,
                // or when none is set, the call does nothing.
                if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    this.kTime1.clearOrders();
                    OrderHelper.ClearOrders();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Stores the extra key handed in by the caller in AddKey.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
		/// <summary>
		/// 获取信息ID
		/// </summary>
		/// <returns>信息ID</returns>
		public string getMessageId()
		{
			return myMessageID;
		}
        /// <summary>
        /// Ten-day requests are sent first-in first-out, one per tick, so a burst of queued
        /// instruments is spread over several ticks.
        /// </summary>
        public void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (needRequestTenDayDataList.Count > 0)
                {
                    KLineInfo infoRequest = needRequestTenDayDataList[0];
                    needRequestTenDayDataList.RemoveAt(0);
                    requestTenDayData(infoRequest);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returning true marks the key as handled and stops further processing. Until the first
        /// display completes, every key is swallowed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (!_displayCompleted)
                {
                    return true;
                }

                // Outside input mode, Enter is treated as F6.
                if (keyData == Keys.Enter && !GlobalValues.isInputMode)
                {
                    keyData = Keys.F6;
                }
                if (keyData == Keys.F6 || keyData == Keys.Escape)
                {
                    GlobalFunctions.logOperation(">>>从分时图接收" + Keys.F6.ToString() + "按键切换到K线图或者ESC键关闭分时图！");
                    KeyEventArgs keyEventArg = new KeyEventArgs(keyData);
                    InfoData resInfoB = new InfoData();
                    resInfoB.Info = keyEventArg;
                    resInfoB.InfoType = InfoType.Item_Mess_KeyUp;
                }
                // The WinForms virtual-key code is turned into a WPF Key because the chart canvas
                // is a WPF control (only then: Mono's WindowsBase has no KeyInterop).
                if (myMinuteCanvas != null)
                {
                    // Every key that passes the display check, including those consumed below, is
                    // sent to the WPF canvas as a key-down first.
                    Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)keyData);
                    myMinuteCanvas.receiveKeyDown(key);
                }

                // PageUp and PageDown raise date-skip events for other listeners and are consumed
                // here.
                if (keyData == Keys.PageUp)
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Item_Mess_DateKL_Skip;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    return true;
                }
                else if (keyData == Keys.PageDown)
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Item_Mess_DateKL_Skip_Next;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    return true;
                }
                // Up and Down change the number of days shown only when useNewPicFlag is set,
                // within 1 to 10. For example, Up at 3 days sets DisPlayDays to 2 and re-requests
                // data; Down at 3 asks showMultiDayData for 4; Down at 10 does nothing.
                if ((keyData == Keys.Up || keyData == Keys.Down) && useNewPicFlag)
                {
                    if (keyData == Keys.Up)
                    {
                        if (DisPlayDays > 1)
                        {
                            DisPlayDays--;
                            doRequestMinuteData();
                        }
                    }
                    else if (keyData == Keys.Down)
                    {
                        if (DisPlayDays < 10)
                        {
                            //请求第N日数据
                            showMultiDayData(DisPlayDays + 1);
                        }
                    }
                }
                // Down is always consumed, even without the new-picture flag, while Up continues
                // to the base handler.
                if (keyData == Keys.Down)
                {
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // After an exception the key is reported as not handled.
                return false;
            }
        }



        private void FormPicMinute_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("分时图窗体键盘键KeyUp操作");

                // Quick-order hotkeys work only when the quick-order box is checked and the form
                // is active. The four key names are read from the settings section for the
                // instrument's market type.
                if (checkBox_quick_order.Checked && IsActivated)
                {
                    string quick_buy_1_key = "";
                    string quick_buy_2_key = "";
                    string quick_sale_1_key = "";
                    string quick_sale_2_key = "";
                    if (stockInfo.MarketType == "港股")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (stockInfo.MarketType == "国内股票")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (stockInfo.MarketType == "国际期货")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);

                    }
                    else if (stockInfo.MarketType == "国内期货")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    // An empty name means that slot is not configured; a market type not listed
                    // above leaves all four empty, so nothing fires.
                    if (!quick_buy_1_key.Trim().Equals(""))
                    {
                        Keys formKeys = Keys.None;
                        // The key name is looked up in the main keyboard map first and then in the
                        // small keyboard map; either match sends this slot's order.
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("buy1");
                        }
                    }
                    // Slots are checked independently, so if two slots are set to the same key,
                    // both orders are sent.
                    if (!quick_buy_2_key.Trim().Equals(""))
                    {
                        Keys formKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("buy2");
                        }
                    }
                    if (!quick_sale_1_key.Trim().Equals(""))
                    {
                        Keys formKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("sale1");
                        }
                    }
                    if (!quick_sale_2_key.Trim().Equals(""))
                    {
                        Keys formKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key, out formKeys) && e.KeyCode == formKeys)
                        {
                            do_Quick("sale2");
                        }
                    }
                }
                // After the quick-order checks, the released key is also passed to the canvas as a
                // key-down, but only while the form is active.
                if (myMinuteCanvas != null && IsActivated)
                {
                    Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
                    myMinuteCanvas.receiveKeyDown(key);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
