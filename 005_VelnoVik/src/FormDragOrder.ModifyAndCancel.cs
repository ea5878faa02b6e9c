/*
 * Turns order actions on the drag-order price grid into request events. Each request is raised
 * through DummyDoc.TriggerEvent as an InfoData; nothing here talks to the network directly.
 * doModifyOrder chooses a builder by stock.MarketType: outside futures recomputes stop and trigger
 * prices, and the other markets share the HK stock builder. A drop on the grid finds the resting
 * orders at the dragged row's price and side. It then either modifies each one to the target row's
 * price, or cancels each one and raises a single new order for currValue at the target price. The
 * form fields stock, currDragCell, currValue and canModifyOrder are read here but set elsewhere,
 * and every method logs and swallows its exceptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;

namespace VelnoVik
{
	public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
	{
		/// <summary>
		/// For stop-limit and stop-market orders, modifyPrice moves the trigger, not the limit
		/// price. Stop-market then sends an empty order price. Stop-limit derives its order price
		/// from the new trigger through AddMinPriceChange, using +ClickOrderStopPriceDiff for a buy
		/// and the negative of it for a sell. For every other price type, modifyPrice becomes the
		/// order price and the existing trigger is kept.
		/// </summary>
		public void doModifyOrderFuturesOut(WeiTuoInfo weituo, string modifyPrice)
		{
			try
			{
				string orderPrice = weituo.tradePrice;
				string triggerPrice = weituo.triggerPrice;
				if (weituo.priceType == ZDExtensionMethods.GetValue(OrderType.StopLimit) || weituo.priceType == ZDExtensionMethods.GetValue(OrderType.StopMarket))
				{
					triggerPrice = modifyPrice;
					if (weituo.priceType == ZDExtensionMethods.GetValue(OrderType.StopMarket))
					{
						orderPrice = "";
					}
					else
					{
						orderPrice = GlobalFunctions.AddMinPriceChange(stock, ZDExtensionMethods.Decimal(triggerPrice), ((weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) ? 1 : (-1)) * GlobalValues.ParameterConfig.Common.ClickOrderStopPriceDiff).ToString();
					}
					// A current price of 0 turns off both side checks below, so a stop can be
					// moved anywhere when no price is available.
					decimal currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.currPrice));
					GlobalFunctions.getTxtByKey("Common_comboBox_common_order_default_orderPrice_1", null);
					// With direction 1, a new trigger at or below the current price makes the
					// method return without raising anything. For other directions, a trigger at
					// or above it does the same. Example: current price 50, direction 1, trigger
					// 49 returns silently, while 51 goes ahead.
					int direction = ZDExtensionMethods.Int(GlobalFunctions.getBuySaleByName(weituo.buySale));
					decimal newTrigger = ZDExtensionMethods.Decimal(triggerPrice);
					if (direction == 1)
					{
						if (newTrigger <= currPrice && currPrice != 0m)
						{
							return;
						}
					}
					else if (newTrigger >= currPrice && currPrice != 0m)
					{
						return;
					}
				}
				else
				{
					orderPrice = modifyPrice;
				}
				// The request carries the old values (orderPrice from tradePrice, orderNumber)
				// next to the new ones. The quantity is not changed, because modifyNumber copies
				// tradeNumber.
				ModifyInfo modifyInfo = new ModifyInfo();
				modifyInfo.accountNo = weituo.accountNo;
				modifyInfo.buySale = weituo.buySale;
				modifyInfo.code = weituo.code;
				modifyInfo.exchangeCode = weituo.jiaoyisuo_code;
				// For the StockAM market type, the exchange code inside the payload is sent empty.
				// The envelope below still carries weituo.jiaoyisuo_code.
				if (stock.MarketType == GlobalConstants.MarketType_StockAM)
				{
					modifyInfo.exchangeCode = "";
				}
				// The filled quantity travels with the request so the order's state is sent with
				// it.
				modifyInfo.filledNumber = weituo.okNumber;
				modifyInfo.modifyNumber = weituo.tradeNumber;
				modifyInfo.modifyPrice = orderPrice;
				modifyInfo.modifyTriggerPrice = triggerPrice;
				modifyInfo.orderNo = weituo.orderNo;
				modifyInfo.orderNumber = weituo.tradeNumber;
				modifyInfo.orderPrice = weituo.tradePrice;
				modifyInfo.priceType = weituo.priceType;
				modifyInfo.tradeType = "1";
				modifyInfo.triggerPrice = triggerPrice;
				modifyInfo.userId = GlobalValues.CurrentUserFutures;
				NetInfo netInfo = new NetInfo();
				// The ModifyInfo is serialized into infoT through MyToString. The NetInfo fields
				// around it carry the routing data: command code, exchange, local and system order
				// numbers, account and user type.
				netInfo.infoT = ((NetParent)modifyInfo).MyToString();
				netInfo.code = CommandCode.MODIFY;
				netInfo.exchangeCode = weituo.jiaoyisuo_code;
				netInfo.localSystemCode = weituo.localNo;
				netInfo.systemCode = weituo.systemNo;
				netInfo.accountNo = weituo.accountNo;
				netInfo.todayCanUse = FormTradeFutures.userType;
				InfoData infoData = new InfoData();
				infoData.Info = netInfo;
				infoData.InfoType = InfoType.ModifyFutures_Send_ModifyInfo;
				// The request leaves this form only as this event. The InfoType tells the
				// receiving side which kind of send this is.
				DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Used for the HK, StockAM, KRX and SGQ market types. modifyPrice always becomes the new
		/// price and the trigger is passed through unchanged, with no check against the current
		/// price. The user id and user type always come from the HK stock login, even for the other
		/// markets routed here.
		/// </summary>
		public void doModifyOrderStockHK(WeiTuoInfo weituo, string modifyPrice)
		{
			try
			{
				ModifyInfo modifyInfo = new ModifyInfo();
				modifyInfo.accountNo = weituo.accountNo;
				modifyInfo.buySale = weituo.buySale;
				modifyInfo.code = weituo.code;
				modifyInfo.exchangeCode = weituo.jiaoyisuo_code;
				if (stock.MarketType == GlobalConstants.MarketType_StockAM)
				{
					modifyInfo.exchangeCode = "";
				}
				modifyInfo.filledNumber = weituo.okNumber;
				modifyInfo.modifyNumber = weituo.tradeNumber;
				modifyInfo.modifyPrice = modifyPrice;
				modifyInfo.modifyTriggerPrice = weituo.triggerPrice;
				modifyInfo.orderNo = weituo.orderNo;
				modifyInfo.orderNumber = weituo.tradeNumber;
				modifyInfo.orderPrice = weituo.tradePrice;
				modifyInfo.priceType = weituo.priceType;
				modifyInfo.tradeType = "1";
				modifyInfo.triggerPrice = weituo.triggerPrice;
				modifyInfo.userId = GlobalValues.CurrentUserStockHK;
				NetInfo netInfo = new NetInfo();
				netInfo.infoT = ((NetParent)modifyInfo).MyToString();
				netInfo.code = CommandCode.ModifyStockHK;
				// The envelope's exchange code comes from the current stock, not from the order.
				// It is also not cleared for StockAM, unlike the payload's exchange code above.
				netInfo.exchangeCode = stock.jiaoyisuo;
				netInfo.localSystemCode = weituo.localNo;
				netInfo.systemCode = weituo.systemNo;
				netInfo.accountNo = weituo.accountNo;
				netInfo.todayCanUse = FormTradeStockHK.userType;
				InfoData infoData = new InfoData();
				infoData.Info = netInfo;
				infoData.InfoType = InfoType.ModifyStockHK_Send_ModifyInfo;
				DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Routes a modify by the form's current stock market type. Any other market type,
		/// including StockCN and FuturesInner, raises nothing.
		/// </summary>
		public void doModifyOrder(WeiTuoInfo weituo, string modifyPrice)
		{
			try
			{
				if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
				{
					doModifyOrderFuturesOut(weituo, modifyPrice);
				}
				else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
				{
					doModifyOrderStockHK(weituo, modifyPrice);
				}
				else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
				{
					doModifyOrderStockHK(weituo, modifyPrice);
				}
				else if (stock.MarketType == GlobalConstants.MarketType_KRX)
				{
					doModifyOrderStockHK(weituo, modifyPrice);
				}
				else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
				{
					doModifyOrderStockHK(weituo, modifyPrice);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// e.X and e.Y are screen coordinates, so each cell's display rectangle is converted to
		/// screen before the hit test. Rows are scanned in order, then columns, and the scan stops
		/// at the first cell under the drop point.
		/// </summary>
		private void dataGridView_Order_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("拖拉下单窗体在列表上拖动区域操作");
				bool found = false;
				for (int i = 0; i < dataGridView_Order.RowCount; i++)
				{
					for (int j = 0; j < dataGridView_Order.ColumnCount; j++)
					{
						Rectangle cellDisplayRectangle = dataGridView_Order.GetCellDisplayRectangle(j, i, false);
						if (!dataGridView_Order.RectangleToScreen(cellDisplayRectangle).Contains(e.X, e.Y))
						{
							continue;
						}
						DataGridViewCell targetCell = dataGridView_Order.Rows[i].Cells[j];
						// Nothing is sent unless the drop lands in the same column the drag
						// started in, on a different row, and currValue parses to a non-zero
						// quantity.
						if ((object)currDragCell.OwningColumn == targetCell.OwningColumn && currDragCell.RowIndex != targetCell.RowIndex && GlobalFunctions.PaseInt(currValue) != 0)
						{
							string buySale = "";
							// The column's bound property decides the side. The matching loops
							// below compare each resting order's buySale with this value.
							if (targetCell.OwningColumn.DataPropertyName == "buyOrderVol")
							{
								buySale = GlobalConstants.TRADE_BUYSALE_BUY;
							}
							else if (targetCell.OwningColumn.DataPropertyName == "saleOrderVol")
							{
								buySale = GlobalConstants.TRADE_BUYSALE_SALE;
							}
							else
							{
								GlobalFunctions.logOperation("拖动的单元格不是买挂单和卖挂单列的，不能拖动下单");
							}
							// The source row gives the price the resting orders must match; the
							// target row gives the new price.
							DragOrderInfo sourceOrderInfo = currDragCell.OwningRow.DataBoundItem as DragOrderInfo;
							DragOrderInfo targetOrderInfo = targetCell.OwningRow.DataBoundItem as DragOrderInfo;
							if (sourceOrderInfo != null && targetOrderInfo != null)
							{
								// weiTuoInfo keeps the first matched order. A replacement order
								// takes its account and price type from it, and clientNo is drawn
								// only once, on that first match.
								WeiTuoInfo weiTuoInfo = null;
								string netCode = "";
								string userType = "";
								string clientNo = "";
								string userId = "";
								if (stock.MarketType == GlobalConstants.MarketType_StockHK)
								{
									userType = FormTradeStockHK.userType;
									userId = GlobalValues.CurrentUserStockHK;
									netCode = CommandCode.OrderStockHK;
									// Walks the resting-order list backwards. Every entry for this
									// code, side and decimal-equal price is handled, so several
									// orders at one price all move or are all cancelled.
									for (int idx = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList[idx];
										if (guaDanInfo.code == stock.code && GlobalFunctions.PaseDecimal(guaDanInfo.tradePrice) == GlobalFunctions.PaseDecimal(sourceOrderInfo.price) && guaDanInfo.buySale == buySale)
										{
											// An order is looked up by its exchange code and order
											// number, joined with the shared split character.
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberStockHK();
											}
											// When modifying is not allowed, each match is
											// cancelled here, and one new order is raised after
											// the loops.
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
								{
									userType = FormTradeStockCN.userType;
									userId = GlobalValues.CurrentUserStockCN;
									netCode = CommandCode.OrderStockHK;
									// The StockCN branch uses its own resting-order list and local
									// number sequence, but the same order command code as HK.
									for (int idx = GlobalValues.GuaDanDataListStockCN.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListStockCN[idx];
										if (guaDanInfo.code == stock.code && GlobalFunctions.PaseDecimal(guaDanInfo.tradePrice) == GlobalFunctions.PaseDecimal(sourceOrderInfo.price) && guaDanInfo.buySale == buySale)
										{
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberStockCN();
											}
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
								{
									netCode = CommandCode.OrderStockHK;
									userType = FormTradeStockAM.userType;
									userId = GlobalValues.CurrentUserStockAM;
									for (int idx = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = TradeDataManager.StockNASD.GuaDanDataList[idx];
										if (guaDanInfo.code == stock.code && GlobalFunctions.PaseDecimal(guaDanInfo.tradePrice) == GlobalFunctions.PaseDecimal(sourceOrderInfo.price) && guaDanInfo.buySale == buySale)
										{
											// In the StockAM branch, the lookup key uses the
											// current stock's exchange code instead of the resting
											// order's.
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(stock.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberStockAM();
											}
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
								{
									userType = FormTradeFutures.userType;
									userId = GlobalValues.CurrentUserFutures;
									netCode = CommandCode.ORDER;
									// The side string is turned into a BuySellDirection so the
									// source row can be asked whether it holds a stop order on
									// that side.
									BuySellDirection buySellDirection = (BuySellDirection)ZDExtensionMethods.Int(GlobalFunctions.getBuySaleByName(buySale));
									// If the source row holds a stop order on this side and the
									// target price is on the wrong side of the current price, a
									// message box is shown. Example: a buy stop dragged to 49 with
									// the current price at 50 warns. Processing still goes on
									// afterwards.
									if (sourceOrderInfo.ExistStopOrder(buySellDirection))
									{
										decimal currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.currPrice));
										string txtByKey = GlobalFunctions.getTxtByKey("Common_comboBox_common_order_default_orderPrice_1", null);
										decimal priceReal = targetOrderInfo.priceReal;
										if (buySellDirection == BuySellDirection.Buy)
										{
											if (priceReal <= currPrice && currPrice != 0m)
											{
												string[] contents = new string[1] { txtByKey };
												ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100163", contents));
											}
										}
										else if (priceReal >= currPrice && currPrice != 0m)
										{
											string[] contents2 = new string[1] { txtByKey };
											ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100166", contents2));
										}
									}
									for (int idx = GlobalValues.GuaDanDataList.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataList[idx];
										// Futures orders also match when their trigger price
										// equals the dragged price, so stop orders shown at their
										// trigger row are found.
										if (guaDanInfo.code == stock.code && guaDanInfo.buySale == buySale && (ZDExtensionMethods.Decimal(guaDanInfo.tradePrice) == ZDExtensionMethods.Decimal(sourceOrderInfo.price) || ZDExtensionMethods.Decimal(guaDanInfo.triggerPrice) == ZDExtensionMethods.Decimal(sourceOrderInfo.price)))
										{
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberFutures();
											}
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
								{
									userType = FormTradeFuturesCN.userType;
									userId = GlobalValues.CurrentUserFuturesInner;
									netCode = CommandCode.ORDER;
									for (int idx = GlobalValues.GuaDanDataListFuturesCN.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListFuturesCN[idx];
										if (guaDanInfo.code == stock.code && GlobalFunctions.PaseDecimal(guaDanInfo.tradePrice) == GlobalFunctions.PaseDecimal(sourceOrderInfo.price) && guaDanInfo.buySale == buySale)
										{
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberFuturesCN();
											}
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								else if (stock.MarketType == GlobalConstants.MarketType_KRX)
								{
									// KRX uses its own resting-order list and local numbers, but
									// the HK stock user, user type and command code.
									userType = FormTradeStockHK.userType;
									userId = GlobalValues.CurrentUserStockHK;
									netCode = CommandCode.OrderStockHK;
									for (int idx = TradeDataManager.StockKRX.GuaDanDataList.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = TradeDataManager.StockKRX.GuaDanDataList[idx];
										if (guaDanInfo.code == stock.code && GlobalFunctions.PaseDecimal(guaDanInfo.tradePrice) == GlobalFunctions.PaseDecimal(sourceOrderInfo.price) && guaDanInfo.buySale == buySale)
										{
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberStockKRX();
											}
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
								{
									// SGQ follows the same pattern as KRX, with the SGQ
									// resting-order list and local number sequence.
									userType = FormTradeStockHK.userType;
									userId = GlobalValues.CurrentUserStockHK;
									netCode = CommandCode.OrderStockHK;
									for (int idx = TradeDataManager.StockSGXQ.GuaDanDataList.Count - 1; idx >= 0; idx--)
									{
										GuaDanInfo guaDanInfo = TradeDataManager.StockSGXQ.GuaDanDataList[idx];
										if (guaDanInfo.code == stock.code && GlobalFunctions.PaseDecimal(guaDanInfo.tradePrice) == GlobalFunctions.PaseDecimal(sourceOrderInfo.price) && guaDanInfo.buySale == buySale)
										{
											WeiTuoInfo orderWeituo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
											if (weiTuoInfo == null)
											{
												weiTuoInfo = orderWeituo;
												clientNo = GlobalFunctions.getNextLocalNumberStockSGQ();
											}
											if (!canModifyOrder)
											{
												cancelOneWeituoInfo(orderWeituo, stock);
											}
											else
											{
												doModifyOrder(orderWeituo, targetOrderInfo.price);
											}
										}
									}
								}
								// With no matched order there is nothing to replace, so no new
								// order is raised.
								if (weiTuoInfo == null)
								{
									return;
								}
								// Cancel-and-replace: the new order asks for currValue at the
								// target row's price, under the locally numbered clientNo drawn
								// above.
								if (!canModifyOrder)
								{
									NetInfo netInfo = new NetInfo();
									netInfo.accountNo = weiTuoInfo.accountNo;
									netInfo.exchangeCode = stock.jiaoyisuo;
									netInfo.code = netCode;
									netInfo.clientNo = userId;
									netInfo.todayCanUse = userType;
									netInfo.localSystemCode = clientNo;
									OrderInfo orderInfo = new OrderInfo();
									orderInfo.exchangeCode = stock.jiaoyisuo;
									// StockAM sends an empty exchange code in the order payload,
									// as in the modify builders, while netInfo keeps
									// stock.jiaoyisuo.
									if (stock.MarketType == GlobalConstants.MarketType_StockAM)
									{
										orderInfo.exchangeCode = "";
									}
									orderInfo.code = stock.code;
									orderInfo.buySale = GlobalFunctions.getBuySaleByName(buySale);
									orderInfo.orderNumber = currValue;
									orderInfo.orderPrice = targetOrderInfo.price.ToString();
									orderInfo.priceType = weiTuoInfo.priceType;
									// The risk flag and validity are fixed values for every
									// dragged replacement order.
									orderInfo.FIsRiskOrder = "C";
									orderInfo.accountNo = netInfo.accountNo;
									orderInfo.validDate = "1";
									orderInfo.userId = netInfo.clientNo;
									netInfo.infoT = ((NetParent)orderInfo).MyToString();
									InfoData infoData = new InfoData();
									infoData.Info = netInfo;
									infoData.InfoType = InfoType.DragOrder_Send_OrderInfo;
									DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
								}
							}
						}
						// found is set as soon as the cell under the point has been located, even
						// if nothing was sent. This ends both loops.
						found = true;
						break;
					}
					if (found)
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Maps the market type to a cancel InfoType and raises the order itself as the event
		/// payload. KRX and SGQ reuse the HK cancel type. A null order or stock returns before
		/// anything is built.
		/// </summary>
		public void cancelOneWeituoInfo(WeiTuoInfo info, StockInfo stock)
		{
			try
			{
				if (info == null || stock == null)
				{
					return;
				}
				InfoData infoData = new InfoData();
				if (stock.MarketType == GlobalConstants.MarketType_StockHK)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoStockHK;
				}
				else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoStockCN;
				}
				else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoStockAM;
				}
				else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoFutures;
				}
				else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoFuturesInner;
				}
				else if (stock.MarketType == GlobalConstants.MarketType_KRX)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoStockHK;
				}
				else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
				{
					infoData.InfoType = InfoType.DragOrder_Send_CancelInfoStockHK;
				}
				infoData.Info = info;
				DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Handles a cell event on the grid. Only the buy and sell order-volume columns act, and
		/// only when the stock exists and istradeCan allows trading; otherwise the method returns,
		/// after showing istradeCan's message in that case.
		/// </summary>
		public void doCancelOrder(DataGridViewCellEventArgs e)
		{
			try
			{
				if (stock == null)
				{
					return;
				}
				if (dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName != "buyOrderVol" && dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName != "saleOrderVol")
				{
					return;
				}
				string message = "";
				if (!GlobalFunctions.istradeCan(stock, ref message))
				{
					MessageBox.Show(message);
					return;
				}
				string buySale = "";
				string orderVol = "";
				DragOrderInfo dragOrderInfo = dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo;
				string price = dragOrderInfo.price;
				if (dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "buyOrderVol")
				{
					// Here the side is set with the literals "1" and "2", not the buy/sell
					// constants used in the drag path.
					buySale = "1";
					orderVol = dragOrderInfo.buyOrderVol;
					// Row 0 does not cancel a single price. It runs the buy-side cancel button
					// handler and returns.
					if (e.RowIndex == 0)
					{
						button_cancelBuy_Click(null, null);
						return;
					}
				}
				else if (dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "saleOrderVol")
				{
					buySale = "2";
					orderVol = dragOrderInfo.saleOrderVol;
					// Row 0 on the sell column runs the sell-side cancel button handler instead.
					if (e.RowIndex == 0)
					{
						button_cancelSale_Click(null, null);
						return;
					}
				}
				// A price level whose volume is 0 or does not parse as a number is skipped.
				// Otherwise the price and side go to the two-argument doCancelOrder overload.
				if (GlobalFunctions.PaseInt(orderVol) > 0)
				{
					doCancelOrder(price, buySale);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
	}
}
