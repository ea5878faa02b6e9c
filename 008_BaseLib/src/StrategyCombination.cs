/*
 * Holds shared strategy state as statics, plus a small key type. StrategyOptional identifies an
 * entry by user, code and market type, and IsEquals compares all three. StrategyGlobalValues maps
 * trigger codes to actions in its static constructor. It also keeps module-wide collections of
 * strategies awaiting add, update or repeat confirmation and of trigger conditions. Its callback
 * fields for strategy settings and manual in-session ordering stay null until something assigns
 * them.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BaseLib
{
    public partial class StrategyOptional
    {
        public string UserId { get; set; }
        public string Code { get; set; }
        public string MarketType { get; set; }
        /// <summary>
        /// Compares the three fields with string ==, which is ordinal and treats two nulls as
        /// equal; obj must not be null. This is not an override of Equals or GetHashCode, so
        /// Dictionary, HashSet and List.Contains do not use it.
        /// </summary>
        public bool IsEquals(StrategyOptional obj)
        {
            if (UserId != obj.UserId)
            {
                return false;
            }
            if (Code != obj.Code)
            {
                return false;
            }
            if (MarketType != obj.MarketType)
            {
                return false;
            }
            return true;
        }
    }

    public partial class StrategyGlobalValues
    {
        /// <summary>
        /// Filled once by the static constructor. Codes without an entry, such as 11, 12, 16 and 19
        /// to 24, throw KeyNotFoundException from the indexer and return false from TryGetValue.
        /// </summary>
        public static Dictionary<int, StrategyTriggerAction> TriggerCodeAction = new Dictionary<int, StrategyTriggerAction>();
        public const int StrategyOrderNoLength = 6;
        public static bool isOnDoingStrategyOrderDataCheck = false;
        #region 策略手动盘中下单
        /// <summary>
        /// 是否手动盘中下单
        /// </summary>
        public static bool isManualCompOrdering = false;
        #endregion

        #region 策略列表
        /// <summary>
        /// 策略修改或添加列表
        /// </summary>
        public static System.Collections.Concurrent.ConcurrentDictionary<StrategyCombination, bool> AddOrUpdateStrategyListDic = new System.Collections.Concurrent.ConcurrentDictionary<StrategyCombination, bool>();
        /// <summary>
        /// 策略重复需要用户再次确认的列表
        /// </summary>
        public static BindingList<StrategyCombination> StrategyRepeatList = new BindingList<StrategyCombination>();
        #endregion

        #region 触发条件
        /// <summary>
        /// 触发条件列表
        /// </summary>
        public static List<StrategyTriggerInfo> TriggerInfoList = new List<StrategyTriggerInfo>();
        /// <summary>
        /// 触发条件队列列表
        /// </summary>
        public static Dictionary<WeiTuoInfo, List<StrategyTriggerInfo>> TriggerInfoQueueDic = new Dictionary<WeiTuoInfo, List<StrategyTriggerInfo>>();
        #endregion

        #region CallBack
        /// <summary>
        /// 参数设置回调（策略）
        /// </summary>
        public static Action<object, StrategySetEventArgs> OnStrategySetCallBack;
        /// <summary>
        /// 手动盘中下单前
        /// </summary>
        public static Action OnBeforeManualCompOrder;
        /// <summary>
        /// 手动盘中下单后（下单成功与否）
        /// </summary>
        public static Action<bool> OnManualCompOrderCallBack;
        #endregion

        /// <summary>
        /// Dictionary.Add throws on a repeated key. The catch logs it, so entries added before the
        /// failing call stay in the map and the later ones are skipped.
        /// </summary>
        static StrategyGlobalValues()
        {
            try
            {
                TriggerCodeAction.Add(1, StrategyTriggerAction.DoOrder);
                TriggerCodeAction.Add(2, StrategyTriggerAction.DoOrder);
                TriggerCodeAction.Add(3, StrategyTriggerAction.Cancel);
                TriggerCodeAction.Add(4, StrategyTriggerAction.Cancel);
                TriggerCodeAction.Add(5, StrategyTriggerAction.Modify);
                TriggerCodeAction.Add(6, StrategyTriggerAction.DoOrder);

                // Several codes share one action, so the map cannot be inverted to recover a
                // single code from an action.
                TriggerCodeAction.Add(7, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(8, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(9, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(10, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(13, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(14, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(15, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(17, StrategyTriggerAction.Other);
                TriggerCodeAction.Add(18, StrategyTriggerAction.Other);
                
                TriggerCodeAction.Add(25, StrategyTriggerAction.DoOrder);
                TriggerCodeAction.Add(26, StrategyTriggerAction.DoOrder);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
