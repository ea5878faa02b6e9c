/*
 * Builds and sends the per-leg orders of a combined strategy order, starting from
 * do_order_for_selfstrategy. That method creates a leg record from the parent strategy record
 * through initStrategyDetailOrderWeituoInfo and adjusts its price. For domestic futures market
 * orders it turns the price into a limit price through updateInnerMarketOrderData. A leg on the
 * separate domestic login is handed to that connection's request queue; every other leg is
 * serialised by generateOrderInfoByWeituoInfo and sent through this connection's client on a
 * background task. Legs are then linked to their active or passive partner records and shown on
 * the UI thread, and passive legs get timer and stop-loss handling, while failed legs go back to
 * updating the strategy record.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using HPSocket;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Places a leg as a fresh order, never as a chase: it passes false for the chase flag and
        /// null for the cancelled record. The chase linking step therefore never runs, and the
        /// timed-order and stop-loss setup is not skipped. Exceptions are logged here and also
        /// inside the callee.
        /// </summary>
        public void do_order(StockInfo stockInfo, StrategyCombination strategyInfo, StrategyDetailDef detailInfo, WeiTuoInfo weituoInfo, decimal orderPrice, int orderNumber, WeiTuoInfo zhudongWeituoInfo, Boolean isSafeOrder, Boolean isDirectOrder, string zhudongMin, string zhudongMax)
        {
            try
            {
                do_order_for_selfstrategy(stockInfo, strategyInfo, detailInfo, weituoInfo, orderPrice, orderNumber, zhudongWeituoInfo, isSafeOrder, isDirectOrder,false,null, zhudongMin, zhudongMax);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /**初始化子策略的委托数据
         * 
         */
        public WeiTuoInfo initStrategyDetailOrderWeituoInfo(WeiTuoInfo strategyWeituoInfo,  StockInfo strategyStockInfo, StockInfo strategyStockDetailInfo, StrategyDetailDef detailInfo)
        {
            try
            {
                WeiTuoInfo res = new WeiTuoInfo();
                // With no contract info, the name, currency, exchange and code fields keep their
                // defaults.
                if (strategyStockDetailInfo != null)
                {
                    res.name = strategyStockDetailInfo.name;
                    res.currencyNo = strategyStockDetailInfo.currencyNo;
                    res.currencyName = strategyStockDetailInfo.currencyName;
                    res.jiaoyisuo_code = strategyStockDetailInfo.jiaoyisuo;
                    res.code = strategyStockDetailInfo.code;
                }

                // Plain string concatenation of the parent's local number and strategy id, e.g.
                // "L12" + "S3" gives "L12S3".
                res.strategyId = strategyWeituoInfo.localNo + strategyWeituoInfo.strategyId;
                res.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                // A buying parent uses the leg's configured side as is. A selling parent inverts
                // it, so a leg set to buy sells, and any other value becomes a buy.
                if (strategyWeituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    //买
                    res.buySale = detailInfo.SaleBuy;
                }
                else
                {
                    //卖
                    if (detailInfo.SaleBuy == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        res.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        res.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }
                // Only a limit parent lets the leg use its own order method; any other parent
                // order type forces a market leg.
                if (strategyWeituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    res.orderType = detailInfo.orderMethod;
                }
                else
                {
                    res.orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                }
                // The price-type code is derived from orderType, so it must be set after orderType
                // is decided.
                res.priceType = GlobalFunctions.getOrderTypeByName(res.orderType);
                res.fillType = "1";
                res.validDate = GlobalConstants.VALIDATE_TODAY;
                res.okNumber = "0";
                res.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                res.time = GlobalFunctions.getCurrentTime();
                return res;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // A null result makes do_order_for_selfstrategy drop the leg without any UI
                // update.
                return null;
            }
        }

        /**
         * 根据行情，修改委托单的价格，时间，和其他有关的数据
         **/
        public void updateInnerMarketOrderData(ref WeiTuoInfo weituo, StockInfo stock)
        {
            try
            {
                //市价转限价
                weituo.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                //限价的委托代码
                weituo.priceType = GlobalFunctions.getOrderTypeByName(weituo.orderType);
                //买入加5个最小变动单位
                //卖出减5个最小变动单位
                string price = "0";
                // The price is set five ticks through the opposite best price. For example, an ask
                // of 100.0 with a tick of 0.2 gives a buy at 101.0, and a bid of 99.8 gives a sell
                // at 98.8.
                int minLimit = 5;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    price = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * minLimit) + "";
                }
                else
                {
                    price = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * minLimit) + "";
                }
                //如果是内盘的期货合约，使用板上价
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    // For domestic futures, the limit-up price (buy) or limit-down price (sell)
                    // replaces the tick-offset price whenever that field is filled. The offset
                    // price is kept only when the field is empty.
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        //买入
                        if (!GlobalFunctions.isNull(stock.maxAddPrice))
                        {
                            price = GlobalFunctions.getMarketHideData(stock.maxAddPrice);
                        }
                    }
                    else
                    {
                        //卖出
                        if (!GlobalFunctions.isNull(stock.minReducePrice))
                        {
                            price = GlobalFunctions.getMarketHideData(stock.minReducePrice);
                        }
                    }
                }
                // Rounds or pads to the contract's decimal places before the price is stored as a
                // string.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(price, GlobalFunctions.getMoneyDotLength(stock, 0));
            }
            catch (Exception e)
            {
                // On an exception, orderType and priceType have already been switched to limit
                // while tradePrice keeps its earlier value.
                GlobalFunctions.logException(e);
            }
        }

        /**
         * 根据委托信息，生成委托的网络信息
         * 
         **/
        public NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo info;
                OrderInfo order = new OrderInfo();
                // The message is tied to the futures user that is logged in now, not to any value
                // on the record.
                order.userId = GlobalValues.CurrentUserFutures;
                order.FIsRiskOrder = "C";

                order.strategyId = weituo.strategyId;
                //设置资金账号
                var ziJinInfo = GlobalValues.ZiJinDataList.FirstOrDefault(x =>
                {
                    return x.user_id == GlobalValues.CurrentUserFutures;
                });
                // If no account row matches that user, accountNo stays at its default. That same
                // value flows into info.accountNo and weituo.accountNo below.
                if (ziJinInfo != null)
                {
                    order.accountNo = ziJinInfo.accountNo;
                }
                //设置交易所
                order.exchangeCode = weituo.jiaoyisuo_code;
                // A strategy exchange name is replaced by its code before it is copied into the
                // message header as well.
                if (order.exchangeCode == GlobalConstants.STARTEGY_NAME)
                {
                    order.exchangeCode = GlobalConstants.STARTEGY_CODE;
                }
                order.code = weituo.code;
                //买卖方向
                order.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                order.orderNumber = weituo.tradeNumber;
                order.orderPrice = weituo.tradePrice;
                order.tradeType = weituo.fillType;
                order.priceType = weituo.priceType;
                //止损价格
                order.triggerPrice = weituo.triggerPrice;
                //委托时间
                order.validDate = GlobalFunctions.getValidateByName(weituo.validDate);

                order.MaxShow = weituo.MaxShow;
                order.MinQty = weituo.MinQty;

                // The header carries the ORDER command and the record's local number, which later
                // replies can be matched against.
                info = new NetInfo();
                info.code = CommandCode.ORDER;
                info.localSystemCode = weituo.localNo;
                info.accountNo = order.accountNo;
                info.exchangeCode = order.exchangeCode;
                info.todayCanUse = FormTradeFutures.userType;

                // order.orderPrice already holds the earlier string, so clearing here blanks only
                // the record's displayed price, not the serialised order.
                if (weituo.priceType == "2" || weituo.priceType == "4")
                {
                    //市价单，价格字段是空值
                    weituo.tradePrice = "";
                }
                //委托表格的数据，设置账户
                weituo.accountNo = order.accountNo;
                // The open/close flag is put into the order only for domestic contracts. This must
                // happen before the order is serialised below, which snapshots the order as it is
                // at that point.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    order.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                }
                else
                {
                    //委托表格的数据，清空开平方向
                    weituo.addReduce = "";
                }
                info.infoT = order.MyToString();
                return info;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // A null result leaves info null for the caller.
                return null;
            }
        }

        /**
         * 下单主功能：
         * 生成委托数据
         * 发送委托
         **/ 
        public void do_order_for_selfstrategy(StockInfo stockInfo, StrategyCombination strategyInfo, StrategyDetailDef detailInfo, WeiTuoInfo weituoInfo, decimal orderPrice, int orderNumber, WeiTuoInfo zhudongWeituo, Boolean isSafeOrder, Boolean isDirectOrder, Boolean isZhuiDan, WeiTuoInfo canceledWeituoInfo, string zhudongMin, string zhudongMax,int TimerOrderPriceTriggeredNum = 0)
        {
            try
            {
                //如果已经触发了，就不能重新下单
                if (weituoInfo.triggeredFlag == true)
                {
                    // The flag is read from the parent record, so once the parent is triggered
                    // none of its legs can be placed.
                    return;
                }
                // The leg's contract is looked up by the leg's own code, not by stockInfo. An
                // unknown code drops the leg silently, with no UI row and no strategy update.
                StockInfo detail = GlobalFunctions.getStockInfoFutures(detailInfo.code);
                if (detail == null)
                {
                    return;
                }
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(detail, 0);

                WeiTuoInfo weituo;//合约委托信息对象
                {
                    weituo = initStrategyDetailOrderWeituoInfo(weituoInfo, stockInfo, detail, detailInfo);

                    if (weituo == null)
                    {
                        return;
                    }
                }

                // The count passed in (0 for a new order) is stored on the record before any timed
                // price-change task is started below.
                weituo.TimerOrderPriceTriggeredNum = TimerOrderPriceTriggeredNum;

                if (isSafeOrder)
                {
                    // Only ever set to true; otherwise the new record keeps its default.
                    weituo.isSafeOrder = true;
                }
                //如果当前设置的是被动下单：
                if(detailInfo.orderType == GlobalConstants.MODAL_BEIDONG )
                {
                    if(zhudongWeituo != null)
                    {
                        // The passive leg carries its active order's number and safe flag in
                        // strategyId, e.g. "L12S3" becomes "L12S3;880;1".
                        weituo.strategyId = weituo.strategyId + ";" +zhudongWeituo.orderNo + ";" + (zhudongWeituo.isSafeOrder?"1":"0");
                    }
                }
                //如果不是直接下单，那头寸不固定，保存的时候，要重置综合头寸
                if(!isDirectOrder)
                {
                    weituo.isDirectOrder = false; ;
                }
                weituo.tradeNumber = orderNumber+"";
                weituo.tradePrice = orderPrice+"";
                //如果是直接下单，并且价格设定了跳数时候：
                if(isDirectOrder && detailInfo.priceTolerance != 0)
                {
                    //跳数的意思是：
                    //加上 最小变动单位 * 跳数
                    if(weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // The tolerance adds ticks in the leg's own side (after any inversion).
                        // For example, a price of 3500 with tolerance 2 and tick 1 gives a buy at
                        // 3502 or a sell at 3498.
                        weituo.tradePrice = (orderPrice + detailInfo.priceTolerance* GlobalFunctions.PaseDecimal( GlobalFunctions.getMinPriceChange(detail))) + "";
                    }else
                    {
                        weituo.tradePrice = (orderPrice - detailInfo.priceTolerance * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(detail))) + "";
                    }
                }
                // Formatting happens after the tolerance shift, so the shifted price is also
                // rounded to the contract's decimals.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(weituo.tradePrice, moneyDotLength);
                //如果是市价单，就产生新的
                if (GlobalFunctions.isInnerFuturesContract(detail.jiaoyisuo) && weituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                {
                    // The test uses the parent's order type, and the resulting limit price
                    // overrides the price set above.
                    updateInnerMarketOrderData(ref weituo, detail);
                }
                weituo.strategyWeituoInfo = weituoInfo;
                NetInfo info = null;
                // Failures only clear this flag: the record is still built, numbered and shown,
                // but it is not sent.
                bool orderFlag = true;
                //如果是内盘的期货，从期货内盘登录交易这里来做的
                //如果不是内盘的期货，从交易客户端登录账户里面做的
                if (GlobalFunctions.isInnerFuturesContract(detail.jiaoyisuo) && !GlobalValues.InnerTradeFlag)
                {
                    //判断有没有登录内盘，如果没有登录内盘期货，报错
                    if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                    {
                        weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituo.responseInfo = "没有登录内盘不能交易";
                        orderFlag = false;
                    }
                    // A local number is assigned even after a login failure. On this path no
                    // message is built, so info stays null and the record is not put into the
                    // order dictionaries.
                    weituo.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    weituo.accountNo = GlobalValues.CurrentUserFuturesInner;
                    weituo.addReduce = weituoInfo.addReduce;

                    // The open/close flag is seeded from the parent and then resolved. An empty
                    // result fails the leg and replaces any earlier failure text.
                    weituo.addReduce = setKaiPingByWeiTuoInfo(weituo);
                    if (GlobalFunctions.isNull(weituo.addReduce))
                    {
                        orderFlag = false;
                        weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
                    }
                }
                else
                {
                    //判断客户端连接是否成功，或者当前登录是空值
                    if (!client.isConnected || GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                    {
                        // Either a dropped client or an empty user fails the leg, but the code
                        // goes on to number and serialise it.
                        weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituo.responseInfo = "该用户当前不能交易";
                        orderFlag = false;
                    }
                    //如果是内盘，要设置开平方向，所以下单品种分开来。外盘的情况不需要设置开平方向
                    if (GlobalFunctions.isInnerFuturesContract(detail.jiaoyisuo))
                    {
                        weituo.addReduce = weituoInfo.addReduce;

                        weituo.addReduce = setKaiPingByWeiTuoInfo(weituo);
                        if (GlobalFunctions.isNull(weituo.addReduce))
                        {
                            orderFlag = false;
                            weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                            weituo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";
                        }
                        weituo.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    }
                    else
                    {
                        // Non-domestic legs use a separate local-number sequence.
                        weituo.localNo = GlobalFunctions.getNextLocalNumberFutures();
                    }
                    //接着生成网络的委托消息
                    info = generateOrderInfoByWeituoInfo(weituo);
                    //本地的和内盘的要分开管理
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                    {
                        // The message above is built only after localNo is set, since its local
                        // system code is taken from it. Registration here runs even when orderFlag
                        // is false. Domestic legs go into both dictionaries under the same key.
                        GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                    }
                    if (GlobalFunctions.isInnerFuturesContract(detail.jiaoyisuo))
                    {
                        if (!GlobalValues.weituoDataDicInner.ContainsKey(weituo.localNo))
                        {
                            GlobalValues.weituoDataDicInner.TryAdd(weituo.localNo, weituo);
                        }
                    }
                }

                //如果是动态下单，把它按照相同合约来添加
                if (!GlobalFunctions.isNull(zhudongMax) && detailInfo.orderType == GlobalConstants.MODAL_ZHUDONG)
                {
                    // Both bounds are parsed only when the upper bound string is non-empty.
                    weituo.zhudongMax = GlobalFunctions.PaseDecimal(zhudongMax);
                    weituo.zhudongMin = GlobalFunctions.PaseDecimal(zhudongMin);
                    //先找到这个合约消息
                    foreach (StrategyDetailDef item in stockInfo.strategyInfo.selfList)
                    {
                        // Every passive leg whose contract is found gets this same active record
                        // added to its ModifyOrderList, under a lock on that list.
                        if (item.orderType == GlobalConstants.MODAL_BEIDONG)
                        {
                            StockInfo item2 = GlobalFunctions.getStockInfoFutures(item.code);
                            if(item2 != null)
                            {
                                //将这个委托数据，添加到(合约-》修改委托列表对象)当中去
                                weituo.strategyWeituoInfo = weituoInfo;
                                lock (item2.ModifyOrderList)
                                {
                                    item2.ModifyOrderList.Add(weituo);
                                }
                            }
                        }
                    }
                }
                if (detailInfo.orderType == GlobalConstants.MODAL_ZHUDONG)
                {
                    // An active leg clears the parent's flag and moves the parent from not
                    // triggered to triggered; any other status is left as it is.
                    weituoInfo.triggerZhuDongFlag = false;
                    if (weituoInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHUFA;
                    }
                }
                else
                {
                    // A passive leg keeps a reference to its active order record.
                    weituo.zhudongWeituoInfo = zhudongWeituo;
                }
                if (isZhuiDan && canceledWeituoInfo != null)
                {
                    // In a chase, the new leg takes the cancelled leg's place: the cancelled leg's
                    // partner and the new leg now point at each other.
                    WeiTuoInfo beidongWeituoInfoT = canceledWeituoInfo.beidongWeituoInfo2;
                    beidongWeituoInfoT.beidongWeituoInfo2 = weituo;

                    weituo.beidongWeituoInfo2 = beidongWeituoInfoT;
                }
                // Invoke waits until the UI thread has handled the row, and this runs for failed
                // legs too.
                main.Invoke(new Action(() => { main.fireBarChange(weituo, true); }));
                //发送消息到前置服务器，消息发送启一个线程
                if (orderFlag)
                {
                    // The send runs on a thread-pool task that is not awaited, so the timer setup
                    // below may run before the order is sent.
                    var taskOrder = new Task(() =>
                    {
                        // A domestic leg on the separate domestic login builds no message: the leg itself
                        // goes to that login's request queue, which places an entry without an order number.
                        if (GlobalFunctions.isInnerFuturesContract(detail.jiaoyisuo) && !GlobalValues.InnerTradeFlag)
                        {
                            main.frontServerConnectionObj_CITT.receiveRequestDataQueue.Enqueue(weituo);
                            main.frontServerConnectionObj_CITT.do_RequestDataQueue();
                        }
                        else
                        {
                            // info exists here because this branch matches the outer branch that
                            // built it.
                            client.Send(info.ToString());
                        }
                    });
                    taskOrder.Start();

                    // A chased order skips the timed order and stop-loss registration. The timed
                    // price change below still runs for it.
                    if (!isZhuiDan)
                    {
                        //被动单的定时委托
                        if (detailInfo.orderType == GlobalConstants.MODAL_BEIDONG && detailInfo.TimerOrder != 0)
                        {
                            var taskTimerOrder = new Task(() =>
                            {
                                timerOrder(weituo, detailInfo);
                            });
                            taskTimerOrder.Start();
                        }
                        //被动单的止损委托
                        if (detailInfo.orderType == GlobalConstants.MODAL_BEIDONG && detailInfo.ZhiSunOrder != 0)
                        {
                            weituo.ZhiSunOrder = detailInfo.ZhiSunOrder;
                            // The stop-loss list belongs to the leg's contract and is changed
                            // under a lock on that list.
                            lock (detail.zhisunOrderList)
                            {
                                detail.zhisunOrderList.Add(weituo);
                            }
                        }
                    }
                    //被动单的定时改价委托
                    if (detailInfo.orderType == GlobalConstants.MODAL_BEIDONG && detailInfo.TimerOrderPrice != 0)
                    {
                        // Started for passive legs whether or not they are a chase.
                        var taskTimerOrderPrice = new Task(() =>
                        {
                            timerOrderPrice(weituo, detailInfo);
                        });
                        taskTimerOrderPrice.Start();
                    }
                    //被动单的定时平仓
                    if (detailInfo.orderType == GlobalConstants.MODAL_BEIDONG && detailInfo.TimerPingCang != 0)
                    {
                        var taskTimerPingCang = new Task(() =>
                        {
                            timerPingCang(weituo, detailInfo);
                        });
                        taskTimerPingCang.Start();
                    }
                    if (detailInfo.orderType == GlobalConstants.MODAL_BEIDONG)
                    {
                        // Every passive leg that was sent is added to the timed notifications.
                        addTaskTimeNotify(weituo);
                    }
                }
                else
                {
                    // A leg that was not sent is fed back so the parent strategy record can be
                    // updated.
                    updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
