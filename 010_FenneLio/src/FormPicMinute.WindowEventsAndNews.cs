/*
 * Supplies the minute-chart form's window lifecycle, news-panel and position-line behaviour, plus
 * two data helpers that other parts of the form call. CreateRestTime turns a list of trading
 * sessions into dated break boundaries in dicRestTime, restBeginTime and restEndTime.
 * copyMarketDisplayToInfo copies a quote into a five-level snapshot and keeps the last non-empty
 * value of each field. getHoldData collects the user's positions for a stock by market type, and
 * DrawHoldLine passes such positions to kTime1 on the UI thread. The close handler undoes the
 * subscriptions this form holds on handler and GlobalEvents and announces the closing with
 * DummyDoc events.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using CommonClassLib;
using CommonFunction;
using Chart;
using WpfPicture;
using FenneLio.FormMarket;
using BaseLib.TelnoRio.Forms;
using BaseLib.Bean;

namespace FenneLio {
	public partial class FormPicMinute : FormMarketBaseForm, BaseLib.FormInterface {

		#region 储存休息时间
		/// <summary>
		/// 储存休息时间
		/// </summary>
		/// <param name="lstTradeTimeInfo"></param>
		private void CreateRestTime(List<CommonClassLib.CommodityTradeTimeInfo> lstTradeTimeInfo, System.DateTime from) {
			// Each session boundary becomes a dated key in dicRestTime: a close that starts a
			// break is stored with 1, and the open that ends it with 2. The first session's open
			// and the last session's close are never stored. For example, sessions 0900-1130 and
			// 1330-1500 add 11:30 as 1 and 13:30 as 2, and set restBeginTime to 113000 and
			// restEndTime to 133000.
			try {
				if (lstTradeTimeInfo != null && lstTradeTimeInfo.Count > 0) {
					// eEndTime holds the most recent break start (a session close) and eBeginTime
					// the most recent break end (a session open). Both stay MinValue until set,
					// which turns off the ordering checks for the first boundary.
					System.DateTime eEndTime = System.DateTime.MinValue;
					System.DateTime eBeginTime = System.DateTime.MinValue;
					for (int i = 0; i < lstTradeTimeInfo.Count; i++) {
						CommodityTradeTimeInfo tt = lstTradeTimeInfo[i];
						if (i != 0) {
							System.DateTime eEndTime1 = new System.DateTime(from.Year, from.Month, from.Day);
							// tt.open is read as HHmm. Fewer than four digits, or text that isn't
							// a number, makes int.Parse throw; the catch then logs it and skips
							// the remaining sessions.
							eEndTime1 = eEndTime1.AddHours(int.Parse(tt.open.Substring(0, 2)));
							eEndTime1 = eEndTime1.AddMinutes(int.Parse(tt.open.Substring(2, 2)));
							// Only the first session's isNextDay flag decides whether dates may
							// roll forward, for every later session too.
							if (lstTradeTimeInfo[0].isNextDay == "1") {
								// Pushes the open past weekends and past the preceding break
								// start, so that each break end falls after the break it closes.
								while (eEndTime1.DayOfWeek == System.DayOfWeek.Saturday || eEndTime1.DayOfWeek == System.DayOfWeek.Sunday
									|| (eEndTime != DateTime.MinValue && eEndTime.CompareTo(eEndTime1) > 0)) {
									eEndTime1 = eEndTime1.AddDays(1);
								}
							}
							eBeginTime = eEndTime1;
							dicRestTime.Add(eEndTime1, 2);
							// Keeps only the time part as an HHmmss number. For example, 13:30:00
							// becomes "133000", which gives 133000.
							restEndTime = GlobalFunctions.PaseInt(eEndTime1.ToString("yyyy-MM-dd HH:mm:ss").Substring(11).Replace(":", ""));
						}

						// The last session's close ends trading, so it doesn't start a break.
						if (i != lstTradeTimeInfo.Count - 1) {
							System.DateTime eBeginTime1 = new System.DateTime(from.Year, from.Month, from.Day);
							eBeginTime1 = eBeginTime1.AddHours(int.Parse(tt.close.Substring(0, 2)));
							System.DateTime eBeginTime2 = eBeginTime1.AddMinutes(int.Parse(tt.close.Substring(2, 2)));
							if (lstTradeTimeInfo[0].isNextDay == "1") { 
								// The weekend skip is off for the first session's close, but every
								// close is still pushed past the preceding break end so the
								// boundaries keep rising.
								while ((i != 0 && (eBeginTime2.DayOfWeek == System.DayOfWeek.Saturday || eBeginTime2.DayOfWeek == System.DayOfWeek.Sunday))
									|| eBeginTime != DateTime.MinValue && eBeginTime.CompareTo(eBeginTime2) > 0) {
									eBeginTime2 = eBeginTime2.AddDays(1);
								}
							}
							eEndTime = eBeginTime2;
							dicRestTime.Add(eBeginTime2, 1);
							restBeginTime = GlobalFunctions.PaseInt(eBeginTime2.ToString("yyyy-MM-dd HH:mm:ss").Substring(11).Replace(":", ""));
						}
					}
				}

			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region 返回行情信息
		/// <summary>
		/// 返回行情信息
		/// </summary>
		/// <param name="fiveDate"></param>
		/// <param name="infoFrom"></param>
		/// <returns></returns>
		public MarketInfo copyMarketDisplayToInfo(FiveMarketData fiveDate, MarketInfo infoFrom) {
			try {
				// A null source is treated as an empty quote, so the copy and the update below
				// still run.
				if (infoFrom == null) {
					infoFrom = new MarketInfo();
				}

				// infoTo is built from infoFrom's string form, so the marking below works on
				// infoTo and not on infoFrom.
				MarketInfo infoTo = new MarketInfo();
				infoTo.MyReadString2(infoFrom.MyToString());

				// When hidden prices are to be shown and either hidden price is present, they are
				// merged into the copy with the "*" marker.
				if (MarketConst.SHOW_HPRICE.Equals(GlobalValues.gHidenPrice)) {
					if (!string.IsNullOrEmpty(infoTo.hideBuyPrice) || !string.IsNullOrEmpty(infoTo.hideSalePrice)) {
						infoTo.mergeHidePrice("*");
					}
				}
				//比较最后一次非空的信息，空信息不更新
				fiveDate.lastHigh = (infoTo.high == "") ? fiveDate.lastHigh : infoTo.high;
				fiveDate.lastPrice = (infoTo.currPrice == "") ? fiveDate.lastPrice : infoTo.currPrice;
				fiveDate.lastOpen = (infoTo.open == "") ? fiveDate.lastOpen : infoTo.open;
				fiveDate.lastLow = (infoTo.low == "") ? fiveDate.lastLow : infoTo.low;
				fiveDate.lastFilledNumber = (infoTo.filledNum == "") ? fiveDate.lastFilledNumber : infoTo.filledNum;
				fiveDate.lastHoldNumber = (infoTo.holdNum == "") ? fiveDate.lastHoldNumber : infoTo.holdNum;
				// With no previous close, or one that parses to 0, the open price is used as the
				// reference close, if there is one.
				if (string.IsNullOrEmpty(infoTo.oldClose) || GlobalFunctions.PaseFloat(infoTo.oldClose) == 0) {
					fiveDate.lastOldClose = (infoTo.open == "") ? fiveDate.lastOldClose : infoTo.open;
				} else {
					fiveDate.lastOldClose = (infoTo.oldClose == "") ? fiveDate.lastOldClose : infoTo.oldClose;
				}
                fiveDate.lastNumber = (infoTo.currNumber == "") ? fiveDate.lastNumber : infoTo.currNumber;
				fiveDate.lastBuyNumber = (infoTo.buyNumber == "") ? fiveDate.lastBuyNumber : infoTo.buyNumber;
				fiveDate.BuyNumber2 = (infoTo.buyNumber2 == "") ? fiveDate.BuyNumber2 : infoTo.buyNumber2;
				fiveDate.BuyNumber3 = (infoTo.buyNumber3 == "") ? fiveDate.BuyNumber3 : infoTo.buyNumber3;
				fiveDate.BuyNumber4 = (infoTo.buyNumber4 == "") ? fiveDate.BuyNumber4 : infoTo.buyNumber4;
				fiveDate.BuyNumber5 = (infoTo.buyNumber5 == "") ? fiveDate.BuyNumber5 : infoTo.buyNumber5;
				fiveDate.lastBuyPrice = (infoTo.buyPrice == "") ? fiveDate.lastBuyPrice : infoTo.buyPrice;
				fiveDate.BuyPrice2 = (infoTo.buyPrice2 == "") ? fiveDate.BuyPrice2 : infoTo.buyPrice2;
				fiveDate.BuyPrice3 = (infoTo.buyPrice3 == "") ? fiveDate.BuyPrice3 : infoTo.buyPrice3;
				fiveDate.BuyPrice4 = (infoTo.buyPrice4 == "") ? fiveDate.BuyPrice4 : infoTo.buyPrice4;
				fiveDate.BuyPrice5 = (infoTo.buyPrice5 == "") ? fiveDate.BuyPrice5 : infoTo.buyPrice5;
				fiveDate.lastSaleNumber = (infoTo.saleNumber == "") ? fiveDate.lastSaleNumber : infoTo.saleNumber;
				fiveDate.SaleNumber2 = (infoTo.saleNumber2 == "") ? fiveDate.SaleNumber2 : infoTo.saleNumber2;
				fiveDate.SaleNumber3 = (infoTo.saleNumber3 == "") ? fiveDate.SaleNumber3 : infoTo.saleNumber3;
				fiveDate.SaleNumber4 = (infoTo.saleNumber4 == "") ? fiveDate.SaleNumber4 : infoTo.saleNumber4;
				fiveDate.SaleNumber5 = (infoTo.saleNumber5 == "") ? fiveDate.SaleNumber5 : infoTo.saleNumber5;
				fiveDate.lastSalePrice = (infoTo.salePrice == "") ? fiveDate.lastSalePrice : infoTo.salePrice;
				fiveDate.SalePrice2 = (infoTo.salePrice2 == "") ? fiveDate.SalePrice2 : infoTo.salePrice2;
				fiveDate.SalePrice3 = (infoTo.salePrice3 == "") ? fiveDate.SalePrice3 : infoTo.salePrice3;
				fiveDate.SalePrice4 = (infoTo.salePrice4 == "") ? fiveDate.SalePrice4 : infoTo.salePrice4;
				fiveDate.SalePrice5 = (infoTo.salePrice5 == "") ? fiveDate.SalePrice5 : infoTo.salePrice5;

				// The hidden fields are always overwritten with trimmed values and don't keep
				// earlier data.
				fiveDate.hideBuyNumber = GlobalFunctions.TrimValue(infoTo.hideBuyNumber);
				fiveDate.hideBuyPrice = GlobalFunctions.TrimValue(infoTo.hideBuyPrice);
				fiveDate.hideSaleNumber = GlobalFunctions.TrimValue(infoTo.hideSaleNumber);
				fiveDate.hideSalePrice = GlobalFunctions.TrimValue(infoTo.hideSalePrice);

				return infoTo;
			} catch (Exception e) {
				// Callers get null on failure and must check for it before using the result.
				GlobalFunctions.logException(e);
				return null;
			}
		}
		#endregion

		#region 窗体关闭后移除窗体及其相关事件
		/// <summary>
		/// 窗体关闭后移除窗体及其相关事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormPicMinute_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			try {
				// These handlers are attached to objects that outlive the form. Without detaching
				// them, the closed form would stay referenced and keep getting callbacks.
				if (stockInfo != null) {
					stockInfo.PropertyChanged -= new PropertyChangedEventHandler(StockInfo_PropertyChanged);
				}
				if (timer != null) {
					timer.Stop();
				}
				// First a selected-form event and then a close event go out, both carrying this
				// form's Name, so listeners can drop their reference to it.
				BaseLib.InfoData dataInfo = new BaseLib.InfoData();
				dataInfo.InfoType = BaseLib.InfoType.Pic_Mess_Type_SelectedFrom;
				dataInfo.Info = this.Name;
				BaseLib.DummyDoc.TriggerEvent(this, new InfoEvent(dataInfo));

				BaseLib.InfoData infoData = new BaseLib.InfoData();
				infoData.InfoType = BaseLib.InfoType.Pic_Mess_Type_CloseFrom;
				infoData.Info = this.Name;
				BaseLib.DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
				// The form is removed from the global registry by AddKey and from handler's
				// open-form list before the remaining global handlers are detached.
				BaseLib.GlobalFunctions.RemoveForm(this.AddKey);
				BaseForm.handler.OpenForms.Remove(this);
				BaseForm.handler.SelectedStockInfoChanged -= new Action(Handler_SelectedStockInfoChanged);
				BaseLib.GlobalEvents.OnMarketInfoReceived -= GlobalEvents_OnMarketInfoReceived;
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region 点击按钮锁定或解锁
		/// <summary>
		/// 点击按钮锁定或解锁
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_lock_Click(object sender, System.EventArgs e) {
			try {
				GlobalFunctions.logOperation("分时图窗体锁定按钮点击操作");
				// The state is read by comparing references with lockImage, so the button must
				// always hold exactly the lockImage or unlockImage object. isLocked mirrors what
				// is shown.
				if (button_lock.BackgroundImage == lockImage) {
					button_lock.BackgroundImage = unlockImage;
					isLocked = false;
					toolTip_lock.SetToolTip(button_lock, "合约未锁定，点击可锁定");
				} else {
					button_lock.BackgroundImage = lockImage;
					isLocked = true;
					toolTip_lock.SetToolTip(button_lock, "合约已锁定，点击可解锁");
				}
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region  窗体被激活

		private void FormPicMinute_Activated(object sender, EventArgs e) {
			try {
				GlobalFunctions.logOperation("分时图窗体激活操作");
				// Marks this form as the control that keyboard and menu commands act on until
				// another form is activated or this one closes.
				FormFunction.selectedControl = this;
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}

		public void doWinActived() {
			try {
				GlobalFunctions.logOperation("分时图窗体激活处理");
				var IsActivate = this.IsActivated;
				// The news list is rebuilt only when currType is 3 and the globally selected
				// stock, not this form's stockInfo, is a Hong Kong stock. After that, fresh minute
				// data is always requested.
				if (BaseLib.GlobalValues.currType == 3 && stockInfo != null && BaseLib.GlobalValues.currSelectedStockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockHK) {
					showOrhideNews(false);
				} else {
					showOrhideNews(true);
				}
				doRequestMinuteData();
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region 窗体关闭
		private void FormPicMinute_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				GlobalFunctions.logOperation("分时图窗体关闭操作");
				// The selection is cleared only if it still points to this form, so another form's
				// selection is left alone.
				if (FormFunction.selectedControl == this) {
					FormFunction.selectedControl = null;
				}
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}

		#endregion 

		#region 设置窗体活动标记颜色
		#region 设置活动
		public void setActive() {
			try {
				// The border colour shows which chart is active; setDeactive switches it back to
				// the grid-line colour.
				this.panel_border.BackColor = GlobalValues.MainFontColor;
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region  设置不活动
		public void setDeactive() {
			try {
				this.panel_border.BackColor = GlobalValues.DataGridGridColor;
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#endregion

		#region  窗体显示快捷键绑定

		private void FormPicMinute_KeyDown(object sender, KeyEventArgs e) {
			try {
				GlobalFunctions.logOperation("分时图窗体键盘键KeyDown操作");
				if (this.myMinuteCanvas != null) {
					// The chart canvas is a WPF control, so the WinForms key code is turned into a
					// WPF Key through its virtual-key value.
					System.Windows.Input.Key k = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
					myMinuteCanvas.receiveKeyDown(k);
				}
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		private void FormPicMinute_SizeChanged(object sender, EventArgs e) {
			try {
				// Redraws need the canvas, its klInfo and positive heights, and this form must be
				// the active content of its pane or have no pane.
				if (this.myMinuteCanvas != null && this.klInfo != null && this.Height > 0 && this.myMinuteCanvas.ActualHeight > 0) {
					if (this.PanelPane == null || this.PanelPane.ActiveContent == this) {
						// Changes of 2 pixels or less are ignored. For example, with oldHeight
						// 400, a height of 401.5 is skipped, while 403 redraws and sets oldHeight
						// to 403.
						if (Math.Abs(oldHeight - this.myMinuteCanvas.ActualHeight) > 2) {
							oldHeight = this.myMinuteCanvas.ActualHeight;
							GlobalFunctions.logOperation("分时图窗体大小改变重绘：" + this.myMinuteCanvas.ActualHeight + ";" + this.klInfo.commodityNo + this.klInfo.contactNo);
							redrawPic();
						}
					}
				}
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}

		#region  点击左边菜单的时候重新绘制分时图
		/// <summary>
		/// 点击左边菜单的时候重新绘制分时图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label_LeftMenu_Click(object sender, System.EventArgs e) {
			try {
				if (sender == null) {
					return;
				}
				// The day count comes from the menu item's name, so "label_day5" gives 5. A sender
				// that isn't a ToolStripMenuItem makes the cast throw, and the catch logs it.
				int i = GlobalFunctions.PaseInt(((ToolStripMenuItem)sender).Name.Replace("label_day", ""));
				GlobalFunctions.logOperation("点击左边菜单的时候重新绘制分时图");
				KTime1_OnMouseWheelOut(i);
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region  显示画点面板
		public void panel_drawline_Click(object sender, System.EventArgs e) {
			try {
                if (kTime1 != null) {
					// Opens the order box on the chart and shows the single FormDrawOrder
					// instance, owned by the top-level window, unless it is already visible.
					kTime1.ShowOrderBox();
					if (!FormDrawOrder.Instance.Visible) {
						FormDrawOrder.Instance.Show(this.TopLevelControl);
					}
				}
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}

		#endregion


		#region 获取持仓数据
		/// <summary>
		/// 获取持仓数据
		/// </summary>
		public static UserPosition[] getHoldData(StockInfo stock) {
			// Returns null for a null stock and an empty array when nothing matches or an error
			// occurs. Futures entries may give a long and a short position each, while stock and
			// spot entries give one position with LongShort set to null.
			try {
				List<UserPosition> holdInfoList = new List<UserPosition>();
				if (stock == null) {
					return null;
				}
				if (stock.MarketType == GlobalConstants.MarketType_FuturesInner) {
					// Domestic futures: each matching holding adds one position per side whose
					// total volume is above zero, with that side's average price and floating
					// profit.
					for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++) {
						HoldInfoInner holdInfo = GlobalValues.ChiCangDataCNList[i];
						if (holdInfo.code == stock.code) {
							if (holdInfo.totalHoldBuyNumber > 0) {
								UserPosition userPosition = new UserPosition();
								userPosition.LongShort = true;
								userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.totalHoldBuyAdvPrice);
								userPosition.PosVol = holdInfo.totalHoldBuyNumber;
								userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.holdProfitMarketBuy.ToString());
								holdInfoList.Add(userPosition);
							}
							if (holdInfo.totalHoldSaleNumber > 0) {
								UserPosition userPosition = new UserPosition();
								userPosition.LongShort = false;
								userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.totalHoldSaleAdvPrice);
								userPosition.PosVol = holdInfo.totalHoldSaleNumber;
								userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.holdProfitMarketSale.ToString());
								holdInfoList.Add(userPosition);
							}
						}
					}
				} else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut) {
					string code = stock.code;
					// For a main contract, the ChiCangDataList branch matches on the code of the
					// contract it refers to.
					if (stock.IsMain && stock.MainReferenceStockInfo != null) {
						code = stock.MainReferenceStockInfo.code;
					}
					// Trade type 4096 reads ChiCangDataListIne and matches holdings on stock.code
					// itself.
					if ((int)stock.TradeType == 4096) {
						for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++) {
							HoldInfoInner holdInfo = GlobalValues.ChiCangDataListIne[i];
							if (holdInfo.code == stock.code) {
								if (holdInfo.totalHoldBuyNumber > 0) {
									UserPosition userPosition = new UserPosition();
									userPosition.LongShort = true;
									userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.totalHoldBuyAdvPrice);
									userPosition.PosVol = holdInfo.totalHoldBuyNumber;
									userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.holdProfitMarketBuy.ToString());
									holdInfoList.Add(userPosition);
								}
								if (holdInfo.totalHoldSaleNumber > 0) {
									UserPosition userPosition = new UserPosition();
									userPosition.LongShort = false;
									userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.totalHoldSaleAdvPrice);
									userPosition.PosVol = holdInfo.totalHoldSaleNumber;
									userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.holdProfitMarketSale.ToString());
									holdInfoList.Add(userPosition);
								}
							}
						}
					} else {
						for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++) {
							ChiCangInfo holdInfo = GlobalValues.ChiCangDataList[i];
							if (holdInfo.code == code) {
								if (GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber) > 0) {
									UserPosition userPosition = new UserPosition();
									userPosition.LongShort = true;
									// Both sides of a ChiCangDataList entry use the same openPrice
									// and fuying values.
									userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.openPrice);
									userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber);
									userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.fuying);
									holdInfoList.Add(userPosition);
								}
								if (GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber) > 0) {
									UserPosition userPosition = new UserPosition();
									userPosition.LongShort = false;
									userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.openPrice);
									userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber);
									userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.fuying);
									holdInfoList.Add(userPosition);
								}
							}
						}
					}
				} else if (stock.MarketType == GlobalConstants.MarketType_StockHK) {
					for (int k = 0; k < TradeDataManager.StockHKEX.ChiCangDataList.Count; k++) {
						HoldInfoDispStockHK holdInfo = TradeDataManager.StockHKEX.ChiCangDataList[k];
                        // Hong Kong, US and Korean holdings are taken for any non-zero volume,
                        // negative ones included. The A-share and spot branches below need a
                        // positive volume.
                        if (holdInfo.FCommodityNo == stock.code && GlobalFunctions.PaseInt(holdInfo.FHoldVol) != 0) {
							UserPosition userPosition = new UserPosition();
							userPosition.LongShort = null;
                            userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.FHoldPrice);
                            userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.FHoldVol);
							userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.preFuYing);
							holdInfoList.Add(userPosition);
						}
					}
				} else if (stock.MarketType == GlobalConstants.MarketType_StockAM) {
					for (int k = 0; k < TradeDataManager.StockNASD.ChiCangDataList.Count; k++) {
						HoldInfoDispStockHK holdInfo = TradeDataManager.StockNASD.ChiCangDataList[k];
						if (holdInfo.FCommodityNo == stock.code && GlobalFunctions.PaseInt(holdInfo.FHoldVol) != 0) {
							UserPosition userPosition = new UserPosition();
							userPosition.LongShort = null;
							userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.FHoldPrice);
							userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.FHoldVol);
							userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.preFuYing);
							holdInfoList.Add(userPosition);
						}
					}
				} else if (stock.MarketType == GlobalConstants.MarketType_KRX) {
					for (int k = 0; k < TradeDataManager.StockKRX.ChiCangDataList.Count; k++) {
						HoldInfoDispStockHK holdInfo = TradeDataManager.StockKRX.ChiCangDataList[k];
						if (holdInfo.FCommodityNo == stock.code && GlobalFunctions.PaseInt(holdInfo.FHoldVol) != 0) {
							UserPosition userPosition = new UserPosition();
							userPosition.LongShort = null;
							userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.FHoldPrice);
							userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.FHoldVol);
							userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.preFuYing);
							holdInfoList.Add(userPosition);
						}
					}
				} else if (stock.MarketType == GlobalConstants.MarketType_StockCN) {
					for (int k = 0; k < GlobalValues.ChiCangDetailDataListStockCN.Count; k++) {
						HoldInfoDispStockHK holdInfo = GlobalValues.ChiCangDetailDataListStockCN[k];
                        if (holdInfo.FCommodityNo == stock.code && GlobalFunctions.PaseInt(holdInfo.FHoldVol) > 0) {
							UserPosition userPosition = new UserPosition();
							userPosition.LongShort = null;
                            userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.FHoldPrice);
                            userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.FHoldVol);
							userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.fuying.ToString());
							holdInfoList.Add(userPosition);
						}
					}
				} else if (stock.MarketType == GlobalConstants.MarketType_Spot) {
					for (int k = 0; k < GlobalValues.ChiCangDetailDataListSpot.Count; k++) {
						HoldInfoDispStockHK holdInfo = GlobalValues.ChiCangDetailDataListSpot[k];
                        if (holdInfo.FCommodityNo == stock.code && GlobalFunctions.PaseInt(holdInfo.FHoldVol) > 0) {
							UserPosition userPosition = new UserPosition();
							userPosition.LongShort = null;
                            userPosition.PosAvgPrice = GlobalFunctions.PaseDouble(holdInfo.FHoldPrice);
                            userPosition.PosVol = GlobalFunctions.PaseInt(holdInfo.FHoldVol);
							userPosition.PosProfit = GlobalFunctions.PaseDouble(holdInfo.fuying.ToString());
							holdInfoList.Add(userPosition);
						}
					}
				}
				// An empty result is still a zero-length array, so callers can loop without
				// checking for null.
				if (holdInfoList.Count > 0) {
					return holdInfoList.ToArray();
				} else {
					return new UserPosition[0];
				}
			} catch (Exception e) {
				GlobalFunctions.logException(e);
				return new UserPosition[0];
			}
		}
		#endregion

		public void DrawHoldLine(StockInfo stock, params UserPosition[] holdInfo) {
			try {
				// Only positions for the stock this form shows are drawn, matched by reference.
				if (stock == this.stockInfo) {
					// kTime1 is a UI control, so calls from other threads are sent to the form's
					// thread with Invoke, which waits for them.
					if (this.InvokeRequired) {
						this.Invoke(new Action(() => {
							this.kTime1.SetPosition(holdInfo);
						}));
					} else {
						this.kTime1.SetPosition(holdInfo);
					}
				}
			} catch (Exception e) {
				GlobalFunctions.logException(e);
			}
		}
        #region 显示或隐藏下面表格信息
        /// <summary>
        /// 显示或隐藏下面表格信息
        /// </summary>
        public void showOrhideNews(bool isFlag) {
			try {
				// With isFlag false, the shared NewsStockInfoList is cleared and refilled, first
				// with rumour news and then with current news for the selected stock.
				if (!isFlag) {
					GlobalValues.NewsStockInfoList.Clear();

                    // The match looks for the selected stock's code inside the related_Stocks
                    // text, so code "700" also matches "00700". A null related_Stocks makes
                    // Contains throw, the catch logs it, and the list stays partly filled.
                    List<NewsInfo> newsInfo = GlobalValues.NewsRUMInfoList.Where(x => x.related_Stocks.Contains(GlobalValues.currSelectedStockInfo.code)).ToList();
					if (newsInfo.Count > 0) {
						for (int i = 0; i < newsInfo.Count; i++) {
                            NewsInfo news = newsInfo[i];
							GlobalValues.NewsStockInfoList.Add(news);
						}
					}
                    List<NewsInfo> newsInfo1 = GlobalValues.NewsNOWInfoList.Where(x => x.related_Stocks.Contains(GlobalValues.currSelectedStockInfo.code)).ToList();
					if (newsInfo1.Count > 0) {
						for (int i = 0; i < newsInfo1.Count; i++) {
                            NewsInfo news = newsInfo1[i];
							GlobalValues.NewsStockInfoList.Add(news);
						}
					}
                }
				// The lower news panel is collapsed whatever isFlag is.
				this.splitContainer_Minute.Panel2Collapsed = true;
			} catch (Exception e) {
				BaseLib.GlobalFunctions.logException(e);
			}
		}
		#endregion

		#region 绑定数据
		/// <summary>
		/// 重新绑定表格数据
		/// </summary>
		public void bindNewsData() {
			try {
				// The grid is bound straight to the shared global list, so every form that binds
				// it shows the same news.
				this.dataGrid_StockNewsInfo.DataSource=(GlobalValues.NewsStockInfoList);
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		private void initDataGrid(){
			try {
				this.dataGrid_StockNewsInfo.BorderStyle=System.Windows.Forms.BorderStyle.None;
				this.dataGrid_StockNewsInfo.ReadOnly=true;
				this.dataGrid_StockNewsInfo.AllowDrop=false;
                this.dataGrid_StockNewsInfo.Margin = new Padding(0,0,0,0);
				// The configured columns are added first, then AutoGenerateColumns is turned off,
				// so only those columns appear.
				this.dataGrid_StockNewsInfo.Columns.Clear();
				this.dataGrid_StockNewsInfo.InitSetNewsColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList);
                this.dataGrid_StockNewsInfo.AutoGenerateColumns = false;
                this.dataGrid_StockNewsInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                
                this.dataGrid_StockNewsInfo.VirtualMode = true;
                // The handler is attached to CellClick, so one click is enough to open a news
                // item.
                this.dataGrid_StockNewsInfo.CellClick += new DataGridViewCellEventHandler(dataGrid_StockNewsInfo_CellDoubleClick);
			} catch (Exception e) {
				GlobalFunctions.logException(e);
			}		
		}
		#region 打开新闻内容页面
		private void dataGrid_StockNewsInfo_CellDoubleClick(object sender,DataGridViewCellEventArgs e){
			try {
				GlobalFunctions.logOperation("个股信息列表窗体双击一条数据操作");
				// Header clicks have a negative RowIndex and are ignored, and so are rows that no
				// longer exist.
				if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_StockNewsInfo.Rows.Count) {
					DataGridViewRow dr=this.dataGrid_StockNewsInfo.Rows [e.RowIndex];
					DataGridViewColumn dgvc=this.dataGrid_StockNewsInfo.Columns[e.ColumnIndex];
					// Rows that aren't bound to a NewsInfo are skipped.
					NewsInfo news=(dr.DataBoundItem as NewsInfo);
					if (news != null){
						openForm(news, dgvc.Name);
					}
				}
			} catch (Exception ex) {
				GlobalFunctions.logException(ex);
			}
		}
		//获取相关合约
		private void openForm(NewsInfo info,string colName){
			try {
				// A click on the related-stocks column with several comma-separated codes opens a
				// modal list of them and stops.
				if (colName == "related_Stocks" && !string.IsNullOrEmpty(info.related_Stocks)) {
					string[] str = info.related_Stocks.Split(',');
					if(str.Length>1){
						FormRelatedStock frm=new FormRelatedStock();
						frm.Init(str);
						frm.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
						frm.ShowDialog();
						return;
					}else{
						// With one code that resolves to a stock, nothing more happens. If it
						// doesn't resolve, the news detail is shown as for any other column.
						StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.related_Stocks);
						if(stockInfo != null){
							return;
						}
					}
				}
				// News with content is handed out through a ShowNewsDetail event instead of being
				// opened by this form.
				if (info != null && !string.IsNullOrEmpty(info.content)){
					BaseLib.InfoData ev = new BaseLib.InfoData();
					ev.Info = info;
					ev.InfoType = BaseLib.InfoType.Pic_Mess_Type_ShowNewsDetail;
					DummyDoc.TriggerEvent(this, new InfoEvent(ev));
				}
			} catch (Exception e) {
				GlobalFunctions.logException(e);
			}
		}
		#endregion
	}
}
