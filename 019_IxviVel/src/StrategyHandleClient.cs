/*
 * Implements the client side of IStrategyHandle by forwarding strategy and order calls to shared
 * global helpers and to strategyTriggerLogic. The constructor clears previous strategy data and
 * then loads the locally saved strategy, order and entrust lists. AddStrategy saves a strategy
 * locally and then notifies the list, any open creator forms and the global set event. Order calls
 * go to strategyTriggerLogic, and list reloads go through the main form, so both properties must
 * be set before those methods run. Each non-empty method catches exceptions and only logs them, so
 * a failure mid-sequence leaves the earlier steps done.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxviVel
{
    public class StrategyHandleClient : IStrategyHandle
    {
        public StrategyTriggerLogic strategyTriggerLogic { set; get; }

        public FormMain main { set; get; }

        public StrategyHandleClient()
        {
            try
            {
                // Existing strategy data is cleared before the loads below refill it, and the
                // config file name is set in GlobalValues before any load runs.
                StrategyHandle.ClearStrategyData();
                //加载本地维护的
                GlobalValues.StrategySelfDefine_FileName = GlobalValues.SelfConfigPath + @"\List_CustomStrategy_SelfDefine.cfg";
                GlobalFunctions.loadSelfDefineDataList();
                //加载自定义监控的数据
                GlobalFunctions.loadSelfDefineStrategyOrdersDataList(true);
                //加载委托列表信息并显示
                GlobalFunctions.LoadWeituoDataListStrategy();
                GlobalFunctions.LoadWeituoDataListStrategyShow();
                GlobalFunctions.LoadStrategySelfDefine();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region IStrategyHandle实现
        public void AddStrategy(StrategyCombination strategy)
        {
            try
            {
                // The success flag drives both the list refresh in AddStrategyCallBack and the
                // Success field of the event raised below.
                bool success = VelnoVik.TradeUtils.doSetStrategyLocal(strategy);
                AddStrategyCallBack(strategy.fKeyId, success);
                // The event is raised whether the save succeeded or failed, and it fires only
                // after the UI callback has run; the null check skips it when nothing is
                // subscribed.
                if (StrategyGlobalValues.OnStrategySetCallBack != null)
                {
                    StrategySetEventArgs arg = new StrategySetEventArgs();
                    arg.Strategy = strategy;
                    arg.Success = success;
                    StrategyGlobalValues.OnStrategySetCallBack(this, arg);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 添加自定义策略成功后的界面回调处理
        /// </summary>
        /// <param name="success"></param>
        public void AddStrategyCallBack(string strategyId, bool success)
        {
            try
            {
                // The strategy list and market subscription are rebuilt only on success, but the
                // open creator forms are told about both outcomes.
                if (success)
                {
                    ReBindStrategyCustomList();
                }

                // The creator that saved is told (each one answers only the saves it sent): the
                // strategy window opens FormStrategyCreateNew while strategies run locally.
                if (VelnoVik.FormStrategyCreateNew.CreateStrategyForm != null)
                {
                    VelnoVik.FormStrategyCreateNew.CreateStrategyForm.AddStrategyCallbackHandle(strategyId, success);
                }
                if (VelnoVik.FormStrategyCreateNew2.CreateStrategyForm != null)
                {
                    VelnoVik.FormStrategyCreateNew2.CreateStrategyForm.AddStrategyCallbackHandle(strategyId, success);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void DeleteStrategy(StockInfo strategyStock)
        {
            try
            {
                // A null stock returns silently; otherwise the entry is removed and then both the
                // self-defined list and the account list are saved, so the removal persists.
                if (strategyStock == null)
                {
                    return;
                }

                GlobalFunctions.deleteSelfDefineData(strategyStock);
                GlobalFunctions.saveSelfDefineDataList();
                GlobalFunctions.saveAccountSelfDefineDataList();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }        

        public void DoOrder(CommonClassLib.NetInfo obj)
        {
            try
            {
                // A new empty WeiTuoInfo is filled from obj by
                // generateWeiTuoInfoByOrderInfoStrategy; when strategyTriggerLogic is null,
                // nothing happens.
                WeiTuoInfo info = new WeiTuoInfo();
                if (strategyTriggerLogic != null)
                {
                    strategyTriggerLogic.generateWeiTuoInfoByOrderInfoStrategy(info, obj);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void CancelOrder(WeiTuoInfo info)
        {
            try
            {
                // There is no null check here, so an unset strategyTriggerLogic throws, and the
                // exception is only logged.
                strategyTriggerLogic.doCancelOrderStrategy(info);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void CancelOrderList(List<WeiTuoInfo> cancelList)
        {
            try
            {
                strategyTriggerLogic.doCancelOrderStrategyAll(cancelList);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 修改委托
        /// </summary>
        /// <param name="weituo"></param>
        public void ModifyOrder(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo == null)
                {
                    return;
                }
                // originalPrice must hold "price:number"; a value without ':' makes priceAndNumber[1]
                // throw, which the catch below only logs, so nothing is logged or changed. For
                // example "10.5:200" gives price 10.5 and number 200.
                string[] priceAndNumber = weituo.originalPrice.Split(':');
                string price = priceAndNumber[0];
                string number = priceAndNumber[1];
                // logOrder runs before tradeNumber and tradePrice are overwritten, so weituo still
                // carries its previous values while the new price and number are passed
                // separately.
                strategyTriggerLogic.logOrder(weituo, weituo.strategyInfo, null, StrategyActionType.StrategyOrderModify, price, number);
                weituo.tradeNumber = number;
                weituo.tradePrice = price;
                // The re-trigger runs on a started Task, so ModifyOrder returns without waiting,
                // and only stocks whose productType is "D" are triggered again.
                Task task = new Task(() =>
                {
                    StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(weituo.code);
                    if (stockInfo != null && stockInfo.productType == "D")
                    {
                        strategyTriggerLogic.triggerOrder(stockInfo);
                    }
                });
                task.Start();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 策略下单异常处理
        /// </summary>
        /// <param name="needConfirm"></param>
        public void OrderDataCheck(bool needConfirm)
        {
            try
            {
                // needConfirm is assigned before the check runs, so doStrategyOrderDataCheck reads
                // the value passed here.
                strategyTriggerLogic.needConfirm = needConfirm;
                strategyTriggerLogic.doStrategyOrderDataCheck();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 手动补单
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <param name="orderType"></param>
        public void ManualCompOrder(WeiTuoInfo orderInfo, string orderType)
        {
            try
            {
                strategyTriggerLogic.ManualComplementOrder(orderInfo, orderType);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void LoadStrategyList()
        {

        }

        public void ReBindStrategyCustomList()
        {
            try
            {
                // The order matters: the custom list is reloaded first, then the market request
                // string is regenerated from it, and then main sends the request; a null main
                // throws only after the list has already been reloaded.
                StrategyHandle.LoadStrategyCustomList();
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(null, null);
                main.requestMarket();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void Dispose()
        {
        }
        #endregion

        /// <summary>
        /// 清楚历史数据，加载当前的最新数据
        /// </summary>
        /// <param name="tradeType"></param>
        public void LoadStrategyData(TradeType tradeType)
        {
            try
            {
                // When called off the UI thread, the method re-enters itself through a synchronous
                // Invoke on main and returns, so the loads run once, on the UI thread.
                if (main.InvokeRequired)
                {
                    main.Invoke(new Action(() => { LoadStrategyData(tradeType); }));
                    return;
                }
                //动态加载自定义策略
                ReBindStrategyCustomList();
                //加载委托列表信息并显示
                GlobalFunctions.LoadWeituoDataListStrategy();
                GlobalFunctions.LoadWeituoDataListStrategyShow();
                StrategyHandle.LoadFillDataList();
                StrategyHandle.LoadHoldDataList();
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 因为交易账户切换后触发的加载数据
        /// </summary>
        public void LoadStrategyDataAfterSwitch()
        {
            try
            {
                // After an account switch every trade type is reloaded, which pairs with
                // SwitchSaveData saving orders before the switch.
                LoadStrategyData(TradeType.All);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 交易账户切换前保存数据
        /// </summary>
        public void SwitchSaveData()
        {
            try
            {
                // Saves the self-defined strategy orders so that they are written out before
                // LoadStrategyDataAfterSwitch reloads data for the new account.
                GlobalFunctions.saveSelfDefineStrategyOrderDataList();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void LogOut(TradeType tradeType)
        {
            try
            {
                // Logging out reloads strategy data for the given trade type through the same path
                // as a normal load, including the UI-thread hop.
                LoadStrategyData(tradeType);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
