/*
 * Holds process-wide strategy state in static members: a fixed table mapping numeric trigger codes
 * to the action they cause, two status flags, collections of combinations and trigger records, and
 * callback delegates. The static constructor fills the table once, before any member of the class
 * is first used, so readers see it already populated. Nothing here coordinates access; only
 * AddOrUpdateStrategyListDic is a concurrent collection, while the other collections and flags are
 * plain shared statics.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Concurrent;
using BaseLib.Bean;

namespace BaseLib
{
    /// <summary>
    /// 策略管理共享数据类   
    /// </summary>
    public class StrategyGlobalValues
    {
        //触发条件对应的触发动作
        public static Dictionary<int, StrategyTriggerAction> TriggerCodeAction = new Dictionary<int, StrategyTriggerAction>();

        /// <summary>
        /// 策略单号前缀位数
        /// </summary>
        public const int StrategyOrderNoLength = 6;

        /// <summary>
        /// Runs once per application domain; entries go in through Add, so a repeated code would
        /// throw and stop the remaining additions.
        /// </summary>
        static StrategyGlobalValues()
        {
            try
            {
                // Codes are sparse: 11, 12, 16 and 19 to 24 get no entry, so a lookup of them
                // finds nothing.
                TriggerCodeAction.Add(1, StrategyTriggerAction.DoOrder);
                TriggerCodeAction.Add(2, StrategyTriggerAction.DoOrder);
                TriggerCodeAction.Add(3, StrategyTriggerAction.Cancel);
                TriggerCodeAction.Add(4, StrategyTriggerAction.Cancel);
                TriggerCodeAction.Add(5, StrategyTriggerAction.Modify);
                TriggerCodeAction.Add(6, StrategyTriggerAction.DoOrder);
                TriggerCodeAction.Add(7, StrategyTriggerAction.Other);   //警告不发单修改为 其它动作
                TriggerCodeAction.Add(8, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(9, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(10, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(13, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(14, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(15, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(17, StrategyTriggerAction.Other);  //日累计增加委托数量
                TriggerCodeAction.Add(18, StrategyTriggerAction.Other);  //日累计增加委托金额
                TriggerCodeAction.Add(25, StrategyTriggerAction.DoOrder);  //分钟累计增加
                TriggerCodeAction.Add(26, StrategyTriggerAction.DoOrder);  //分钟累计增加
            }
            catch (System.Exception ex)
            {
                // The exception is only logged, leaving the table with whatever entries were added
                // before the failure.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 策略单数据校验中
        /// </summary>
        public static bool isOnDoingStrategyOrderDataCheck = false;

        /// <summary>
        /// 已发送了手工单合并指令  还未收到结果回报
        /// </summary>
        public static bool isManualCompOrdering = false;

        /// <summary>
        /// 新增或更改的融合股票字典   如果经紀人调用了新增修改方法，则说明原来组合管理股票有变动  
        /// 合并的手工单动作应该结束，需要特殊处理
        /// </summary>
        public static ConcurrentDictionary<StrategyCombination, bool> AddOrUpdateStrategyListDic = new ConcurrentDictionary<StrategyCombination, bool>();

        /// <summary>
        /// BindingList raises list-change notifications when items are added or removed, unlike the
        /// plain List below.
        /// </summary>
        public static BindingList<StrategyCombination> StrategyRepeatList = new BindingList<StrategyCombination>();
        public static List<StrategyTriggerInfo> TriggerInfoList = new List<StrategyTriggerInfo>();
        /// <summary>
        /// Keys are WeiTuoInfo instances, so lookup uses that type's equality, which is by
        /// reference unless it overrides Equals and GetHashCode.
        /// </summary>
        public static Dictionary<WeiTuoInfo, List<StrategyTriggerInfo>> TriggerInfoQueueDic = new Dictionary<WeiTuoInfo, List<StrategyTriggerInfo>>();


        /// <summary>
        /// 策略管理设置委托每次执行后回调
        /// </summary>
        public static Action<object, StrategySetEventArgs> OnStrategySetCallBack;

        /// <summary>
        /// 手工单合并委托执行前通知
        /// </summary>
        public static Action OnBeforeManualCompOrder;

        /// <summary>
        /// 手工单合并委托回调
        /// </summary>
        public static Action<bool> OnManualCompOrderCallBack;
    }
}
