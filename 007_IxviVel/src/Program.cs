using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// Both properties have setters, so callers may replace the trigger logic or the main window
    /// after an implementation is created.
    /// </summary>
    public interface IStrategyHandle
    {
        StrategyTriggerLogic strategyTriggerLogic
        {
            get;
            set;
        }
        /// <summary>
        /// 获取主窗口
        /// </summary>
        FormMain main
        {
            get;
            set;
        }
        /// <summary>
        /// 添加策略
        /// </summary>
        /// <param name="strategy"></param>
        void AddStrategy(StrategyCombination strategy);
        /// <summary>
        /// 添加策略回调
        /// </summary>
        /// <param name="strategyId"></param>
        /// <param name="success"></param>
        void AddStrategyCallBack(string strategyId, bool success);
        /// <summary>
        /// 删除策略
        /// </summary>
        /// <param name="stockInfo"></param>
        void DeleteStrategy(StockInfo stockInfo);
        /// <summary>
        ///  加载策略列表
        /// </summary>
        void LoadStrategyList();
        /// <summary>
        /// 刷新自定义策略订阅关系
        /// </summary>
        void ReBindStrategyCustomList();
        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="obj"></param>
        void DoOrder(NetInfo obj);
        void CancelOrder(WeiTuoInfo info);
        void CancelOrderList(List<WeiTuoInfo> cancelList);
        void ModifyOrder(WeiTuoInfo info);
        /// <summary>
        /// 逻辑梳理状态
        /// </summary>
        void OrderDataCheck(bool needConfirm);
        /// <summary>
        /// 委托单的补充
        /// </summary>
        void ManualCompOrder(WeiTuoInfo orderInfo, string orderType);
        /// <summary>
        /// 加载策略数据
        /// </summary>
        /// <param name="tradeType"></param>
        void LoadStrategyData(TradeType tradeType);
        /// <summary>
        /// Unlike LoadStrategyData, this takes no trade type, so an implementation must work out
        /// which mode's data to load from its own state after a switch.
        /// </summary>
        void LoadStrategyDataAfterSwitch();
        /// <summary>
        /// 释放资源
        /// </summary>
        void Dispose();
        /// <summary>
        /// 实时切换时保存数据
        /// </summary>
        void SwitchSaveData();
        /// <summary>
        /// Logout takes the trade type, so it is requested for one trading mode at a time.
        /// </summary>
        void LogOut(TradeType tradeType);
    }
}
