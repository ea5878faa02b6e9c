/*
 * Turns a two-leg self-defined strategy trigger into two linked order records, routes each to one
 * of two send paths, and attaches timed follow-up actions. do_order_for_selfstrategy2 validates
 * and fills each leg, then registers both in lookup dictionaries and display lists on the UI
 * thread. Each leg that passes its checks is then sent on a background task.
 * generateOrderInfoByWeituoInfo builds the network message for the front-server path. The add*
 * helpers keep one StrategyWeiTuoLogic per order in strategyWeituoLogicList, shared under its
 * lock, and start the requested timer on it.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VelnoVik;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{
	public partial class StrategyTriggerLogic
	{
		/// <summary>
		/// Both legs go through the same steps: look up the contract, build the record, set price
		/// and volume, choose the route and account, then register. A leg that fails a login or
		/// open/close check is still registered with a failure status but is not sent. Only the
		/// first leg's contract and record failures stop the method before the second leg is built.
		/// </summary>
		public void do_order_for_selfstrategy2(StockInfo stockInfoStrategy, StrategyCombination strategyInfo, StrategyDetailDef detailInfo, WeiTuoInfo weituoInfoStrategy, decimal orderPrice, int orderNumber, WeiTuoInfo zhudongWeituo, bool isSafeOrder, bool isDirectOrder, bool isZhuiDan, StrategyDetailDef detailInfo2, decimal orderPrice2, int orderNumber2)
		{
            try
			{
				// The trigger flag is read only on the strategy record, so a strategy already
				// marked triggered produces no legs at all.
				if (weituoInfoStrategy.triggeredFlag)
				{
					GlobalFunctions.logTradeData("策略已经触发过了！", null, null);
					return;
				}
				StockInfo stockByStrategyDetailInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(detailInfo);
				if (stockByStrategyDetailInfo == null)
				{
					GlobalFunctions.logTradeData("策略明细和约行情不存在！code=" + detailInfo.code, null, null);
					return;
				}
				// Decimal places come from the leg's own contract, not the strategy contract, so
				// each leg's price is rounded to its own tick format.
				int moneyDotLength = GlobalFunctions.getMoneyDotLength(stockByStrategyDetailInfo, 0m);
				WeiTuoInfo weiTuoInfo = initStrategyDetailOrderWeituoInfo(weituoInfoStrategy, stockInfoStrategy, stockByStrategyDetailInfo, detailInfo);
				if (weiTuoInfo == null)
				{
					GlobalFunctions.logTradeData("策略明细和约初始化委托数据失败！code=" + detailInfo.code, null, null);
					return;
				}
				if (isSafeOrder)
				{
					weiTuoInfo.isSafeOrder = true;
				}
				// For a passive leg tied to an active order, strategyId becomes
				// "id;orderNo;safeFlag". For example, id "S1", active order "88" and a safe active
				// order give "S1;88;1".
				if (detailInfo.orderType == GlobalConstants.MODAL_BEIDONG && zhudongWeituo != null)
				{
					object obj = weiTuoInfo.strategyId;
					weiTuoInfo.strategyId = obj + ";" + zhudongWeituo.orderNo + ";" + (zhudongWeituo.isSafeOrder ? "1" : "0");
				}
				if (!isDirectOrder)
				{
					weiTuoInfo.isDirectOrder = false;
				}
				// Price is set from the decimal first and then reformatted. For example, 3500 with
				// 1 decimal place becomes the formatted "3500.0" string, assuming getFormatMoney
				// pads to the given length.
				weiTuoInfo.tradeNumber = orderNumber.ToString();
				weiTuoInfo.tradePrice = orderPrice.ToString();
				weiTuoInfo.tradePrice = GlobalFunctions.getFormatMoney(weiTuoInfo.tradePrice, moneyDotLength);
				// Market orders on domestic futures or energy contracts get their data rewritten
				// by updateInnerMarketOrderData. Other market orders simply get an empty price
				// string.
				if ((GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo) || GlobalFunctions.isInnerContractNengYuan(stockByStrategyDetailInfo.jiaoyisuo)) && weituoInfoStrategy.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
				{
					updateInnerMarketOrderData(ref weiTuoInfo, stockByStrategyDetailInfo);
				}
				else if (weiTuoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
				{
					weiTuoInfo.tradePrice = "";
				}
				weiTuoInfo.strategyWeituoInfo = weituoInfoStrategy;
				weiTuoInfo.zhudongWeituoInfo = zhudongWeituo;
				NetInfo netInfo = null;
				bool canSend = true;
				// Domestic futures with InnerTradeFlag off take the CITT route. That route uses
				// the domestic account and a domestic local number, builds no NetInfo, and does
				// not enter the lookup dictionaries.
				if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo) && !GlobalValues.InnerTradeFlag)
				{
					if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
					{
						weiTuoInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weiTuoInfo.responseInfo = "没有登录内盘不能交易";
						canSend = false;
						GlobalFunctions.logTradeData("没有登录国内期货，策略下单失败！", null, null);
					}
					// A local number is assigned even when the login check above failed, so the
					// failed record still has a key in the display lists.
					weiTuoInfo.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
					weiTuoInfo.accountNo = GlobalValues.CurrentUserFuturesInner;
					weiTuoInfo.addReduce = weituoInfoStrategy.addReduce;
					// addReduce is seeded from the strategy and then resolved into an actual
					// open/close direction. An empty result means close-today and close-yesterday
					// cannot be told apart, and the leg is blocked.
					weiTuoInfo.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weiTuoInfo);
					if (GlobalFunctions.isNull(weiTuoInfo.addReduce))
					{
						canSend = false;
						weiTuoInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weiTuoInfo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
						GlobalFunctions.logTradeData("国内期货开平判断不了，策略下单失败！", null, null);
					}
				}
				else
				{
					// This branch covers every contract not on the CITT route, including domestic
					// ones when InnerTradeFlag is on. All of them need the futures login.
					if (GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
					{
						weiTuoInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weiTuoInfo.responseInfo = "该用户当前不能交易";
						canSend = false;
						GlobalFunctions.logTradeData("没有登录国际期货，策略下单失败！", null, null);
					}
					if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo) || GlobalFunctions.isInnerContractNengYuan(stockByStrategyDetailInfo.jiaoyisuo))
					{
						weiTuoInfo.addReduce = weituoInfoStrategy.addReduce;
						weiTuoInfo.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weiTuoInfo);
						if (GlobalFunctions.isNull(weiTuoInfo.addReduce))
						{
							canSend = false;
							weiTuoInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
							weiTuoInfo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
							GlobalFunctions.logTradeData("国内期货开平判断不了，策略下单失败！", null, null);
						}
						weiTuoInfo.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
					}
					else
					{
						weiTuoInfo.localNo = GlobalFunctions.getNextLocalNumberFutures();
					}
					// The message is built after localNo and addReduce are final, because both are
					// copied into it.
					netInfo = generateOrderInfoByWeituoInfo(weiTuoInfo);
					// Registering by localNo lets later responses find this record. The
					// ContainsKey check keeps an existing entry from being replaced.
					if (!GlobalValues.weituoDataDicLocal.ContainsKey(weiTuoInfo.localNo))
					{
						GlobalValues.weituoDataDicLocal.TryAdd(weiTuoInfo.localNo, weiTuoInfo);
					}
					// Domestic-exchange orders are also put in the inner dictionary, keyed by the
					// same local number.
					if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo.jiaoyisuo) && !GlobalValues.weituoDataDicInner.ContainsKey(weiTuoInfo.localNo))
					{
						GlobalValues.weituoDataDicInner.TryAdd(weiTuoInfo.localNo, weiTuoInfo);
					}
				}
				// The second leg repeats the first leg's steps with detailInfo2, orderPrice2 and
				// orderNumber2.
				StockInfo stockByStrategyDetailInfo2 = GlobalFunctions.getStockInfoByStrategyDetailInfo(detailInfo2);
				if (stockByStrategyDetailInfo2 == null)
				{
					GlobalFunctions.logTradeData("策略明细和约行情不存在！code=" + detailInfo2.code, null, null);
					return;
				}
				int moneyDotLength2 = GlobalFunctions.getMoneyDotLength(stockByStrategyDetailInfo2, 0m);
				WeiTuoInfo weiTuoInfo2 = initStrategyDetailOrderWeituoInfo(weituoInfoStrategy, stockInfoStrategy, stockByStrategyDetailInfo2, detailInfo2);
				if (weiTuoInfo2 == null)
				{
					GlobalFunctions.logTradeData("策略明细和约初始化委托数据失败！code=" + detailInfo2.code, null, null);
					return;
				}
				if (isSafeOrder)
				{
					weiTuoInfo2.isSafeOrder = true;
				}
				// The second leg decides it is passive by model == 2, while the first leg compares
				// orderType with MODAL_BEIDONG.
				if (detailInfo2.model == 2 && zhudongWeituo != null)
				{
					object oldStrategyId = weiTuoInfo2.strategyId;
					weiTuoInfo2.strategyId = oldStrategyId + ";" + zhudongWeituo.orderNo + ";" + (zhudongWeituo.isSafeOrder ? "1" : "0");
				}
				if (!isDirectOrder)
				{
					weiTuoInfo2.isDirectOrder = false;
				}
				weiTuoInfo2.tradeNumber = orderNumber2.ToString();
				weiTuoInfo2.tradePrice = orderPrice2.ToString();
				weiTuoInfo2.tradePrice = GlobalFunctions.getFormatMoney(weiTuoInfo2.tradePrice, moneyDotLength2);
				if ((GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo2) || GlobalFunctions.isInnerContractNengYuan(stockByStrategyDetailInfo2.jiaoyisuo)) && weituoInfoStrategy.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
				{
					updateInnerMarketOrderData(ref weiTuoInfo2, stockByStrategyDetailInfo2);
				}
				else if (weiTuoInfo2.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
				{
					weiTuoInfo2.tradePrice = "";
				}
				weiTuoInfo2.strategyWeituoInfo = weituoInfoStrategy;
				weiTuoInfo2.zhudongWeituoInfo = zhudongWeituo;
				NetInfo netInfo2 = null;
				bool canSend2 = true;
				if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo2) && !GlobalValues.InnerTradeFlag)
				{
					if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
					{
						weiTuoInfo2.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weiTuoInfo2.responseInfo = "没有登录内盘不能交易";
						canSend2 = false;
						GlobalFunctions.logTradeData("没有登录国内期货，策略下单失败！", null, null);
					}
					weiTuoInfo2.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
					weiTuoInfo2.accountNo = GlobalValues.CurrentUserFuturesInner;
					weiTuoInfo2.addReduce = weituoInfoStrategy.addReduce;
					weiTuoInfo2.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weiTuoInfo2);
					if (GlobalFunctions.isNull(weiTuoInfo2.addReduce))
					{
						canSend2 = false;
						weiTuoInfo2.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weiTuoInfo2.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
						GlobalFunctions.logTradeData("国内期货开平判断不了，策略下单失败！", null, null);
					}
				}
				else
				{
					if (GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
					{
						weiTuoInfo2.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weiTuoInfo2.responseInfo = "该用户当前不能交易";
						canSend2 = false;
						GlobalFunctions.logTradeData("没有登录国际期货，策略下单失败！", null, null);
					}
					if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo2.jiaoyisuo) || GlobalFunctions.isInnerContractNengYuan(stockByStrategyDetailInfo2.jiaoyisuo))
					{
						weiTuoInfo2.addReduce = weituoInfoStrategy.addReduce;
						weiTuoInfo2.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weiTuoInfo2);
						if (GlobalFunctions.isNull(weiTuoInfo2.addReduce))
						{
							canSend2 = false;
							weiTuoInfo2.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
							weiTuoInfo2.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
							GlobalFunctions.logTradeData("国内期货开平判断不了，策略下单失败！", null, null);
						}
						weiTuoInfo2.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
					}
					else
					{
						weiTuoInfo2.localNo = GlobalFunctions.getNextLocalNumberFutures();
					}
					netInfo2 = generateOrderInfoByWeituoInfo(weiTuoInfo2);
					if (!GlobalValues.weituoDataDicLocal.ContainsKey(weiTuoInfo2.localNo))
					{
						GlobalValues.weituoDataDicLocal.TryAdd(weiTuoInfo2.localNo, weiTuoInfo2);
					}
					if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo2.jiaoyisuo) && !GlobalValues.weituoDataDicInner.ContainsKey(weiTuoInfo2.localNo))
					{
						GlobalValues.weituoDataDicInner.TryAdd(weiTuoInfo2.localNo, weiTuoInfo2);
					}
				}
				// Each leg points to the other through beidongWeituoInfo2, so code holding either
				// order can reach its partner.
				weiTuoInfo.beidongWeituoInfo2 = weiTuoInfo2;
				weiTuoInfo2.beidongWeituoInfo2 = weiTuoInfo;
				// Invoke runs the list updates on the UI thread and waits for them to finish. That
				// way both records are visible before any send task starts.
				main.Invoke((Action)delegate
				{
					lock (weituoInfoStrategy.WeiTuoDataList)
					{
						// The order index is computed against the list before insertion. Both legs
						// go in at index 0, so the second leg ends up above the first (newest
						// first).
						GlobalFunctions.setWeiTuoInfoOrderIndex(weiTuoInfo, weituoInfoStrategy.WeiTuoDataList);
						weituoInfoStrategy.WeiTuoDataList.Insert(0, weiTuoInfo);
						GlobalFunctions.setWeiTuoInfoOrderIndex(weiTuoInfo2, weituoInfoStrategy.WeiTuoDataList);
						weituoInfoStrategy.WeiTuoDataList.Insert(0, weiTuoInfo2);
					}
					// Each leg goes into exactly one global list, checked in this order: energy
					// exchange, then domestic futures, then the general futures list.
					if (GlobalFunctions.isInnerContractNengYuan(stockByStrategyDetailInfo.jiaoyisuo))
					{
						lock (GlobalValues.WeiTuoDataListIne)
						{
							GlobalValues.WeiTuoDataListIne.Insert(0, weiTuoInfo);
						}
					}
					else if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo))
					{
						lock (GlobalValues.WeiTuoDataListFuturesCN)
						{
							GlobalValues.WeiTuoDataListFuturesCN.Insert(0, weiTuoInfo);
						}
					}
					else
					{
						lock (GlobalValues.WeiTuoDataList)
						{
							GlobalValues.WeiTuoDataList.Insert(0, weiTuoInfo);
						}
					}
					if (GlobalFunctions.isInnerContractNengYuan(stockByStrategyDetailInfo2.jiaoyisuo))
					{
						lock (GlobalValues.WeiTuoDataListIne)
						{
							GlobalValues.WeiTuoDataListIne.Insert(0, weiTuoInfo2);
						}
					}
					else if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo2))
					{
						lock (GlobalValues.WeiTuoDataListFuturesCN)
						{
							GlobalValues.WeiTuoDataListFuturesCN.Insert(0, weiTuoInfo2);
						}
					}
					else
					{
						lock (GlobalValues.WeiTuoDataList)
						{
							GlobalValues.WeiTuoDataList.Insert(0, weiTuoInfo2);
						}
					}
				});
				// Sending runs on a background task so the network call does not block the caller.
				// logOrder runs right after the task starts, not after the send completes.
				if (canSend)
				{
					Task orderTask = new Task(delegate
					{
						// The route test repeats the earlier one: CITT's requestOrder takes the
						// record itself, and the other path sends the prebuilt NetInfo.
						if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo) && !GlobalValues.InnerTradeFlag)
						{
							main.frontServerConnectionObj_CITT.requestOrder(weiTuoInfo);
						}
						else
						{
							main.mainLogicObj.SendDataToFrontServer(netInfo, false, true);
						}
					});
					orderTask.Start();
					logOrder(weiTuoInfo, strategyInfo, detailInfo, StrategyActionType.BeiDongOrder, "", "");
					// A chase order is only tracked for fill in the contract's
					// ZhuiDanOrderIsFilledList. The automatic timers and stop-loss below apply
					// only to non-chase orders.
					if (!isZhuiDan)
					{
						// A timed chase is scheduled only for a passive leg (model 2) with a
						// positive wait and non-negative slippage. addTaskTimeOrder runs on its
						// own task.
						if (detailInfo.model == 2 && strategyInfo.autoGuaDanSeconds > 0 && strategyInfo.autoZhuiBeiDongDots >= 0)
						{
							Task timeOrderTask = new Task(delegate
							{
								addTaskTimeOrder(weiTuoInfo, strategyInfo.autoGuaDanSeconds);
							});
							timeOrderTask.Start();
							GlobalFunctions.logTradeData("设置了被动腿定时追单：时间=" + strategyInfo.autoGuaDanSeconds + "；滑点数=" + strategyInfo.autoZhuiBeiDongDots, null, null);
						}
						// The stop-loss point count is stored on the order, and the order is added
						// to its contract's zhisunOrderList under that list's lock.
						if (detailInfo.model == 2 && strategyInfo.autoZhiSunDot > 0 && strategyInfo.autoZhiSunZhuiBeiDongDots >= 0)
						{
							weiTuoInfo.ZhiSunOrder = strategyInfo.autoZhiSunDot;
							lock (stockByStrategyDetailInfo.zhisunOrderList)
							{
								stockByStrategyDetailInfo.zhisunOrderList.Add(weiTuoInfo);
							}
							GlobalFunctions.logTradeData("设置了被动腿止损追单：止损点数=" + strategyInfo.autoZhiSunDot + "；滑点数=" + strategyInfo.autoZhiSunZhuiBeiDongDots, null, null);
						}
						// The single-leg reminder is set up if either manual threshold (chase or
						// close-active) has a value.
						if (detailInfo.model == 2 && (!GlobalFunctions.isNull(strategyInfo.manualPingZhuDongBeyondNum) || !GlobalFunctions.isNull(strategyInfo.manualZhuiDanBeyondNum)))
						{
							addTaskTimeNotify(weiTuoInfo);
							GlobalFunctions.logTradeData("设置了被动腿10秒后单腿提示：手动追单滑点数=" + strategyInfo.manualZhuiDanBeyondNum + "；手动平主动滑点数=" + strategyInfo.manualPingZhuDongBeyondNum, null, null);
						}
					}
					else
					{
						lock (stockByStrategyDetailInfo.ZhuiDanOrderIsFilledList)
						{
							stockByStrategyDetailInfo.ZhuiDanOrderIsFilledList.Add(weiTuoInfo);
						}
					}
				}
				else
				{
					// A leg blocked before sending is passed to
					// updateStrategyOrderDataByDetailWeiTuoInfo so the strategy's own data
					// reflects its failure status.
					updateStrategyOrderDataByDetailWeiTuoInfo(weiTuoInfo);
				}
				// The second leg is sent and scheduled independently; its send does not depend on
				// whether the first leg was sent.
				if (canSend2)
				{
					Task task = new Task(delegate
					{
						if (GlobalFunctions.isInnerFuturesContract(stockByStrategyDetailInfo2) && !GlobalValues.InnerTradeFlag)
						{
							main.frontServerConnectionObj_CITT.requestOrder(weiTuoInfo2);
						}
						else
						{
							main.mainLogicObj.SendDataToFrontServer(netInfo2, false, true);
						}
					});
					task.Start();
					logOrder(weiTuoInfo2, strategyInfo, detailInfo2, StrategyActionType.BeiDongOrder, "", "");
					if (!isZhuiDan)
					{
						if (detailInfo2.model == 2 && strategyInfo.autoGuaDanSeconds > 0 && strategyInfo.autoZhuiBeiDongDots >= 0)
						{
							Task task2 = new Task(delegate
							{
								addTaskTimeOrder(weiTuoInfo2, strategyInfo.autoGuaDanSeconds);
							});
							task2.Start();
							GlobalFunctions.logTradeData("设置了被动腿定时追单：时间=" + strategyInfo.autoGuaDanSeconds + "；滑点数=" + strategyInfo.autoZhuiBeiDongDots, null, null);
						}
						if (detailInfo2.model == 2 && strategyInfo.autoZhiSunDot > 0 && strategyInfo.autoZhiSunZhuiBeiDongDots >= 0)
						{
							weiTuoInfo2.ZhiSunOrder = strategyInfo.autoZhiSunDot;
							lock (stockByStrategyDetailInfo2.zhisunOrderList)
							{
								stockByStrategyDetailInfo2.zhisunOrderList.Add(weiTuoInfo2);
							}
							GlobalFunctions.logTradeData("设置了被动腿止损追单：止损点数=" + strategyInfo.autoZhiSunDot + "；滑点数=" + strategyInfo.autoZhiSunZhuiBeiDongDots, null, null);
						}
						if (detailInfo2.model == 2 && (!GlobalFunctions.isNull(strategyInfo.manualPingZhuDongBeyondNum) || !GlobalFunctions.isNull(strategyInfo.manualZhuiDanBeyondNum)))
						{
							addTaskTimeNotify(weiTuoInfo2);
							GlobalFunctions.logTradeData("设置了被动腿10秒后单腿提示：手动追单滑点数=" + strategyInfo.manualZhuiDanBeyondNum + "；手动平主动滑点数=" + strategyInfo.manualPingZhuDongBeyondNum, null, null);
						}
					}
					else
					{
						lock (stockByStrategyDetailInfo2.ZhuiDanOrderIsFilledList)
						{
							stockByStrategyDetailInfo2.ZhuiDanOrderIsFilledList.Add(weiTuoInfo2);
						}
					}
				}
				else
				{
					updateStrategyOrderDataByDetailWeiTuoInfo(weiTuoInfo2);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Copies a WeiTuoInfo into an OrderInfo, serialises it into an ORDER NetInfo keyed by the
		/// local number, and writes the chosen account and addReduce back onto the record. Returns
		/// null if any step throws.
		/// </summary>
		public NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
		{
            try
			{
				OrderInfo orderInfo = new OrderInfo();
				// The user id always comes from the futures login, whatever the contract's
				// exchange.
				orderInfo.userId = GlobalValues.CurrentUserFutures;
				orderInfo.FIsRiskOrder = "C";
				orderInfo.strategyId = weituo.strategyId;
				orderInfo.htsType = "SELFDEFINE";
				// The account is the first funds entry in the order's currency that is not the
				// base account. The energy-exchange funds list is tried only if none is found; if
				// both miss, accountNo keeps the OrderInfo default.
				ZiJinInfo ziJinInfo = (from p in GlobalValues.ZiJinDataList
				where p.currencyNo == weituo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo
				select p).FirstOrDefault();
				if (ziJinInfo != null)
				{
					orderInfo.accountNo = ziJinInfo.accountNo;
				}
				else
				{
					ziJinInfo = (from p in GlobalValues.ZiJinDataINEList
					where p.currencyNo == weituo.currencyNo && p.accountNo != GlobalConstants.baseAccountNoINE
					select p).FirstOrDefault();
					if (ziJinInfo != null)
					{
						orderInfo.accountNo = ziJinInfo.accountNo;
					}
				}
				orderInfo.exchangeCode = weituo.jiaoyisuo_code;
				// An exchange code equal to the strategy name is replaced by the strategy code
				// before sending.
				if (orderInfo.exchangeCode == GlobalConstants.STARTEGY_NAME)
				{
					orderInfo.exchangeCode = GlobalConstants.STARTEGY_CODE;
				}
				orderInfo.code = weituo.code;
				orderInfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
				orderInfo.orderNumber = weituo.tradeNumber;
				orderInfo.orderPrice = weituo.tradePrice;
				orderInfo.tradeType = weituo.fillType;
				orderInfo.priceType = weituo.priceType;
				orderInfo.triggerPrice = weituo.triggerPrice;
				orderInfo.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
				orderInfo.MaxShow = weituo.MaxShow;
				orderInfo.MinQty = weituo.MinQty;
				NetInfo netInfo2 = new NetInfo
				{
					code = CommandCode.ORDER,
					localSystemCode = weituo.localNo,
					accountNo = orderInfo.accountNo,
					exchangeCode = orderInfo.exchangeCode,
					todayCanUse = FormTradeFutures.userType
				};
				// For price types "2" and "4", the record's price is cleared only after it was
				// copied into orderInfo, so the outgoing message still carries the earlier price
				// string.
				if (weituo.priceType == "2" || weituo.priceType == "4")
				{
					weituo.tradePrice = "";
				}
				// The record's account is overwritten with the one chosen above, which can differ
				// from any account set earlier.
				weituo.accountNo = orderInfo.accountNo;
				// Only domestic and energy-exchange orders send an open/close flag. For other
				// contracts the record's addReduce is cleared and orderInfo.addReduce is left
				// unset.
				if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code))
				{
					orderInfo.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
				}
				else
				{
					weituo.addReduce = "";
				}
				// The message body is the MyToString form of orderInfo, built last so it includes
				// addReduce.
				netInfo2.infoT = orderInfo.MyToString();
				return netInfo2;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return null;
			}
		}

		/// <summary>
		/// Finds or creates the StrategyWeiTuoLogic for this order and starts its timed single-leg
		/// reminder.
		/// </summary>
		public void addTaskTimeNotify(WeiTuoInfo weituo)
		{
            try
			{
				StrategyWeiTuoLogic strategyWeiTuoLogic = null;
				lock (strategyWeituoLogicList)
				{
					// The lookup matches with ==. The find-or-add runs under the list lock so two
					// threads cannot create two helpers for one order.
					strategyWeiTuoLogic = (from p in strategyWeituoLogicList
					where p.weituo == weituo
					select p).FirstOrDefault();
					if (strategyWeiTuoLogic == null)
					{
						strategyWeiTuoLogic = new StrategyWeiTuoLogic();
						strategyWeiTuoLogic.weituo = weituo;
						strategyWeiTuoLogic.server = main.frontServerObj;
						strategyWeituoLogicList.Add(strategyWeiTuoLogic);
					}
				}
				// The timer call runs outside the lock, so a slow start does not hold up other
				// orders' lookups.
				strategyWeiTuoLogic.TaskTimeNotify();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Uses the same find-or-create as addTaskTimeNotify and then starts a timed chase after
		/// the given number of seconds. Its caller runs it on its own task. One helper per order
		/// serves every timer kind.
		/// </summary>
		public void addTaskTimeOrder(WeiTuoInfo weituo, int seconds)
		{
            try
			{
				StrategyWeiTuoLogic strategyWeiTuoLogic = null;
				lock (strategyWeituoLogicList)
				{
					strategyWeiTuoLogic = (from p in strategyWeituoLogicList
					where p.weituo == weituo
					select p).FirstOrDefault();
					if (strategyWeiTuoLogic == null)
					{
						strategyWeiTuoLogic = new StrategyWeiTuoLogic();
						strategyWeiTuoLogic.weituo = weituo;
						strategyWeiTuoLogic.server = main.frontServerObj;
						strategyWeituoLogicList.Add(strategyWeiTuoLogic);
					}
				}
				strategyWeiTuoLogic.TaskTimeOrder(seconds);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same find-or-create, then starts the helper's TaskTimeOrderPrice timer with the given
		/// seconds.
		/// </summary>
		public void addTaskTimeOrderPrice(WeiTuoInfo weituo, int seconds)
		{
            try
			{
				StrategyWeiTuoLogic strategyWeiTuoLogic = null;
				lock (strategyWeituoLogicList)
				{
					strategyWeiTuoLogic = (from p in strategyWeituoLogicList
					where p.weituo == weituo
					select p).FirstOrDefault();
					if (strategyWeiTuoLogic == null)
					{
						strategyWeiTuoLogic = new StrategyWeiTuoLogic();
						strategyWeiTuoLogic.weituo = weituo;
						strategyWeiTuoLogic.server = main.frontServerObj;
						strategyWeituoLogicList.Add(strategyWeiTuoLogic);
					}
				}
				strategyWeiTuoLogic.TaskTimeOrderPrice(seconds);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same find-or-create, then starts the helper's TaskTimePingCang timer with the given
		/// seconds. Any exception is logged and not rethrown, as in the other add* helpers.
		/// </summary>
		public void addTaskTimePingCang(WeiTuoInfo weituo, int seconds)
		{
            try
			{
				StrategyWeiTuoLogic strategyWeiTuoLogic = null;
				lock (strategyWeituoLogicList)
				{
					strategyWeiTuoLogic = (from p in strategyWeituoLogicList
					where p.weituo == weituo
					select p).FirstOrDefault();
					if (strategyWeiTuoLogic == null)
					{
						strategyWeiTuoLogic = new StrategyWeiTuoLogic();
						strategyWeiTuoLogic.weituo = weituo;
						strategyWeiTuoLogic.server = main.frontServerObj;
						strategyWeituoLogicList.Add(strategyWeiTuoLogic);
					}
				}
				strategyWeiTuoLogic.TaskTimePingCang(seconds);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
	}
}
