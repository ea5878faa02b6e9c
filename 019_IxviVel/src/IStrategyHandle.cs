/*
 * Declares the contract a strategy handler must provide. It has two settable properties, one
 * linking to a StrategyTriggerLogic and one to the FormMain, and void operations that add, delete
 * and load strategies and place, cancel, modify or check orders.
 */
using System.Collections.Generic;
using IxviVel.ParameterSetting;
using BaseLib;
using CommonClassLib;

namespace IxviVel
{
    public interface IStrategyHandle
    {
        StrategyTriggerLogic strategyTriggerLogic { get; set; }

        FormMain main { get; set; }

        void AddStrategy(StrategyCombination strategy);

        /// <summary>
        /// Receives an outcome identified by a strategy id string and a boolean success flag.
        /// </summary>
        void AddStrategyCallBack(string strategyId, bool success);

        void DeleteStrategy(StockInfo stockInfo);

        void LoadStrategyList();

        void ReBindStrategyCustomList();

        void DoOrder(NetInfo obj);

        void CancelOrder(BaseLib.Bean.WeiTuoInfo info);

        /// <summary>
        /// Batch counterpart of CancelOrder, taking a list of the same WeiTuoInfo type.
        /// </summary>
        void CancelOrderList(List<BaseLib.Bean.WeiTuoInfo> cancelList);

        void ModifyOrder(BaseLib.Bean.WeiTuoInfo info);

        void OrderDataCheck(bool needConfirm);

        void ManualCompOrder(BaseLib.Bean.WeiTuoInfo orderInfo, string orderType);

        /// <summary>
        /// Takes a TradeType, unlike LoadStrategyDataAfterSwitch, which takes no argument.
        /// </summary>
        void LoadStrategyData(TradeType tradeType);

        void LoadStrategyDataAfterSwitch();

        void Dispose();

        void SwitchSaveData();

        void LogOut(TradeType tradeType);
    }
}
