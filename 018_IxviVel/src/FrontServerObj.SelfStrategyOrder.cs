/*
 * Builds and sends a two-leg futures order for a self-defined strategy, one leg per strategy
 * detail. Each leg is built the same way: look up its contract, derive an order from the
 * strategy's parent order, tag passive legs with the active order, shift the price by a tick
 * tolerance, then choose an account and a local number and register the order in the local order
 * dictionaries. Both legs are fully built before either is sent. Then the two orders are linked to
 * each other and the first leg is registered on the UI thread. After that, each leg is either sent
 * on its own task with its timer helpers or recorded as failed.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel.ShAgent001;
using IxviVel.Trade001;
using IxviVel.UI;
using static BaseLib.GlobalConstants;
using static BaseLib.GlobalFunctions;
using static BaseLib.GlobalValues;
using IntPtr = System.IntPtr;

namespace IxviVel
{
    public partial class FrontServerObj
    {
		#region businessData
		/// <summary>
		/// 双合约的单
		/// </summary>
		public void do_order_for_selfstrategy2(StockInfo stockInfo, StrategyCombination strategyInfo, StrategyDetailDef detailInfo
			, WeiTuoInfo weituoInfo, decimal orderPrice, int orderNumber, WeiTuoInfo zhudongWeituo, bool isSafeOrder, bool isDirectOrder
			, bool isZhuiDan, StrategyDetailDef detailInfo2, decimal orderPrice2, int orderNumber2)
		{
			try
			{
				// A parent order whose triggeredFlag is already set produces no legs at all.
				if (weituoInfo.triggeredFlag)
					return;
				StockInfo stockInfo3 = BaseLib.GlobalFunctions.getStockInfoFutures(detailInfo.code);
				if (null == stockInfo3)
				{
					return;
				}
				int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stockInfo3);
				// Builds the leg from the parent strategy order, the strategy's own stock and this
				// leg's contract; a null result abandons the whole call.
				WeiTuoInfo weituo = initStrategyDetailOrderWeituoInfo(weituoInfo, stockInfo, stockInfo3, detailInfo);
				if (null == weituo) return;
				if (isSafeOrder)
				{
					weituo.isSafeOrder = true;
				}
				// For a passive leg, the active order's number and its safe flag are appended to
				// the strategy ID, so "S1" with active order 123 marked safe becomes "S1;123;1".
				if (detailInfo.orderType == MODAL_BEIDONG && zhudongWeituo != null)
				{
					weituo.strategyId = weituo.strategyId + ";" + zhudongWeituo.orderNo + ";" + (zhudongWeituo.isSafeOrder ? "1" : "0");  //后面再回包时，使用自已的策略ID
				}
				// Only a false isDirectOrder is written; when it is true, whatever value the init
				// step set is kept.
				if (!isDirectOrder)
				{
					weituo.isDirectOrder = false;
				}
				weituo.tradeNumber = orderNumber + "";
				weituo.tradePrice = orderPrice + "";
				// The tolerance counts whole ticks: a buy at 100 with tolerance 2 and a tick of
				// 0.5 is priced at 101, and a sell is priced at 99. The result is then formatted
				// to the contract's decimal length.
				if (isDirectOrder && detailInfo.priceTolerance != 0)
				{   //有直接的挂单,确保马上可以成交，有时会出现无法完成买入（如涨停），这样即便直接挂单，也可能无法成交
					if (weituo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
					{
						weituo.tradePrice = (orderPrice + detailInfo.priceTolerance * PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stockInfo3))) + "";
					}
					else
					{
						weituo.tradePrice = (orderPrice - detailInfo.priceTolerance * PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stockInfo3))) + "";
					}
				}
				//ok,最后再处理一下价格
				weituo.tradePrice = getFormatMoney(weituo.tradePrice, dotLen);
				// The market-order test reads the parent order's orderType, not the leg's.
				if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo3.jiaoyisuo))
				{ //内盘期货时，市价下单特殊处理
					if (weituoInfo.orderType == BaseLib.GlobalConstants.TRADE_ORDERTYPE_MARKET)
						updateInnerMarketOrderData(ref weituo, stockInfo3);
				}
				weituo.strategyWeituoInfo = weituoInfo;
				weituo.zhudongWeituoInfo = zhudongWeituo;
				NetObj net = null;
				bool needOperateOrder = true;
				// This branch covers an inner contract when InnerTradeFlag is off. The inner
				// account is used, no NetObj is built and nothing is put into the dictionaries, so
				// net stays null and is passed to real_do_order as null.
				if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo3.jiaoyisuo) && !BaseLib.GlobalValues.InnerTradeFlag)
				{
					if (BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.CurrentUserFuturesInner))
					{   //没有登录内盘不能交易
						weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weituo.responseInfo = "没有登录内盘不能交易";
						needOperateOrder = false;
					}
					// The local number is assigned even when the inner user is missing, so the
					// failed record still carries a number.
					weituo.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
					weituo.accountNo = BaseLib.GlobalValues.CurrentUserFuturesInner; //用内盘账户
					weituo.addReduce = weituoInfo.addReduce;
					// The parent's addReduce is copied first, then replaced by what
					// setKaiPingByWeiTuoInfo resolves. An empty result means open and close could
					// not be told apart, and the leg is failed.
					weituo.addReduce = setKaiPingByWeiTuoInfo(weituo);
					if (BaseLib.GlobalFunctions.isNull(weituo.addReduce))
					{
						needOperateOrder = false;
						weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weituo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
					}
				}
				else
				{
					// On this path the leg needs a connected client and a logged-in futures user.
					// A failure here still lets the code below assign a number and register the
					// order.
					if (!client.isConnected || BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.CurrentUserFutures))
					{   //该期货账户没有生成，没有添加，或没有登入，则先不做下单操作
						weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weituo.responseInfo = "该用户当前不能交易";
						needOperateOrder = false;
					}
					if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo3.jiaoyisuo))
					{
						weituo.addReduce = weituoInfo.addReduce;
						weituo.addReduce = setKaiPingByWeiTuoInfo(weituo);
						if (BaseLib.GlobalFunctions.isNull(weituo.addReduce))
						{
							needOperateOrder = false;
							weituo.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
							weituo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
						}
						weituo.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
					}
					else
					{
						weituo.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
					}
					// The network message is built even when needOperateOrder is already false; it
					// is simply never sent.
					net = generateOrderInfoByWeituoInfo(weituo);
					// ContainsKey followed by TryAdd keeps the first order stored under a local
					// number and never overwrites it.
					if (!BaseLib.GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
					{
						BaseLib.GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
					}
					if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo3.jiaoyisuo))
					{
						if (!BaseLib.GlobalValues.weituoDataDicInner.ContainsKey(weituo.localNo))
						{//内盘订单要加入集合中，以便接收成交回报
							// Inner orders are kept in the separate inner dictionary so that trade
							// reports can find them.
							BaseLib.GlobalValues.weituoDataDicInner.TryAdd(weituo.localNo, weituo);
						}
					}
				}

				// The second leg mirrors the first step for step. A missing second contract
				// returns here, before any task for either leg has started.
				StockInfo stockInfo2 = BaseLib.GlobalFunctions.getStockInfoFutures(detailInfo2.code);
				if (null == stockInfo2)
				{
					return;
				}
				int dotLen2 = BaseLib.GlobalFunctions.getMoneyDotLength(stockInfo2);
				WeiTuoInfo weituo2 = initStrategyDetailOrderWeituoInfo(weituoInfo, stockInfo, stockInfo2, detailInfo2);
				if (null == weituo2) return;
				if (isSafeOrder)
				{
					weituo2.isSafeOrder = true;
				}
				if (detailInfo2.orderType == MODAL_BEIDONG && zhudongWeituo != null)
				{
					weituo2.strategyId = weituo2.strategyId + ";" + zhudongWeituo.orderNo + ";" + (zhudongWeituo.isSafeOrder ? "1" : "0");  //后面再回包时，使用自已的策略ID
				}
				if (!isDirectOrder)
				{
					weituo2.isDirectOrder = false;
				}
				weituo2.tradeNumber = orderNumber2 + "";
				weituo2.tradePrice = orderPrice2 + "";
				if (isDirectOrder && detailInfo2.priceTolerance != 0)
				{   //有直接的挂单,确保马上可以成交，有时会出现无法完成买入（如涨停），这样即便直接挂单，也可能无法成交
					if (weituo2.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
					{
						weituo2.tradePrice = (orderPrice2 + detailInfo2.priceTolerance * PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stockInfo2))) + "";
					}
					else
					{
						weituo2.tradePrice = (orderPrice2 - detailInfo2.priceTolerance * PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stockInfo2))) + "";
					}
				}
				//ok,最后再处理一下价格
				weituo2.tradePrice = getFormatMoney(weituo2.tradePrice, dotLen2);
				if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo2.jiaoyisuo))
				{ //内盘期货时，市价下单特殊处理
					if (weituoInfo.orderType == BaseLib.GlobalConstants.TRADE_ORDERTYPE_MARKET)
						updateInnerMarketOrderData(ref weituo2, stockInfo2);
				}
				weituo2.strategyWeituoInfo = weituoInfo;
				weituo2.zhudongWeituoInfo = zhudongWeituo;
				NetObj net2 = null;
				bool needOperateOrder2 = true;
				if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo2.jiaoyisuo) && !BaseLib.GlobalValues.InnerTradeFlag)
				{
					if (BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.CurrentUserFuturesInner))
					{   //没有登录内盘不能交易
						weituo2.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weituo2.responseInfo = "没有登录内盘不能交易";
						needOperateOrder2 = false;
					}
					weituo2.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
					weituo2.accountNo = BaseLib.GlobalValues.CurrentUserFuturesInner; //用内盘账户
					weituo2.addReduce = weituoInfo.addReduce;
					weituo2.addReduce = setKaiPingByWeiTuoInfo(weituo2);
					if (BaseLib.GlobalFunctions.isNull(weituo2.addReduce))
					{
						needOperateOrder2 = false;
						weituo2.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weituo2.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
					}
				}
				else
				{
					if (!client.isConnected || BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.CurrentUserFutures))
					{   //该期货账户没有生成，没有添加，或没有登入，则先不做下单操作
						weituo2.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
						weituo2.responseInfo = "该用户当前不能交易";
						needOperateOrder2 = false;
					}
					if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo2.jiaoyisuo))
					{
						weituo2.addReduce = weituoInfo.addReduce;
						weituo2.addReduce = setKaiPingByWeiTuoInfo(weituo2);
						if (BaseLib.GlobalFunctions.isNull(weituo2.addReduce))
						{
							needOperateOrder2 = false;
							weituo2.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
							weituo2.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
						}
						weituo2.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
					}
					else
					{
						weituo2.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
					}
					net2 = generateOrderInfoByWeituoInfo(weituo2);
					if (!BaseLib.GlobalValues.weituoDataDicLocal.ContainsKey(weituo2.localNo))
					{
						BaseLib.GlobalValues.weituoDataDicLocal.TryAdd(weituo2.localNo, weituo2);
					}
					if (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo2.jiaoyisuo))
					{
						if (!BaseLib.GlobalValues.weituoDataDicInner.ContainsKey(weituo2.localNo))
						{//内盘订单要加入集合中，以便接收成交回报
							BaseLib.GlobalValues.weituoDataDicInner.TryAdd(weituo2.localNo, weituo2);
						}
					}
				}
				// Each leg points to the other through beidongWeituoInfo2, so a handler for one
				// leg can reach its partner.
				weituo.beidongWeituoInfo2 = weituo2;
				weituo2.beidongWeituoInfo2 = weituo;
				// Invoke blocks until the UI thread has run this. Only the first leg's detail is
				// associated and registered here; weituo2 is not passed to addBeidongOrderRequest.
				main.Invoke(new Action(() =>
				{
					if (detailInfo.stopPriceCancelTime != 0)
					{
						//止盈了的策略，会断开行情接收
						FrontServerObj.addStockAssociateStrategyByDetail(stockInfo3, detailInfo);
					}
					// A detail that carries a pingCangOrder skips this registration.
					if (null == detailInfo.pingCangOrder || detailInfo.pingCangOrder.Trim().Length < 1)
					{
						//调用平仓时，不需要单独注册
						BackServerObj.addBeidongOrderRequest(weituo);
					}
				}));

				if (needOperateOrder)
				{
					// The send runs on a separate task, so this method returns without waiting for
					// real_do_order.
					Task t1 = new Task(() => { real_do_order(net, weituo, stockInfo3, detailInfo); });
					t1.Start();

					// Chase orders skip the dynamic high-price thread and the stop-loss list,
					// which keeps a chase from starting these helpers again.
					if (!isZhuiDan)
					{
						if (detailInfo.orderType == MODAL_BEIDONG && detailInfo.TimerOrder != 0)//动态超价下单
						{
							//要启动动态超价下单线程处理
							Task t = new Task(() => { beginDynamicHighOrderPriceThread(weituo, detailInfo); });
							t.Start();
						}
						if (detailInfo.orderType == MODAL_BEIDONG && detailInfo.ZhiSunOrder != 0)//止损下单
						{
							weituo.ZhiSunOrder = detailInfo.ZhiSunOrder;
							// The add is done while holding a lock on the stop-loss list itself.
							lock (stockInfo3.zhisunOrderList)
							{
								stockInfo3.zhisunOrderList.Add(weituo);
							}
						}
					}
					// The timeout price thread and the timeout close thread still start for chase
					// orders.
					if (detailInfo.orderType == MODAL_BEIDONG && detailInfo.TimerOrderPrice != 0)//动态超时下单
					{
						//要启动动态超时下单线程处理
						Task t = new Task(() => { beginDynamicOrderPriceThread(weituo, detailInfo); });
						t.Start();
					}
					if (detailInfo.orderType == MODAL_BEIDONG && detailInfo.TimerPingCang != 0)//动态超时平仓下单
					{
						//要启动动态超时下单线程处理
						Task t = new Task(() => { beginDynamicPingCangThread(weituo, detailInfo); });
						t.Start();
					}
					if (detailInfo.orderType == MODAL_BEIDONG)
					{
						// Every passive leg that is sent gets a timeout task, whichever dynamic
						// options are on.
						addTaskTimeNotify(weituo); //超时撤单，还是动态超时什么的，都需要，创建这样的任务
					}
				}
				else
				{
					// A leg that failed its checks is not sent. Its failure status and message are
					// pushed into the strategy data instead.
					updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
				}

				// The second leg is decided on its own, so one leg can be sent while the other is
				// recorded as failed.
				if (needOperateOrder2)
				{
					Task t2 = new Task(() => { real_do_order(net2, weituo2, stockInfo2, detailInfo2); });
					t2.Start();

					if (!isZhuiDan)
					{
						if (detailInfo2.orderType == MODAL_BEIDONG && detailInfo2.TimerOrder != 0)//动态超价下单
						{
							//要启动动态超价下单线程处理
							Task t = new Task(() => { beginDynamicHighOrderPriceThread(weituo2, detailInfo2); });
							t.Start();
						}
						if (detailInfo2.orderType == MODAL_BEIDONG && detailInfo2.ZhiSunOrder != 0)//止损下单
						{
							weituo2.ZhiSunOrder = detailInfo2.ZhiSunOrder;
							lock (stockInfo2.zhisunOrderList)
							{
								stockInfo2.zhisunOrderList.Add(weituo2);
							}
						}
					}
					if (detailInfo2.orderType == MODAL_BEIDONG && detailInfo2.TimerOrderPrice != 0)//动态超时下单
					{
						//要启动动态超时下单线程处理
						Task t = new Task(() => { beginDynamicOrderPriceThread(weituo2, detailInfo2); });
						t.Start();
					}
					if (detailInfo2.orderType == MODAL_BEIDONG && detailInfo2.TimerPingCang != 0)//动态超时平仓下单
					{
						//要启动动态超时下单线程处理
						Task t = new Task(() => { beginDynamicPingCangThread(weituo2, detailInfo2); });
						t.Start();
					}
					if (detailInfo2.orderType == MODAL_BEIDONG)
					{
						addTaskTimeNotify(weituo2); //超时撤单，还是动态超时什么的，都需要，创建这样的任务
					}
				}
				else
				{
					// This records the second leg's failure just as the first leg's is recorded.
					updateStrategyOrderDataByDetailWeiTuoInfo(weituo2);
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and swallowed. Tasks that were already started keep
				// running.
				BaseLib.GlobalFunctions.logException(ex);
			}
		}
		#endregion
    }
}
