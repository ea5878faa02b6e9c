/*
 * Handles the user-facing events of the older futures trading form: it fills direction, price and
 * quantity from quote clicks or from '@'-separated strings, sends every buy or sell click to
 * DoOrderBuy or DoOrderSale, and keeps the comma-formatted quantity boxes and their hint labels in
 * step. On activation it registers the form in global state and asks the other forms to
 * synchronise by passing an InfoData message to InfoHandler. Logout requests go the same way, and
 * closing the form undoes the registration. Changes to the direction box re-run updateFollowPrice
 * and set changeflag. Each handler wraps its work in try/catch and only logs exceptions, so any
 * steps done before a failure stay done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.XtraEditors;
using FenneLio;
using VelnoVik.search;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    /// <summary>
	///     国际期货交易窗体
	/// </summary>
	public partial class FormTradeFuturesOld : DummyDoc, FormInterface
	{
        /// <summary>
        /// 更新最大可下单量
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                if (stock != null)
                {
                    // price starts as the typed limit price and is replaced only for market and
                    // stop-market orders.
                    string price = textBox_OrderPrice.Text;
                    string buysale = textBox_direct.Text;
                    // For market and stop-market orders the price box is ignored. The price comes
                    // from the quote: currPrice first, then the sale-side price for a buy or the
                    // buy-side price for a sale, then oldTradePrice. Each fallback is tried only
                    // when the previous value is null according to isNull.
                    if (comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_MARKET || comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                    {
                        price = stock.currPrice;
                        if (GlobalFunctions.isNull(price))
                        {
                            if (buysale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                price = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
                            else
                            {
                                price = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }

                            if (GlobalFunctions.isNull(price))
                            {
                                price = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                            }
                        }
                    }

                    //综合最大可下单量计算
                    long maxVal = 0;
                    long saleMaxVol = 0;
                    // calMaxOrderNumberFutures returns both limits through ref. Both start at 0,
                    // so if the call sets neither, the buy label is empty and the sale label shows
                    // 0.
                    GlobalFunctions.calMaxOrderNumberFutures(stock, price, ref maxVal, ref saleMaxVol);

                    // The buy limit is shown only when it is positive, while the sale limit is
                    // always shown, even when it is 0.
                    if (maxVal > 0)
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + maxVal;
                    else
                        lbl_BuyMaxVol.Text = "";
                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + saleMaxVol;
                    lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                    lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void clearLblPrice()
        {
           
        }

		/// <summary>
		///     关闭面板操作
		/// </summary>
		private void FormTradeFuturesOld_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("国际期货交易窗体老版关闭操作");
				// Closing resets the shared active-trade key to -1 and clears the global form
				// reference, so shared state no longer points at this instance. The form is then
				// removed by AddKey, and its history-clear handler is passed to
				// RegisterHistoryLoginInfoClear with false.
				GlobalValues.activedTradeFormKey = -1;
				GlobalValues.FormTradeFutures = null;
				GlobalFunctions.RemoveForm(AddKey);
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void FormTradeFuturesOld_Activated(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     此面板被激活时执行的操作
		/// </summary>
		public void WindowActived(bool isManualFlag = false)
		{
			try
			{
				// When linkage is off, activation does nothing, not even the log entry.
				if (!GlobalValues.linkageFlag) return;

				GlobalFunctions.logOperation("国际期货交易窗体老版激活操作");

				// A floating instance that is neither its pane's active content nor marked as
				// activated stops here, before it can touch any global state.
				if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
				{
					return;
				}

				// Only in trade model 1 does this form register itself as the active trade form
				// and request synchronisation.
				if (GlobalValues.CurrentTradeModel == 1)
				{
					GlobalValues.activedTradeFormKey = GetFromKey();
					GlobalValues.FormTradeFutures = this;
					SynchroForm();
				}
				// The globally selected instrument is loaded when it is a different object from
				// the current stock; the comparison is by reference, and a null selection is
				// skipped.
				if (stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
				{
					initDataByCode(GlobalValues.currSelectedStockInfo.code);
				}

				//限价跟价
				if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
				{
					// The follow-price box is set from the common_order_sameprice_flag setting on
					// every activation, overriding any manual change, and updateFollowPrice then
					// runs with that state.
					checkBox_FollowPrice.Checked = true;
				}
				else
				{
					checkBox_FollowPrice.Checked = false;
				}
				updateFollowPrice();

				doWinActive();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     先和非浮动窗体进行数据同步
		/// </summary>
		public void SynchroForm()
		{
			try
			{
				if (!GlobalValues.linkageFlag) return;
				// needSynForm works as a re-entrancy guard. It is cleared while the
				// Common_SynchroForm message is being handled, so a nested SynchroForm call in
				// that time does nothing. It is set back to true both after the handler returns
				// and in the catch block, so an exception cannot leave synchronisation switched
				// off.
				if (InfoHandler != null && GlobalValues.needSynForm)
				{
				    GlobalValues.needSynForm = false;
					var infoData = new InfoData();
					infoData.InfoType = InfoType.Common_SynchroForm;
					infoData.Info = GetFromKey();
					InfoHandler(this, new InfoEvent(infoData));
                   
                    GlobalValues.needSynForm = true;
                }
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
		}

		/// <summary>
		///     改变TAB项的显示方式
		/// </summary>
		public void changeSearchTabDisplay()
		{
			try
			{
                // Each loaded form with key 1004 to 1008 is cast to the search form type paired
                // with that key and told to redraw its tabs; other keys are skipped. Because the
                // try block wraps the whole loop, an exception from one form ends the loop for all
                // remaining forms.
                foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                {
                    if (item.Value.GetFromKey() == 1004)
                    {
                        ((FormSearchOrder)item.Value).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1005)
                    {
                        ((FormSearchGuaDan)item.Value).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1006)
                    {
                        ((FormSearchFill)item.Value).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1007)
                    {
                        ((FormSearchHold)item.Value).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1008)
                    {
                        ((FormSearchAccount)item.Value).changeTabDisplay();
                    }
                }
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     阻止编辑文字
		/// </summary>
		private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking every key press as handled stops typed characters from reaching the
			// direction box, so its text is set only by code paths such as the KeyUp shortcuts.
			e.Handled = true;
		}

		#region 委托买入卖出

		/// <summary>
		///     上下键选择买卖项
		/// </summary>
		private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Up and Down reuse the double-click handler with null arguments, so that handler
				// must not depend on sender or event data. The key 1, on the main row or the
				// number pad, selects buy, and 2 selects sale.
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					textBox_direct_MouseDoubleClick(null, null);
				}
				else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
				{
					textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
				}
				else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
				{
					textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
				}
				// Handled is set for every key, including keys that change nothing.
				e.Handled = true;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     标签买入价格点击
		/// </summary>
		private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// The buy price, name and column labels all place a buy order through DoOrderBuy;
				// the matching sale labels below use DoOrderSale.
				DoOrderBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     标签买入名称点击
		/// </summary>
		private void label_buy_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				DoOrderBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     标签买入列名点击
		/// </summary>
		private void label_lineBuy_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				DoOrderBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     标签卖出点击
		/// </summary>
		private void label_sale_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				DoOrderSale();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     标签卖出价格点击
		/// </summary>
		private void label_salePrice_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				DoOrderSale();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     标签卖出列名点击
		/// </summary>
		private void label_lineSale_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				DoOrderSale();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

        #endregion

		/// <summary>
		///     委托的方法 改变时
		/// </summary>
		private void textBox_direct_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Recomputes the follow price for the new direction and sets changeflag;
				// textBox_direct_UserControlValueChanged does the same after recolouring the text.
				updateFollowPrice();
				changeflag = true;

			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     买入透明panel 获得焦点
		/// </summary>
		private void panel_buttonBuy_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     买入透明panel 丢失焦点
		/// </summary>
		private void panel_buttonBuy_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     卖出透明panel 获得焦点
		/// </summary>
		private void panel_buttonSale_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     卖出透明panel 丢失焦点
		/// </summary>
		private void panel_buttonSale_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     点击浮动窗体时激活窗体
		/// </summary>
		private void FormTradeFuturesOld_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
                // A click activates a floating instance only when it is not already its pane's
                // active content; docked forms are left alone.
                if (IsFloat && FloatPane.ActiveContent != this)
                {
                    Activate();
                }
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     填充5档行情到界面——买卖方向/价格/数量
		/// </summary>
		public void fillFiveOrderData(PopupInfo fiveInfo)
		{
			try
			{
				if (stock == null) return;
				// BuyOrSale 0 maps to buy, and any other value maps to sale.
				if (fiveInfo.BuyOrSale == 0)
				{
					textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
				}
				else
				{
					textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
				}
				// Asterisks are stripped from the quoted price before it goes into the price box;
				// for example "*12.5" becomes "12.5".
				textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");

				// The default quantity is requested with side code "1" for buy or "2" for sale,
				// passing the current quantity with its commas removed, and the result is
				// formatted again for display.
				if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
				{
					textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(
						GlobalFunctions.getDefaultOrderNumber(stock, "1",
							textBox_orderQuantity.Text.Replace(",", ""), false, false));
				}
				else
				{
					textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(
						GlobalFunctions.getDefaultOrderNumber(stock, "2",
							textBox_orderQuantity.Text.Replace(",", ""),false,false));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     执行退出登录的操作
		/// </summary>
		public void doExitLogin()
		{
			try
			{
				var infoExit = new InfoData();
				infoExit.InfoType = InfoType.Common_Send_ExitInfo;
				var netInfo = new NetInfo();
				// Logout is not sent from here directly. A Common_Send_ExitInfo message is handed
				// to InfoHandler, carrying an UNLOGIN NetInfo with the current futures client
				// number and FormTradeFutures.userType in todayCanUse.
				netInfo.code = CommandCode.UNLOGIN;
				netInfo.clientNo = GlobalValues.CurrentUserFutures;
				netInfo.todayCanUse = FormTradeFutures.userType;
				infoExit.Info = netInfo;
				InfoHandler(this, new InfoEvent(infoExit));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     退出登录
		/// </summary>
		private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("国际期货交易窗体老版退出登录操作");
				// doExitLogin runs only after the user confirms with OK; Cancel leaves the session
				// as it is.
				if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"),
					MessageBoxButtons.OKCancel) ==
					DialogResult.OK)
				{
					doExitLogin();
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     退出登录
		/// </summary>
		public void exitLogin()
		{
			try
			{
			    // exitLogin only returns the form to its login view through showLogin; the UNLOGIN
			    // message is built by doExitLogin.
			    showLogin();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     清除用户名历史记录
		/// </summary>
		private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("国际期货交易窗体老版清除用户名历史纪录操作");
				// Clears the stored futures login history, passing null as the second argument.
				GlobalFunctions.ClearHistoryLogin(BaseLib.TradeType.Futures, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 历史登录信息清楚
		/// </summary>
		private void GlobalValues_HistoryLoginInfoClear(BaseLib.TradeType type)
		{
			try
			{
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     资金账户选项值发生变化
		/// </summary>
		private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     账号失去焦点
		/// </summary>
		private void cmb_userId_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     保存密码复选框状态发生变化
		/// </summary>
		private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     填充5档行情到界面——买卖方向/价格/数量
		/// </summary>
		public void fillFiveOrderDataPic(string fiveInfo)
		{
			try
			{
				// The input must have exactly four '@'-separated parts, a second part exactly two
				// characters long and a last part equal to the current instrument code; any other
				// input is ignored without a message.
				if (stock == null || string.IsNullOrEmpty(fiveInfo)) return;

				string[] fives = fiveInfo.Split('@');
				if (fives.Length != 4 || fives[1].Length != 2 || fives[3] != stock.code)
				{
					return;
				}
				if (fives[1].Substring(0, 1) == "2")
				{
					textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
				}
				else
				{
					textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
				}
				textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(fives[2]);

				// The quantity is defaulted the same way as in fillFiveOrderData, with side code
				// "1" or "2".
				if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
				{
					textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(
						GlobalFunctions.getDefaultOrderNumber(stock, "1",
							textBox_orderQuantity.Text.Replace(",", ""), false, false));
				}
				else
				{
					textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(
						GlobalFunctions.getDefaultOrderNumber(stock, "2",
							textBox_orderQuantity.Text.Replace(",", ""), false, false));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     控制显示数量上下按钮的变化
		/// </summary>
		private void numericUpDown_showVol_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("国际期货交易窗体老版显示数量上下变动操作");
				// Events from senders that are not a NumericUpDown are ignored.
				var upDown = sender as NumericUpDown;
				if (upDown != null)
				{
					ZDTextBoxWithUpDown textbox = textBox_showVol;
					// An empty box starts at 1, whichever arrow was pressed.
					if (string.IsNullOrEmpty(textbox.Text))
					{
						textbox.Text = "1";
					}
					else
					{
						int quantity = GlobalFunctions.PaseInt(textbox.Text);

						// The arrow direction is found by comparing the new Value with the number
						// still shown in the control's Text: a greater Value counts up, and
						// anything else counts down. For example "5" goes to "6" on up and to "4"
						// on down.
						if (upDown.Value > GlobalFunctions.PaseDecimal(upDown.Text))
						{
							textbox.Text = (quantity + 1).ToString();
						}
						else
						{
							textbox.Text = (quantity - 1).ToString();
						}
                        // A result of zero clears the box; for example a down step from "1" gives
                        // "0", which becomes empty.
                        if (GlobalFunctions.PaseDecimal(textbox.Text) == 0) textbox.Text = "";
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     控制最小成交量上下按钮的变化
		/// </summary>
		private void numericUpDown_minFilledVol_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("国际期货交易窗体老版最小成交量上下变动操作");
				// The stepping rules are the same as for the show-volume control, applied to the
				// minimum filled volume box.
				var upDown = sender as NumericUpDown;
				if (upDown != null)
				{
					ZDTextBoxWithUpDown textbox = textBox_minFilledVol;
					if (string.IsNullOrEmpty(textbox.Text))
					{
						textbox.Text = "1";
					}
					else
					{
						int quantity = GlobalFunctions.PaseInt(textbox.Text);

						if (upDown.Value > GlobalFunctions.PaseDecimal(upDown.Text))
						{
							textbox.Text = (quantity + 1).ToString();
						}
						else
						{
							textbox.Text = (quantity - 1).ToString();
						}
                        if (GlobalFunctions.PaseDecimal(textbox.Text) == 0) textbox.Text = "";
                    }
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     修改委托有效期的顺选项
		/// </summary>
		private void comboBox_ValidDate_TradeFutures_1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
                // Selecting the validity entry at index 2 clears and disables the show-volume box
                // and its arrows. Any other entry enables them again, but the cleared value is not
                // restored.
                if (comboBox_ValidDate_TradeFutures_1.SelectedIndex == 2)
                {
                    textBox_showVol.Text = "";
                    textBox_showVol.Enabled = false;
                    numericUpDown_showVol.Enabled = false;
                }
                else
                {
                    textBox_showVol.Enabled = true;
                    numericUpDown_showVol.Enabled = true;
                }
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		#region 登录按钮/买按钮/卖按钮事件

		private void pictureBox_login_Click(object sender, EventArgs e)
		{
			// The picture login button forwards to button_Login_Click with null arguments.
			button_Login_Click(null, null);
		}

		private void pictureBox_buy_Click(object sender, EventArgs e)
		{
			try
			{
				DoOrderBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void pictureBox_sale_Click(object sender, EventArgs e)
		{
			try
			{
				DoOrderSale();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void pictureBox_buy_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				// The hand cursor shows over the buy and sale pictures and is set back to Default
				// when the mouse leaves.
				Cursor = Cursors.Hand;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void pictureBox_buy_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void pictureBox_sale_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.Hand;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void pictureBox_sale_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		#endregion

		/// <summary>
		///     登录按钮点击
		/// </summary>
		private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
		{
			button_Login_Click(null, null);
		}

		/// <summary>
		///     买入标签点击
		/// </summary>
		private void panel_buttonBuy_label_buy_Click(object sender, EventArgs e)
		{
			try
			{
				DoOrderBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     卖出标签点击
		/// </summary>
		private void panel_buttonSale_label_sale_Click(object sender, EventArgs e)
		{
			try
			{
				DoOrderSale();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///     快速按钮买入
		/// </summary>
		private void zdButton_buy_Click(object sender, EventArgs e)
		{
			try
			{
                // In simple mode the direction box is forced to buy first, so if its text changes,
                // the direction change handlers run before the order is placed.
                if (rdoSimply.Checked) textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
				DoOrderBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		///    快速按钮卖出
		/// </summary>
		private void zdButton_sale_Click(object sender, EventArgs e)
		{
			try
			{
                if (rdoSimply.Checked) textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
				DoOrderSale();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_orderQuantity_Enter(object sender, EventArgs e)
		{
			try
			{
				// Commas are removed while editing and the value is reformatted on leave; the
				// show-volume and minimum-filled boxes below follow the same pattern.
				textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_orderQuantity_Leave(object sender, EventArgs e)
		{
			try
			{
				textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
				// If the formatted value contains no comma, the separate hint label is not needed
				// and is cleared.
				if (textBox_orderQuantity.Text.IndexOf(",") < 0)
				{
					label_orderNum.Text = "";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
		{
			try
			{
				// While the user types an unformatted value longer than three characters, the hint
				// label shows its formatted form; for example typing "12345" shows
				// getTextFomatting("12345"). Shorter values, values that contain a comma, and
				// changes made while the box is not focused all clear the hint.
				if (textBox_orderQuantity.Text.IndexOf(",") < 0)
				{
					if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3)
					{
						label_orderNum.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
					}
					else
					{
						label_orderNum.Text = "";
					}
				}
				else
				{
					label_orderNum.Text = "";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_showVol_Enter(object sender, EventArgs e)
		{
			try
			{
				textBox_showVol.Text = textBox_showVol.Text.Replace(",", "");
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_showVol_Leave(object sender, EventArgs e)
		{
			try
			{
				textBox_showVol.Text = GlobalFunctions.getTextFomatting(textBox_showVol.Text);
				if (textBox_showVol.Text.IndexOf(",") < 0)
				{
					label_ShowNum.Text = "";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_showVol_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
		{
			try
			{
				if (textBox_showVol.Text.IndexOf(",") < 0)
				{
					if (textBox_showVol.Focused && textBox_showVol.Text.Length > 3)
					{
						label_ShowNum.Text = GlobalFunctions.getTextFomatting(textBox_showVol.Text);
					}
					else
					{
						label_ShowNum.Text = "";
					}
				}
				else
				{
					label_ShowNum.Text = "";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_minFilledVol_Enter(object sender, EventArgs e)
		{
			try
			{
				textBox_minFilledVol.Text = textBox_minFilledVol.Text.Replace(",", "");
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_minFilledVol_Leave(object sender, EventArgs e)
		{
			try
			{
				textBox_minFilledVol.Text = GlobalFunctions.getTextFomatting(textBox_minFilledVol.Text);
				if (textBox_minFilledVol.Text.IndexOf(",") < 0)
				{
					label_FillNum.Text = "";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_minFilledVol_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
		{
			try
			{
				if (textBox_minFilledVol.Text.IndexOf(",") < 0)
				{
					if (textBox_minFilledVol.Focused && textBox_minFilledVol.Text.Length > 3)
					{
						label_FillNum.Text = GlobalFunctions.getTextFomatting(textBox_minFilledVol.Text);
					}
					else
					{
						label_FillNum.Text = "";
					}
				}
				else
				{
					label_FillNum.Text = "";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

	    /// <summary>
	    ///     控制下单量倍数上下按钮的变化[快捷交易]
	    /// </summary>
		private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("港股交易窗体老版下单量倍数上下变动操作");

				var upDown = sender as ZDNumericUpDown;
				if (upDown != null)
				{
					ZDTextBoxWithUpDown textbox = textBox_quickorder_rate;
					// The rate box's stockInfo is cleared before stepping. The step is 0.1 when
					// quick_Decimal_Futures is "1" and 1 otherwise, and it is passed to
					// NumericUpDownValueChangeSet with false.
					textbox.stockInfo = null;
					//是否启用小数下单量
					double defaultQty = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_Decimal_Futures",
						GlobalValues.SelfParamSetConfig) == "1"
						? 0.1
						: 1;

					GlobalFunctions.NumericUpDownValueChangeSet(textbox, upDown, defaultQty, false);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
		{
			try
			{
				// The direction text is drawn in the global buy or sale colour; any other text
				// keeps its current colour.
				if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
				{
					textBox_direct.ForeColor = GlobalValues.buyForeColor;
				}
				else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
				{
					textBox_direct.ForeColor = GlobalValues.saleForeColor;
				}
				// Like textBox_direct_TextChanged, this recomputes the follow price and sets
				// changeflag.
				updateFollowPrice();
				changeflag = true;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void cmb_userId_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void textBox_pwd_KeyUp(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		///     快速交易-自动买卖数量
		/// </summary>
		private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
		{
			try
			{
				// When the box loses focus, any text that PaseDecimal reads as 0 is reset to "1",
				// so the quick-order multiplier is not left at zero.
				ZDTextBoxWithUpDown textbox = textBox_quickorder_rate;
				//如果为空则设置为1
				if (GlobalFunctions.PaseDecimal(textbox.Text) == 0)
				{
					textbox.Text = "1";
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
	}
}
