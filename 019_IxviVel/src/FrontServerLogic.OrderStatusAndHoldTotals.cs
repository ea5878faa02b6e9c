/*
 * Applies pushed order-status and position-status messages to the in-memory order and position
 * lists, then refreshes the views that show them. Each order handler parses an OrderStatusInfo
 * from the message text and finds the order by exchange and order number. It then calls
 * updateWeituoInfoByOrderStatusInfo, which ignores stale updates, sets the order's filled fields
 * and status, and routes the order to a market-specific view refresh. The position handler sends
 * futures updates to a position updater chosen by exchange, then refreshes strategy, hold-record
 * and chart views on the main form's thread. Messages whose order is not found yet go back on the
 * receive queue to be handled again.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ValneNia;
using FenneLio;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel;

namespace IxviVel
{
    public partial class FrontServerLogic
	{
		#region 最新订单状态及文字消息处理
		/// <summary>
		/// 收到最新的订单状态数据——（股）
		/// </summary>
		/// <param name="obj"></param>
		public void doReceivedResponseInfoLastOrderStatusStockKRX(NetInfo obj)
		{
			try
			{
				// The raw message text is parsed into a fresh OrderStatusInfo; any parse or lookup
				// exception is logged and the message is dropped.
				var responseInfo = new OrderStatusInfo();
				responseInfo.MyReadString(obj.infoT);

				//找到对应的委托单
				var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
				// Orders are keyed as exchange number, the shared split character, then order
				// number, so the lookup only matches if both parts are exactly as the order list
				// stored them.
				if (weituo != null)
				{
					var stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
					// Price precision is the instrument's money decimal count plus two, so an
					// instrument with 2 money decimals shows average fill prices with 4.
					var dotLen = GlobalFunctions.getMoneyDotLength(stock) + 2;

					updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
				}
				else
				{
					// The status may arrive before the order itself, so the message goes back on
					// the receive queue to be handled again once the order exists.
					main.frontServerObj.receiveDataQueue.Enqueue(obj);
					GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		/// <summary>
		/// 收到最新的订单状态数据——（股）
		/// </summary>
		/// <param name="obj"></param>
		public void doReceivedResponseInfoLastOrderStatusStockSGXQ(NetInfo obj)
		{
			try
			{
				// Same flow as the KRX handler: same key format, and instrument info is also
				// looked up with getStockInfoStockHK.
				var responseInfo = new OrderStatusInfo();
				responseInfo.MyReadString(obj.infoT);

				//找到对应的委托单
				var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
				if (weituo != null)
				{
					var stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
					var dotLen = GlobalFunctions.getMoneyDotLength(stock) + 2;

					updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
				}
				else
				{
					main.frontServerObj.receiveDataQueue.Enqueue(obj);
					GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		/// <summary>
		/// 收到最新的订单状态数据——交易所外
		/// </summary>
		/// <param name="obj"></param>
		public void doReceivedResponseInfoLastOrderStatusSpot(NetInfo obj)
		{
			try
			{
				var responseInfo = new OrderStatusInfo();
				responseInfo.MyReadString(obj.infoT);

				//找到对应的委托单
				var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo.Split('_')[0] + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
				if (weituo != null)
				{
					// Spot orders take their instrument info and precision from the spot gold
					// lookup instead of the stock lookup.
					var stock = GlobalFunctions.getStockInfoSpotGold(weituo.code);
					var dotLen = GlobalFunctions.getMoneyDotLength(stock) + 2;

					updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
				}
				else
				{
					main.frontServerObj.receiveDataQueue.Enqueue(obj);
					GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// 通过负责人最新订单状态参数修改委托数据并翻译委托状态
		/// </summary>
		/// <param name="responseInfo"></param>
		/// <param name="weituo"></param>
		private void updateWeituoInfoByOrderStatusInfo(OrderStatusInfo responseInfo, StockInfo stock, WeiTuoInfo weituo, int dotLen)
		{
			try
			{
				// A response reporting fewer fills than the order already has is stale and is
				// ignored. For example, okNumber 3 with filledNumber 2 returns here.
				if (GlobalFunctions.PaseInt(weituo.okNumber) > responseInfo.filledNumber)
				{
					return;
				}
				// A status of -1 skips the ordering check. Any other status is dropped if the
				// order's statusOrder is -1 or higher than the incoming one, so statuses only move
				// forward.
				if (responseInfo.status != -1)
				{
					if (weituo.statusOrder == -1 || weituo.statusOrder > responseInfo.status)
					{
						return;
					}
				}
				// The incoming status is recorded even when the status text below stays unchanged.
				weituo.statusOrder = responseInfo.status;

				#region 翻译状态
				// At this point the incoming fill count is either equal to okNumber or larger than
				// it; the equal case only changes the status text.
				if (GlobalFunctions.PaseInt(weituo.okNumber) == responseInfo.filledNumber)
				{
					// A zero fill count marks the order as cancelled only when the cancel flag is
					// "1" and the product type is not "S".
					if (responseInfo.filledNumber == 0)
					{
						//白银有时返回来的全部成交是0，则是异常状态，没操作，等待最新状态返回
						if (stock.productType != "S")
						{
							//没有成交数量，但撤委托
							if (responseInfo.isCanceled == "1")
								weituo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
						}
					}
					else
					{
						// tradeNumber and okNumber are compared as strings, so "5" equals "5" but
						// not "05".
						if (weituo.tradeNumber == weituo.okNumber)
						{
							weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
						}
						else
						{
							if (responseInfo.isCanceled == "1")
								weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
						}
					}
				}
				else//委托单成交数量和响应中成交数量不相等则说明是部分成交，部分成交逻辑如下
				{
					// A new fill count: store the formatted and raw average fill price and the new
					// fill count before choosing the status.
					weituo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledAdvPrice.ToString(), dotLen);
					weituo.ActOkAdvPrice = responseInfo.filledAdvPrice.ToString();
					weituo.okNumber = responseInfo.filledNumber.ToString();
					// Overfills are clamped. With tradeNumber "5" and filledNumber 7, okNumber
					// becomes "5" and later checks see a full fill.
					if (responseInfo.filledNumber > GlobalFunctions.PaseInt(weituo.tradeNumber))
					{
						GlobalFunctions.logReceived("收到的订单状态数据中成交量比委托量还大！OrderStatusInfo=" + responseInfo.MyToString());
						weituo.okNumber = weituo.tradeNumber;
					}
					//成交费用取所有成交记录求和，不能简单的用累加
					weituo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.filledTotalFee.ToString(), GlobalValues.moneyDotLen);
					// An order already cancelled-with-remainder only moves to fully filled;
					// otherwise its status is left as is.
					if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
					{
						//什么也不用做了，已经是对的了，比如现在的成交量为2，我操作了撤单余单，后台已经收到了2笔成交，但是还没收到撤单成功的信息，于是变成了2-未申报状态
						//撤单的时候就把委托量改成了1，所以这里判断全部成交即可
						if (weituo.tradeNumber == weituo.okNumber)
						{
							weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
						}
					}
					else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
					{
						//撤单后又有成交的情况
						if (weituo.tradeNumber == weituo.okNumber)
						{
							// After a full cancel, later fills turn the order into fully filled,
							// or into cancelled-with-remainder if some quantity was filled.
							weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
						}
						else if (responseInfo.filledNumber > 0)
						{
							weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
						}
					}
					else//已请求等情况
					{
						// Other states: a cancel flag gives fully filled or
						// cancelled-with-remainder. Without it, tradeNumber "5" with okNumber "4"
						// gives partial and okNumber "5" gives fully filled.
						if (responseInfo.isCanceled == "1")
						{
							if (weituo.tradeNumber == weituo.okNumber)
							{
								weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
							}
							else
							{
								weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
							}
						}
						else if (weituo.tradeNumber == weituo.okNumber)
						{
							weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
						}
						else
						{
							weituo.status = GlobalConstants.TRADE_STATUS_BUFEN;
						}
					}
				}
				#endregion

				//更新委托界面的数据
				if (stock.MarketType == GlobalConstants.MarketType_StockAM)
				{
					// The checks run top to bottom and the first match wins, so market-type checks
					// come before trade-type checks. An instrument matching none of them gets no
					// view refresh but still raises the event below.
					updateGuaDanDataByWeituoInfoStockAM(weituo, "insert");
				}
				else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
				{
					updateGuaDanDataByWeituoInfoStockHK(weituo, "insert");
				}
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    updateGuaDanDataByWeituoInfoStockCN(weituo, "insert");
                }
                else if (stock.TradeType == TradeType.FuturesInner)
                {
                    updateGuaDanDataINEByWeituoInfo(weituo);
                }
                else if (stock.TradeType == TradeType.Futures)
                {
                    updateGuaDanDataByWeituoInfo(weituo, "insert");
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    updateGuaDanDataInnerByWeituoInfo(weituo, "insert");
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
				{
					updateGuaDanDataByWeituoInfoSpotGold(weituo);
				}
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    updateGuaDanDataByWeituoInfoStockKRX(weituo, "insert");
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    updateGuaDanDataByWeituoInfoStockSGXQ(weituo, "insert");
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    updateGuaDanDataByWeituoInfoStock(weituo, "insert");
                }
                // Subscribers to OnOrderChanged receive the updated order after the view refresh,
                // including updates that changed only the fill fields.
                GlobalEvents.OrderEvent<WeiTuoInfo>.OnOrderChanged?.Invoke(this, new OrderChangedEventArgs<WeiTuoInfo> { Order = weituo });

                //操作成功要提示声音
                if (responseInfo.isCanceled == "1")
                {
                    // The cancel sound plays only when the cancel flag is set, the order has
                    // reached a cancelled state and the user setting equals "1".
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            // Playback is marshalled to the main form's thread through Invoke,
                            // which blocks this handler until it finishes.
                            main.Invoke(new Action(() =>
                            {
                                GlobalFunctions.playVoice(GlobalValues.canceledSoundPlayer, GlobalValues.canceledSoundFile);
                            }));
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#region 最新持仓状态及文字消息处理
		/// <summary>
		/// 收到最新的持仓状态数据
		/// </summary>
		/// <param name="responseInfo"></param>
		public bool doReceivedResponseInfoLastHoldStatus(NetInfo obj)
		{
			// Stays false if any step throws, so callers only see true after the views were
			// refreshed.
			var refreshHoldList = false;
			try
			{
				var responseInfo = new OrderStatusInfo();
				responseInfo.MyReadString(obj.infoT);

				//找合约，并获得小数点位数，并做相应的操作
				var heyue = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                // Instrument info for the chart lines is looked up by contract and exchange
                // together with the contract.
                var stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);

                // If no contract is found, reading its exchange below throws, and the method logs
                // the exception and returns false.
                var dotLen = GlobalFunctions.getMoneyDotLength(heyue) + 2;			//取2位小数
				// Inner futures use their own updater. Among the others, LME and the exchanges
				// that IsFuturesCNOut accepts also get separate updaters.
				if (GlobalFunctions.isInnerFuturesContract(heyue.FExchangeNo))
				{
					updateChicangTotalByOrderStatusInfoInner(responseInfo, heyue, dotLen);
				}
				else
				{
					if (responseInfo.exchangeNo != "LME")
					{
						if (ExchangeCode.IsFuturesCNOut(responseInfo.exchangeNo))
						{
							updateChicangTotalByOrderStatusInfoIne(responseInfo, heyue, dotLen);
						}
						else
						{
							updateChicangTotalByOrderStatusInfo(responseInfo, heyue, dotLen);
						}
					}
					else
					{
						updateChicangTotalByOrderStatusInfo_LME(responseInfo, heyue, dotLen);
					}

					//做市商的逻辑
					var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
					// Only orders whose local number lacks the market-maker prefix refresh the
					// trigger snapshots.
					if (weituo != null && !weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
					{
						if (responseInfo.filledNumber > 0 && FormMakerMain.Instance != null)
						{
							// Each trigger whose futures code and exchange match the order takes a
							// new snapshot of the buy and sell holdings after the fill.
							for (int i = 0; i < FormMakerMain.Instance.trigger.needTriggerList.Count; i++)
							{
								var needTrigger = FormMakerMain.Instance.trigger.needTriggerList[i];
								if (needTrigger.marketFuture.code == weituo.code && needTrigger.marketFuture.jiaoyisuo == weituo.jiaoyisuo_code)
								{
									needTrigger.oldHoldVolBuyFuture = GlobalFunctions.getHoldVolFuture(needTrigger.marketFuture, GlobalConstants.TRADE_BUYSALE_BUY);
									needTrigger.oldHoldVolSaleFuture = GlobalFunctions.getHoldVolFuture(needTrigger.marketFuture, GlobalConstants.TRADE_BUYSALE_SALE);
								}
							}
						}
					}
				}
                // All view work runs on the main form's thread. The inner-futures path skips the
                // market-maker step but still reaches these refreshes.
                main.Invoke(new Action(() =>
				{
                    if (FormStrategy.StrategyForm != null)
                    {
                        StrategyHandle.LoadHoldDataList();//更新策略平仓单列表管理数据
                    }

					if (GlobalEvents.OnUpdateHoldRecord != null)
					{
						GlobalEvents.OnUpdateHoldRecord(this, TradeType.Stock);                                  //更新持仓记录
					}

                    //更新分时图资金仓位信息
                    foreach (FormInterface module in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (module is FormPicMinute)
                        {
                            (module as FormPicMinute).DrawHoldLine(stock);
                            (module as FormPicMinute).DrawWeiTuoLine(stock);                           
                        }
                    }
                }));                
				// Set only after the synchronous Invoke returns, so a refresh that throws also
				// leaves the result false.
				refreshHoldList = true;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			// The bool tells the caller whether the hold list was updated and redrawn.
			return refreshHoldList;
		}

		/// <summary>
		/// 通过负责人最新订单状态参数修改持仓数据
		/// </summary>
		/// <param name="responseInfo"></param>
		/// <param name="heyue"></param>
		/// <param name="dotLen"></param>
		private void updateChicangTotalByOrderStatusInfo(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
		{
			try
			{
				//这里要用一个标记，表示现在要用的就是“外面的”，是在响应之后，Action线程执行的时候决定增加还是删除的，而不是在别的线程中
				bool needAdd = false;
				// chicangTotal is the displayed position row and chicangTotalMemo its companion in
				// chicangTotalList. Both are found by contract code only, not by exchange.
				bool needDel = false;
				ChiCangInfo chicangTotal = null;
				ChiCangInfo chicangTotalMemo = null;
				// Each list is searched under its own lock, so the two lookups are not atomic with
				// each other.
				lock (GlobalValues.ChiCangDataList)
				{
					chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo);
				}
				lock (GlobalValues.chicangTotalList)
				{
					chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo);
				}
				// Existing rows are changed in place. Only removing a closed position or adding a
				// new one is deferred to the main thread below.
				if (chicangTotal != null)
				{
					// An older status than the row's is ignored; an equal status is applied again.
					if (chicangTotal.status > responseInfo.status)
					{
						return;
					}
					chicangTotal.status = responseInfo.status;
					// Zero on both sides means the position is closed: the row is zeroed and then
					// removed from all three lists.
					if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0)
					{
						chicangTotal.totalHoldBuyNumber = "0";
						chicangTotal.totalHoldBuyAdvPrice = "0";
						chicangTotal.totalHoldSaleNumber = "0";
						chicangTotal.totalHoldSaleAdvPrice = "0";
						needDel = true;
					}
					else
					{
						// The display row gets prices rounded to dotLen, while the companion row
						// below keeps the unrounded values.
						chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
						chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
						chicangTotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
						chicangTotal.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();

						// Direction, open price and margin come from the buy side whenever any buy
						// quantity is held, otherwise from the sell side. So 2 long and 1 short is
						// shown as a buy.
						if (responseInfo.buyHoldNumber > 0)
						{
							chicangTotal.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
							chicangTotal.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
							chicangTotal.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
						}
						else
						{
							chicangTotal.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
							chicangTotal.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
							chicangTotal.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
						}


						// The companion row copies the display row's already rounded open price
						// and margin.
						if (chicangTotalMemo != null)
						{
							chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ToString();
							chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
							chicangTotalMemo.openPrice = chicangTotal.openPrice.ToString();
							chicangTotalMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ToString();
							chicangTotalMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
							chicangTotalMemo.status = responseInfo.status;
							chicangTotalMemo.holdMargin = chicangTotal.holdMargin;
						}
					}					
				}
				else
				{
					// A new row is built only when something is held.
					if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0)
					{
						//仓位已空，并且没有对应外盘仓位，则不用再操作后面所有数量设置
						return;
					}
					// The new position's companion row is filled in first, and the display row is
					// a clone of it.
					needAdd = true;
					var stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
					chicangTotalMemo = new ChiCangInfo();
					chicangTotalMemo.dotLen = dotLen;
					chicangTotalMemo.code = responseInfo.contractNo;
					chicangTotalMemo.jiaoyisuo_code = responseInfo.exchangeNo;
					chicangTotalMemo.accountNo = responseInfo.accountNo;
					chicangTotalMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
					chicangTotalMemo.currencyNo = heyue.CommodityFCurrencyNo;
					chicangTotalMemo.currencyName = stock.currencyNo;
					chicangTotalMemo.name = stock.name;
					chicangTotalMemo.tradeAddress = stock.jiaoyisuo;
					chicangTotalMemo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
					chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
					chicangTotalMemo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
					chicangTotalMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();

					if (responseInfo.buyHoldNumber > 0)
					{
						chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
						chicangTotalMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
						chicangTotalMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
					}
					else
					{
						chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
						chicangTotalMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
						chicangTotalMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
					}
					chicangTotalMemo.status = responseInfo.status;
					// The clone keeps the display row and its companion as separate objects, so
					// later in-place updates can write different precision to each.
					chicangTotal = cloneChiCangInfo(chicangTotalMemo);
				}
				// Invoke waits for the add or remove to finish on the main thread. After adding,
				// market data is requested again, presumably so the new contract gets quotes.
				main.Invoke(new Action(() =>
				{
					if (needAdd)
					{
						addChicangTotalData(chicangTotal, chicangTotalMemo);

						GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
					}
					else if (needDel)
					{
						// The removal takes each list's lock in turn. The companion row is removed
						// only if one was found.
						lock (GlobalValues.ChiCangDataList)
						{
							GlobalValues.ChiCangDataList.Remove(chicangTotal);
						}
						lock (TradeDataManager.Futures.HoldTotalList)
						{
							TradeDataManager.Futures.HoldTotalList.Remove(chicangTotal);
						}
						if (chicangTotalMemo != null)
						{
							lock (GlobalValues.chicangTotalList)
							{
								GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
							}
						}
					}
				}));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		#endregion
	}
}
