/*
 * Processes front-server replies about orders: error replies for order, cancel and modify
 * commands, cancel confirmations, and merging fill details into running totals. The error and
 * cancel handlers find the local order record by its local system code, change its status and
 * response text in place, tell the strategy logic about strategy orders, and then refresh the
 * pending-order data for the order's market. The three total builders look up a shared global list
 * under its lock, merge a fill into a matching total, or else build a new total and add it on the
 * UI thread through Invoke. Every public handler logs and swallows exceptions, so a bad reply
 * never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxviVel;
using CommonClassLib;
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;

namespace IxviVel
{
	public partial class FrontServerLogic
	{
		public event Action<WeiTuoInfo> OrderReceived;
		public event Action<WeiTuoInfo, OrderResponseInfo> ModifyOrderReceived;
		/// <summary>
		/// Raised only from updateCancelDataInner, and only for orders with a strategyId, after the
		/// cancel status has been applied to the order record.
		/// </summary>
		public event Action<WeiTuoInfo> CancelOrderReceived;

		/// <summary>
		/// Owning form; supplies strategyTriggerLogic, the connection objects and the UI thread
		/// that Invoke calls run on.
		/// </summary>
		private FormMain main;

		/// <summary>
		/// 处理成交刷新数据
		/// </summary>
		public bool filledDataOnDoingFlag = false;

		/// <summary>
		/// 状态栏状态表
		/// </summary>
		public List<int> listCurrStatus = new List<int>();

		/// <summary>
		/// 状态栏状态表-CN
		/// </summary>
		public List<int> listCurrStatusFuturesCN = new List<int>();

		/// <summary>
		/// 状态栏状态表-HK
		/// </summary>
		public List<int> listCurrStatusStockHK = new List<int>();

		/// <summary>
		/// 状态栏状态表-CN股票
		/// </summary>
		public List<int> listCurrStatusStockCN = new List<int>();

		/// <summary>
		/// 状态栏状态表-美股
		/// </summary>
		public List<int> listCurrStatusStockAM = new List<int>();

		/// <summary>
		/// 状态栏状态表-现货黄金
		/// </summary>
		public List<int> listCurrStatusSpotGold = new List<int>();

		/// <summary>
		/// 用于将成交明细数据汇总
		/// </summary>
		public List<ChengJiaoDetailInfo> filledToTotalDataList = new List<ChengJiaoDetailInfo>();

		/// <summary>
		/// 待插入的成交总和数据List
		/// </summary>	
		public List<ChengJiaoDetailInfo> waitUpdateWeituoInfoChengJiaoDetailInfoListInner = new List<ChengJiaoDetailInfo>();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="main"></param>
		public FrontServerLogic(FormMain main)
		{
			this.main = main;
		}

		/// <summary>
		/// 错误数据处理
		/// </summary>
		/// <param name="obj"></param>
		public void do_ErrorDataInner(NetInfo obj)
		{
			try
			{
				GlobalFunctions.logOperation(obj.code + " ;localSystemCode=" + obj.localSystemCode + " ;systemCode=" + obj.systemCode + " ;errorcode=" + obj.errorCode);
				WeiTuoInfo info = null;
				// With an empty local code, info stays null and none of the branches below changes
				// anything, so only the log line is written.
				if (!GlobalFunctions.isNull(obj.localSystemCode))
				{
					info = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
				}

				// Branches on which command failed; every branch acts only when the local order
				// record was found.
				if (obj.code == CommandCode.ORDER)
				{
					if (info != null)
					{
						//处理策略下单报错
						if (!GlobalFunctions.isNull(info.strategyId))
						{
							// Strategy orders notify the strategy logic before the error code is
							// examined, so this runs for any error code.
							this.main.strategyTriggerLogic.doAfterOrderFailed(info);
						}

						// Known order errors map to a fixed status and message; 0001 and 0032 both
						// set the insufficient-funds status but keep their own messages.
						if (obj.errorCode == ErrorCode.ERR_ORDER_0000)
						{
							info.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
							info.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
						}
						else if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
						{
							info.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
							info.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
						}
						else if (obj.errorCode == ErrorCode.ERR_ORDER_0032)
						{
							info.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
							info.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;
						}
						// 如果是客户端未维护的代码，提示前置反馈的信息
						else if (GlobalFunctions.isNull(ErrorCode.getErrorMsgByCodeForClient(obj.errorCode)) && info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
						{
							// A code the client has no message for replaces the status only while
							// the order is still in the requested state, and the raw error code
							// becomes the response text; a code the client knows but that is not
							// listed above changes nothing.
							info.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
							info.responseInfo = obj.errorCode;
						}
					}
				}
				else if (obj.code == CommandCode.CANCEL)
				{
					if (info != null)
					{
						//处理策略撤单报错
						if (!GlobalFunctions.isNull(info.strategyId))
						{
							// Strategy orders are told about the cancel failure before the error
							// code is examined.
							this.main.strategyTriggerLogic.doAfterCancelFailed(info);
						}

						// Cancel errors change only the response text; the order's status is left
						// as it was.
						if (obj.errorCode == ErrorCode.ERR_ORDER_0014)
						{
							info.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
						}
						else if (GlobalFunctions.isNull(ErrorCode.getErrorMsgByCodeForClient(obj.errorCode)))
						{
							info.responseInfo = obj.errorCode;
						}
					}
				}
				else if (obj.code == CommandCode.MODIFY)
				{
					if (info != null)
					{
						// Unlike the order and cancel branches, a modify error neither notifies
						// the strategy logic nor changes the status.
						if (obj.errorCode == ErrorCode.ERR_ORDER_0016)
						{
							info.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
						}
						else if (GlobalFunctions.isNull(ErrorCode.getErrorMsgByCodeForClient(obj.errorCode)))
						{
							info.responseInfo = obj.errorCode;
						}
					}
				}
			}
			catch (System.Exception err)
			{
				GlobalFunctions.logException(err);
			}
		}

		/// <summary>
		/// 处理撤单回报数据
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="isFresh"></param>
		public void updateCancelDataInner(NetInfo obj, bool isFresh)
		{
			try
			{
				CancelResponseInfo info = new CancelResponseInfo();
				// Parses the reply payload in infoT into the cancel response fields.
				info.MyReadString((obj.infoT));
				// Temporary holder for reply fields; only chedanUser and chedanTime are copied to
				// the real record later, and okNumber is used just for the fully-filled check.
				WeiTuoInfo cacheInfo = new WeiTuoInfo();
				cacheInfo.okNumber = info.filledNumber;
				cacheInfo.chedanTime = info.cancelTime;
				cacheInfo.chedanUser = info.userId;
				cacheInfo.orderNo = info.orderNo;
				WeiTuoInfo innerInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
				// A reply for an order not in the local table is ignored.
				if (innerInfo == null)
				{
					return;
				}
				else
				{
					// 如果返回柜台编号为空，说明撤单失败。
					if (GlobalFunctions.isNull(info.orderNo))
					{
						// An empty counter order number is treated as a failed cancel: the order
						// is marked instruction-failed and nothing else below runs.
						innerInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;

						if (!GlobalFunctions.isNull(innerInfo.strategyId))
						{
							// The alarm needs four conditions: strategy not running locally, not a
							// refresh replay (isFresh false), the voice option set to "1", and
							// tooltips enabled; the sound is played through Invoke on the form's
							// thread.
							this.main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(innerInfo);

							//播放警报声，且声音提示功能打开
							if (!GlobalValues.isStrategyOnLocalFlag && !isFresh && GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_order_failure_flag", GlobalValues.SelfParamSetConfig) == "1" && GlobalValues.ZDToolTip.IsNeddTip)
							{
								this.main.Invoke(new Action(() => {
									GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
								}));
							}
						}
						return;
					}
				}

				// Exact string comparison of filled count with order quantity: with tradeNumber
				// "10" and okNumber "10" the order is fully filled and the cancel reply is
				// dropped; "10" against "10.0" would not match.
				if (!GlobalFunctions.isNull(cacheInfo.okNumber) && cacheInfo.okNumber.Equals(innerInfo.tradeNumber))
				{
					return;
				}

				// 如果撤单数量为0，则不处理。
				if (info.cancelNumber == "0")
				{
					return;
				}

				//如果上次返回成功或者部分撤单，则会重复收到已撤单消息

				innerInfo.chedanUser = cacheInfo.chedanUser;
				innerInfo.chedanTime = cacheInfo.chedanTime;
				// User, time and response text are written before the status check below, so a
				// repeated cancel message that returns early still overwrites them.
				innerInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

				//撤单,设置已撤单份额
				if (obj.localSystemCode.StartsWith("YS"))
				{
					// Local codes starting with "YS" belong to a profit/loss setting whose
					// yingsunNo is the rest of the code, e.g. "YS123" finds yingsunNo "123".
					YingSunSetInfo qys = null;
					// The shared list is locked only for the search; the found item is updated
					// after the lock is released.
					lock (GlobalValues.yingsunsetDataList)
					{
						qys = (from p in GlobalValues.yingsunsetDataList
							   where p.yingsunNo == obj.localSystemCode.Substring(2)
							   select p).FirstOrDefault();
					}
					if (qys != null)
					{
						// Canceled quantity is order quantity minus filled, e.g. 10 ordered and 3
						// filled gives "7"; this runs before the status check, so duplicate
						// messages repeat it.
						qys.canceledQuantity = (GlobalFunctions.PaseInt(innerInfo.tradeNumber) - GlobalFunctions.PaseInt(innerInfo.okNumber)).ToString();
						qys.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
					}
				}

				// Status moves queued to canceled and partially-filled to remainder-canceled; an
				// already canceled order is a duplicate message and returns, and any other status
				// also returns without refreshing views.
				if (innerInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || innerInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
				{
					return;
				}
				else if (innerInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
				{
					innerInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
				}
				else if (innerInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
				{
					innerInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
				}
				else
				{
					return;
				}

				if (!string.IsNullOrEmpty(innerInfo.strategyId))
				{
					// Strategy bookkeeping is updated before subscribers of CancelOrderReceived
					// see the record.
					main.strategyTriggerLogic.doAfterCancelResponsed(innerInfo);
					if (CancelOrderReceived != null)
					{
						CancelOrderReceived(innerInfo);
					}
				}

				//处理委托撤销
				if (GlobalFunctions.isInnerFuturesContract(innerInfo.jiaoyisuo_code))
				{
					// The pending-order data is refreshed by market: inner futures, the CN-out
					// futures exchange group, and everything else each have their own update.
					updateGuaDanDataInnerByWeituoInfo(innerInfo, "insert");
				}
				else if (ExchangeCode.IsFuturesCNOut(innerInfo.jiaoyisuo_code))
				{
					updateGuaDanDataINEByWeituoInfo(innerInfo);
				}
				else
				{
					updateGuaDanDataByWeituoInfo(innerInfo, "insert");
				}
				//刷新当日盈亏
				if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
				{
					// Account data is re-requested to refresh the day's profit and loss, but not
					// while the connection is already loading data.
					main.frontServerConnectionObj_CITT.requestAccountList();
				}

				if (innerInfo.excelOrderFlag)
				{
					// Builds an '@'-separated record: command code, system number, counter order
					// number, cancel number, exchange, contract, buy/sell code, canceled quantity,
					// cancel date and cancel time.
					string msg = "" + CommandCode.CANCEL + "" +
						"@" +
						innerInfo.systemNo +
						"@" +
						innerInfo.orderNo +
						"@" +
						info.cancelNo +
						"@" +
						innerInfo.jiaoyisuo_code +
						"@" +
						innerInfo.code +
						"@" +
						GlobalFunctions.getBuySaleByName(innerInfo.buySale) +
						"@" +
						info.cancelNumber +
						"@" +
						info.cancelDate +
						"@" +
						info.cancelTime;
				}
			}
			catch (System.Exception err)
			{
				GlobalFunctions.logException(err);
			}
		}



		/// <summary>
		/// 生成期货成交总和数据
		/// (考虑0时区，用当前计算机时间的48小时之前的数据。随着24小时切换日志，不再用之前的上市第二天的数据)
		/// </summary>
		/// <param name="info"></param>
		private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(ChengJiaoDetailInfo info)
		{
			// The returned object is filled only when a new total is created; when a fill is
			// merged into an existing total, the caller gets this empty instance back.
			ChengJiaoInfo totalInfo = new ChengJiaoInfo();
			try
			{
				ChengJiaoInfo innerInfo = null;
				// Totals in ChengJiaoDataListFuturesCN are matched by contract code and buy/sell
				// side only, so opens and closes of one side share a total.
				lock (GlobalValues.ChengJiaoDataListFuturesCN)
				{
					if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
					{
						innerInfo = GlobalValues.ChengJiaoDataListFuturesCN.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
					}
					else
					{
						innerInfo = GlobalValues.ChengJiaoDataListFuturesCN.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
					}
				}
				// 根据合约编号获取合约信息
				UseContract contract = GlobalFunctions.getContractInfoFuturesInner(info.code);
				//根据买卖方向（开平0，平仓1，强平6）、开平方向（买卖 true false）、合约编号、交易所编号获取
				StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
				// 获取真实单位
				decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
				// 获取金额的小数位数
				int moneyDotLen = GlobalFunctions.getMoneyDotLength(contract) + 2;
				// moneyDotLen is the contract's money precision plus two, used for the formatted
				// average price; fees and premium use the global GlobalValues.moneyDotLen.
				if (innerInfo != null)
				{
					lock (innerInfo)
					{
						// Weighted average price: (new price × new qty + old price × old qty) /
						// (new qty + old qty); e.g. 10 lots at 100 plus 5 lots at 106 gives (1000
						// + 530) / 15 = 102. If both quantities are 0 the division throws and the
						// catch logs it, leaving the total unchanged.
						innerInfo.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, ((GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * GlobalFunctions.PaseInt(info.okNumber)) + (GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(innerInfo.ActOkAdvPrice)) * GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber))) / (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber))).ToString();
						// Must run after the price line, which needs the old ActOkAdvNumber as the
						// weight.
						innerInfo.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber)).ToString();
						innerInfo.okAdvPrice = GlobalFunctions.getFormatMoney(innerInfo.ActOkAdvPrice, moneyDotLen);
						innerInfo.okNumber = (innerInfo.ActOkAdvNumber);
						// Fees accumulate: the new fill's fee is added to the running total.
						innerInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(innerInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
						// 如果是期权，需要计算权利金
						if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
						{
							// Premium = real price × contract unit × total quantity, negated for
							// buys; e.g. price 2.5, unit 10, 4 lots gives 100, or -100 on the buy
							// side.
							decimal royalty = GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(innerInfo.ActOkAdvPrice)) * unitValue * GlobalFunctions.PaseInt(innerInfo.okNumber);
							if (innerInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
							{
								royalty *= -1;
							}
							innerInfo.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
						}
					}
				}
				else
				{
					// A new total starts from the single fill: its price is the average price and
					// its quantity the total quantity.
					totalInfo.buySale = info.buySale;
					totalInfo.code = info.code;
					totalInfo.jiaoyisuo_code = info.jiaoyisuo_code;
					totalInfo.ActOkAdvPrice = info.okAdvPrice;
					totalInfo.okNumber = info.okNumber;
					totalInfo.ActOkAdvNumber = info.okNumber;
					totalInfo.codeType = info.codeType;
					totalInfo.shouxufei = info.shouxufei;
					totalInfo.accountNo = info.accountNo;
					totalInfo.currencyName = info.currencyName;
					totalInfo.currencyNo = info.currencyNo;
					totalInfo.addReduce = info.addReduce;
					totalInfo.name = info.name;
					totalInfo.ActOkAdvPrice = info.okAdvPrice;
					totalInfo.ActOkAdvNumber = info.okNumber;
					// 加权成交价格
					// 如果是期权，需要计算权利金
					if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
					{
						decimal royalty = GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * unitValue * GlobalFunctions.PaseInt(totalInfo.okNumber);
						// 如果标的物买卖标志=”买”，权利金价格=计算后的权利金价格*-1
						if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							royalty *= -1;
						}
						totalInfo.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
					}

					totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, moneyDotLen);
					totalInfo.time = GlobalFunctions.getCurrentTime();
					totalInfo.tradeAddress = info.tradeAddress;
					// Invoke blocks until the UI thread has added the total, so it is in the list
					// before the chart redraw below.
					this.main.frontServerObj.main.Invoke(new Action(() => {
						updateChengjiaoTotalDataFuturesInner(totalInfo);
					}));
				}
				// Every open minute-chart form redraws its holding and order lines for this
				// contract, whether the fill was merged or added.
				foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
				{
					if (form is FenneLio.FormPicMinute)
					{
						(form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
						(form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
					}
				}
			}
			catch (System.Exception err)
			{
				GlobalFunctions.logException(err);
			}
			return totalInfo;
		}

		/// <summary>
		/// 生成内盘期货成交总和数据
		/// </summary>
		private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoIne(ChengJiaoDetailInfo info)
		{
			// Same merge-or-create steps as the method above, but against
			// ChengJiaoDataListTotalIne and adding new totals through
			// updateChengjiaoTotalDataFuturesIne.
			ChengJiaoInfo totalInfo = new ChengJiaoInfo();
			try
			{
				ChengJiaoInfo innerInfo = null;
				// Matched by contract code and buy/sell side only, under the lock of the INE
				// totals list.
				lock (GlobalValues.ChengJiaoDataListTotalIne)
				{
					if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
					{
						innerInfo = GlobalValues.ChengJiaoDataListTotalIne.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
					}
					else
					{
						innerInfo = GlobalValues.ChengJiaoDataListTotalIne.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
					}
				}
				// 根据合约编号获取合约信息
				UseContract contract = GlobalFunctions.getContractInfoFuturesInner(info.code);
				//根据买卖方向（开平0，平仓1，强平6）、开平方向（买卖 true false）、合约编号、交易所编号获取
				StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
				// 获取真实单位
				decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
				// 获取金额的小数位数
				int moneyDotLen = GlobalFunctions.getMoneyDotLength(contract) + 2;
				if (innerInfo != null)
				{
					lock (innerInfo)
					{
						// Same weighted average as above: an existing 2 lots at 50 plus 2 lots at
						// 54 gives 52; ActOkAdvNumber is updated only afterwards.
						innerInfo.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, ((GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * GlobalFunctions.PaseInt(info.okNumber)) + (GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(innerInfo.ActOkAdvPrice)) * GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber))) / (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber))).ToString();
						innerInfo.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber)).ToString();
						innerInfo.okAdvPrice = GlobalFunctions.getFormatMoney(innerInfo.ActOkAdvPrice, moneyDotLen);
						innerInfo.okNumber = (innerInfo.ActOkAdvNumber);
						innerInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(innerInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
						// 如果是期权，需要计算权利金
						if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
						{
							// Premium uses the updated total quantity, so it covers all merged
							// fills, not only this one.
							decimal royalty = GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(innerInfo.ActOkAdvPrice)) * unitValue * GlobalFunctions.PaseInt(innerInfo.okNumber);
							if (innerInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
							{
								royalty *= -1;
							}
							innerInfo.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
						}
					}
				}
				else
				{
					totalInfo.buySale = info.buySale;
					totalInfo.code = info.code;
					totalInfo.jiaoyisuo_code = info.jiaoyisuo_code;
					totalInfo.ActOkAdvPrice = info.okAdvPrice;
					totalInfo.okNumber = info.okNumber;
					totalInfo.ActOkAdvNumber = info.okNumber;
					totalInfo.codeType = info.codeType;
					totalInfo.shouxufei = info.shouxufei;
					totalInfo.accountNo = info.accountNo;
					totalInfo.currencyName = info.currencyName;
					totalInfo.currencyNo = info.currencyNo;
					totalInfo.addReduce = info.addReduce;
					totalInfo.name = info.name;
					totalInfo.ActOkAdvPrice = info.okAdvPrice;
					totalInfo.ActOkAdvNumber = info.okNumber;
					// 加权成交价格
					// 如果是期权，需要计算权利金
					if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
					{
						decimal royalty = GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * unitValue * GlobalFunctions.PaseInt(totalInfo.okNumber);
						// 如果标的物买卖标志=”买”，权利金价格=计算后的权利金价格*-1
						if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							royalty *= -1;
						}
						totalInfo.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
					}

					totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, moneyDotLen);
					totalInfo.time = GlobalFunctions.getCurrentTime();
					totalInfo.tradeAddress = info.tradeAddress;
					// Adds the new total on the UI thread; Invoke waits for it before the chart
					// redraw runs.
					this.main.frontServerObj.main.Invoke(new Action(() => {
						updateChengjiaoTotalDataFuturesIne(totalInfo);
					}));
				}
				foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
				{
					if (form is FenneLio.FormPicMinute)
					{
						(form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
						(form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
					}
				}
			}
			catch (System.Exception err)
			{
				GlobalFunctions.logException(err);
			}
			return totalInfo;
		}

		/// <summary>
		/// 生成成交总和数据
		/// (考虑0时区，用当前计算机时间的48小时之前的数据。随着24小时切换日志，不再用之前的上市第二天的数据)
		/// </summary>
		/// <param name="info"></param>
		private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(ChengJiaoDetailInfo info)
		{
			// General version: totals live in ChengJiaoDataList, contract data is looked up by
			// code and exchange, and no chart is redrawn.
			ChengJiaoInfo totalInfo = new ChengJiaoInfo();
			try
			{
				ChengJiaoInfo innerInfo = null;
				lock (GlobalValues.ChengJiaoDataList)
				{
					if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
					{
						// Inner futures contracts are also matched by addReduce, so opening and
						// closing fills get separate totals; other contracts combine them per
						// side.
						innerInfo = GlobalValues.ChengJiaoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale && p.addReduce == info.addReduce);
					}
					else
					{
						innerInfo = GlobalValues.ChengJiaoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
					}
				}
				// 根据合约编号获取合约信息
				StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
				// Contract and quote are found by code plus exchange, as the same code may exist
				// on more than one exchange.
				UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);
				// 获取真实单位
				decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
				// 获取金额的小数位数
				int moneyDotLen = GlobalFunctions.getMoneyDotLength(contract) + 2;
				if (innerInfo != null)
				{
					lock (innerInfo)
					{
						// Same weighted average as in the futures methods, using the quote found
						// by code and exchange for display formatting.
						innerInfo.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, ((GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * GlobalFunctions.PaseInt(info.okNumber)) + (GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(innerInfo.ActOkAdvPrice)) * GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber))) / (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber))).ToString();
						innerInfo.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(innerInfo.ActOkAdvNumber)).ToString();
						innerInfo.okAdvPrice = GlobalFunctions.getFormatMoney(innerInfo.ActOkAdvPrice, moneyDotLen);
						innerInfo.okNumber = (innerInfo.ActOkAdvNumber);
						innerInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(innerInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
						// 如果是期权，需要计算权利金
						if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contract.FOptionStyle != "E")
						{
							// Premium is computed only when the contract's option style is not
							// "E"; for those options royalty stays unset.
							decimal royalty = GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(innerInfo.ActOkAdvPrice)) * unitValue * GlobalFunctions.PaseInt(innerInfo.okNumber);
							if (innerInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
							{
								royalty *= -1;
							}
							innerInfo.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
						}
					}
				}
				else
				{
					totalInfo.buySale = info.buySale;
					totalInfo.code = info.code;
					totalInfo.jiaoyisuo_code = info.jiaoyisuo_code;
					totalInfo.ActOkAdvPrice = info.okAdvPrice;
					totalInfo.okNumber = info.okNumber;
					totalInfo.ActOkAdvNumber = info.okNumber;
					totalInfo.codeType = info.codeType;
					totalInfo.shouxufei = info.shouxufei;
					totalInfo.accountNo = info.accountNo;
					totalInfo.currencyName = info.currencyName;
					totalInfo.currencyNo = info.currencyNo;
					totalInfo.addReduce = info.addReduce;
					totalInfo.name = info.name;
					totalInfo.ActOkAdvPrice = info.okAdvPrice;
					totalInfo.ActOkAdvNumber = info.okNumber;
					// 加权成交价格
					// 如果是期权，需要计算权利金
					if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contract.FOptionStyle != "E")
					{
						// Same premium rule for a new total: real price × unit × quantity, negated
						// for buys, skipped when the option style is "E".
						decimal royalty = GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * unitValue * GlobalFunctions.PaseInt(totalInfo.okNumber);
						// 如果标的物买卖标志=”买”，权利金价格=计算后的权利金价格*-1
						if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							royalty *= -1;
						}
						totalInfo.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
					}

					totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, moneyDotLen);
					totalInfo.time = GlobalFunctions.getCurrentTime();
					totalInfo.tradeAddress = info.tradeAddress;
					// Added on the UI thread through updateChengjiaoTotalDataFutures; the returned
					// totalInfo is the same object that was added.
					this.main.frontServerObj.main.Invoke(new Action(() => {
						updateChengjiaoTotalDataFutures(totalInfo);
					}));
				}
			}
			catch (System.Exception err)
			{
				GlobalFunctions.logException(err);
			}
			return totalInfo;
		}
	}

}
