/*
 * Stores the client's user settings in a two-level string dictionary (section, then key) and
 * exposes them as typed properties in three groups: common, quick-order and system.
 * ParameterConfig owns the dictionary, and each nested config keeps a reference back to its owner.
 * Every property getter and setter goes straight to GlobalFunctions.getIniValueFromDic or
 * updateDictionaryValue, so no setting value is cached and writes show up on the next read. Flags
 * are stored as "1"/"0" text, hotkeys as text converted to Keys, and numbers are parsed with
 * Int(). The quick-order group also builds sixteen QuickOrderItem objects and a default-quantity
 * hotkey list, which must be loaded before RepeatCheck can see it. Clone makes a separate deep
 * copy of the whole graph through binary serialization.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO;

using BaseLib;

namespace BaseLib
{
    /// <summary>
    /// Clone depends on this attribute, because BinaryFormatter rejects any type in the object
    /// graph that lacks it. For the same reason the three nested config classes carry it too.
    /// </summary>
    [Serializable]
    public class ParameterConfig
    {
        /// <summary>
        /// 数据字典
        /// </summary>
        public ConcurrentDictionary<string, Dictionary<string, string>> ConfigDic { get; set; }

        /// <summary>
        /// The three wrappers below are created once by the public constructor. They keep no
        /// setting values of their own, except the item objects and lists that QuickOrderConfig
        /// builds. Every setting is read from and written to ConfigDic through the owner.
        /// </summary>
        public CommonConfig Common { get; set; }

        public QuickOrderConfig QuickOrder { get; set; }

        public SystemConfig System { get; set; }

        /// <summary>
        /// The parameterless constructor is only chained from the public one. Because it is
        /// private, outside code has to supply a dictionary.
        /// </summary>
        private ParameterConfig()
        {       
        }

        /// <summary>
        /// The dictionary is kept by reference, not copied. Writes through these properties
        /// therefore land in the caller's dictionary, and outside changes to that dictionary show
        /// up in later reads.
        /// </summary>
        public ParameterConfig(ConcurrentDictionary<string, Dictionary<string, string>> dic): this()
        {
            try
            {
                // ConfigDic is assigned first, so it is already set when the nested constructors
                // receive this object as their back reference.
                this.ConfigDic = dic;
                this.Common = new CommonConfig(this);
                this.QuickOrder = new QuickOrderConfig(this);
                this.System = new SystemConfig(this);
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the object is still returned. Whichever of Common,
                // QuickOrder and System were assigned before the throw stay set, and the rest stay
                // null.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Makes a deep copy with a BinaryFormatter round trip, which copies the dictionary, the
        /// three wrappers, the quick-order items and the default-number list. The serializer keeps
        /// object identity within one graph, so the clone's wrappers point back at the clone and
        /// its own dictionary. Edits made through the copy never reach the original, and the
        /// reverse holds as well.
        /// </summary>
        public ParameterConfig Clone()
        {
            ParameterConfig clone = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    // Serialize follows every reachable field, including the private back
                    // references, so every object in the graph has to be serializable. A type
                    // without [Serializable] makes this call throw.
                    bin.Serialize(ms, this);
                    // The stream is rewound here. Otherwise Deserialize would start reading at the
                    // end of what was just written and fail.
                    ms.Position = 0;
                    // The as cast gives null instead of throwing if the stream holds some other
                    // type.
                    clone = bin.Deserialize(ms) as ParameterConfig;
                }
            }
            catch (Exception ex)
            {
                // On any failure the exception is logged and the method returns null, so callers
                // have to check the result before using it.
                GlobalFunctions.logException(ex);
            }
            return clone;
        }

        /// <summary>
        /// 检查配置项是否有冲突
        /// </summary>
        /// <returns></returns>
        public Boolean RepeatCheck()
        {
            // Returns true when no hotkey value is assigned twice and false when at least two are
            // equal. Keys values are compared whole, modifiers included: F5 and Ctrl+F5 do not
            // clash, but two entries both set to Ctrl+F5 do.
            try
            {
                List<Keys> keysList = new List<Keys>();

                // There are seven fixed keys: this first one comes from the quickorder section,
                // and the other six come from common.
                keysList.Add(this.QuickOrder.ClearPositionQuickKey);
                keysList.Add(this.Common.LocationNumberQuickKey);
                keysList.Add(this.Common.CancelOrderBuyQuickKey);
                keysList.Add(this.Common.CancelOrderSellQuickKey);
                keysList.Add(this.Common.CancelOrderLatestQuickKey);
                keysList.Add(this.Common.CancelOrderAllQuickKey);
                keysList.Add(this.Common.CancelOrderSelectQuickKey);

                // These are the sixteen items the QuickOrderConfig constructor put in its list,
                // taken in list order. An item assigned later to one of the item properties is
                // checked only if it is also in this list.
                foreach (QuickOrderItem item in this.QuickOrder.QuickOrderItemList)
                {
                    keysList.Add(item.Key);
                }

                // Keys.None means unassigned and is dropped from the fixed keys, the per-item
                // keys and the default-number keys alike. The default-number keys are appended
                // before the filter.
                keysList = keysList.Concat(this.QuickOrder.DefaultNumQuickKeyList.Select(x => x.Key))
                .Where(x => x != Keys.None).ToList();

                // Equal keys are grouped, and the groups with more than one member are counted.
                // Example: ClearPositionQuickKey = F2 and SalePriceBuy_1.Key = F2 make one group
                // of two, so the count is 1 and the method returns false. If every key is distinct
                // or None, the count is 0 and the method returns true.
                return keysList.GroupBy(x => x).Count(x => x.Count() > 1) == 0;
            }
            catch (Exception ex)
            {
                // This path is taken, for example, while DefaultNumQuickKeyList is still null
                // because InitDefaultNumQuickKeyList has not run. In that case the Select call
                // throws, the exception is logged, and control falls to the final return.
                GlobalFunctions.logException(ex);
            }
            // This line is reached only from the catch, so a check that failed with an exception
            // gives the same answer as one that found no conflicts.
            return true;
        }

        /// <summary>
        /// Typed view over the "common" section. Each property pairs the section with its own fixed
        /// key string, so renaming a key string leaves any value stored under the old name unread.
        /// </summary>
        [Serializable]
        public class CommonConfig
        {
            /// <summary>
            /// Back reference to the owner. Every accessor reads config.ConfigDic when it runs, not
            /// a copy taken at construction time.
            /// </summary>
            private ParameterConfig config;

            private string section = "common";

            public CommonConfig(ParameterConfig config)
            {
                this.config = config;
            }

            /// <summary>
            /// 下单窗口自动填单
            /// </summary>
            public bool AutoFill
            {
                // Most flags in this class use the same test: only the exact text "1" reads as
                // true. "0", empty text, "true" or any other value reads as false. Their setters
                // always write "1" or "0".
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_autofill_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_autofill_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 切换到委托单查询
            /// </summary>
            public bool ChangeToWeituoSearch
            {
                get
                {
                    // When no value is stored, this flag reads false like the others that use the
                    // == "1" test.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_weituosearch_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_weituosearch_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 下单跟随行情变化
            /// </summary>
            public bool OrderPriceFollowMarketPrice
            {
                get
                {
                    // This is a plain on/off flag. Only the stored flag is handled here; nothing
                    // in this class applies it.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_sameprice_flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_sameprice_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 下单成功后是否需要进行公告
            /// </summary>
            public bool IsNeedOrderNotice
            {
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_notice_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_notice_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 下单成功后数据是否保留
            /// </summary>
            public bool IsNeedKeepData
            {
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_keep_data_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_keep_data_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            ///  下单成功后是否撤掉对手单
            /// </summary>
            public bool IsNeedCancelSameDirectionOrder
            {
                get
                {
                    // This key differs from the one used by IsNeedCancelOrder below only by
                    // "_same_direction". The two flags are stored and read independently.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_paidui_same_direction_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_paidui_same_direction_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 下单成功后是否撤掉买1卖1
            /// </summary>
            public bool IsNeedCancelOrder
            {
                get
                {
                    // This flag is independent of IsNeedCancelSameDirectionOrder above, so both
                    // can be on at once.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_paidui_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_paidui_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 自动矫正买卖方向
            /// </summary>
            public bool AutoCorrectDirect
            {
                get
                {
                    // Off unless the stored value is exactly "1".
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_auto_direct_flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_auto_direct_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 同价整合开关（true：同一价格的两条持仓记录整合在一起 false:不整合在一起，保持原样）
            /// </summary>
            public bool InnerHoldTwoRecord
            {
                get
                {
                    // The key mixes upper and lower case ("InnerHold_TwoRecord") and must be
                    // matched exactly as written.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_InnerHold_TwoRecord_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_InnerHold_TwoRecord_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 打开品种分时图是否显示分钟图
            /// </summary>
            public bool OpenPicMinute
            {
                get
                {
                    // The key uses the shorter "common_" prefix without "_order" or "_flag". It
                    // still follows the same "1"-only test.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_OpenPicMinute", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_OpenPicMinute", value ? "1" : "0", config.ConfigDic, true);
                }
            }
                     
            /// <summary>
            /// 下单价格默认值，可选值：最新价/卖1(买1)/卖2(买2)/卖3(买3)/卖4(买4)
            /// 如果是最新价，则买方向默认取卖1价，卖方向默认取买1价
            /// 如果是买卖盘，则买方向按买几取，卖方向按卖几取
            /// </summary>
            public string DefaultOrderPrice
            {
                get
                {
                    // The stored text is returned unchanged with no fallback, so an unset entry
                    // yields whatever getIniValueFromDic gives for a missing key. Mapping the text
                    // to one of the price choices in the summary is left to the caller.
                    return GlobalFunctions.getIniValueFromDic(section, "common_order_default_orderPrice", config.ConfigDic);
                    
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_default_orderPrice", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 期货和路透的下单方式（普通单 or 限价单），初始选择默认为普通单
            /// </summary>
            public string DefaultOrderTypeFutures
            {
                get
                {
                    // The default named in the summary is not applied by this getter; it returns
                    // the stored text as is.
                    return GlobalFunctions.getIniValueFromDic(section, "common_order_default_orderType_futures", config.ConfigDic);
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_default_orderType_futures", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 双击持仓自动把该记录数据填充进下单窗口
            /// </summary>
            public bool AutoFillOrderWhenDoubleClickHold
            {
                get
                {
                    // Unset reads as false, so double-click auto-fill is off until "1" is written.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_dblclick_hold_autofill_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_dblclick_hold_autofill_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 在持仓中是否显示快捷平仓按钮
            /// </summary>
            public bool ShowPingCangButtonOnHold
            {
                get
                {
                    // This flag is separate from ShowPingCangButtonOnClickOrder further down,
                    // which has its own key.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_hold_showpingcang_flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_hold_showpingcang_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// 是否双击行情列表自动使用默认下单数量
            /// 当配置修改时判断，用于修改 “使用品种最小下单数”的选择状态
            /// 当配置修改时判断，用于修改 “自定义下单数Text”的选择状态
            public bool UseDefaultOrderNum
            {
                get
                {
                    // This flag and UseDefaultOrderNumClickMultiLevel below use different keys, so
                    // each can be set on its own.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_order_autofillnumber_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_autofillnumber_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// 是否点击多种价不使用品种小下单数
            /// 当配置修改时判断，用于修改 “使用品种最小下单数”的选择状态
            /// 当配置修改时判断，用于修改 “自定义下单数Text”的选择状态
            public bool UseDefaultOrderNumClickMultiLevel
            {
                get
                {
                    // Gives the same result as the == "1" form used by the other flags, written as
                    // an if.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_pricechange_autofillnumber_flag", config.ConfigDic);
                    if (value == "1")
                        return true;
                    return false;
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_pricechange_autofillnumber_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单 点击的档位数 操作下单窗口需求
            /// </summary>
            public string ClickOrderDefaultLevel
            {
                get
                {
                    // Unlike the plain text getters, this one falls back to "continuity" when the
                    // stored value counts as empty by IsNull. Any non-empty stored text is
                    // returned unchanged.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_clickorder_pricenum", config.ConfigDic);
                    if (!value.IsNull())
                        return value;

                    return "continuity";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clickorder_pricenum", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 滚动下单点击的档位数
            /// </summary>
            public int ClickOrderScrollRowCount
            {
                get
                {
                    // The stored text goes through Int(), and any result of zero or below becomes
                    // 3. Examples: "5" gives 5, while "0" or "-2" gives 3, and so does any text
                    // that Int() turns into 0.
                    int value = GlobalFunctions.getIniValueFromDic(section, "common_clickorder_scroll_rowCount", config.ConfigDic).Int();
                    if (value <= 0)
                        value = 3;
                    return value;
                }
                set
                {
                    // A zero or negative value is stored as written, but the getter will still
                    // report 3 for it.
                    GlobalFunctions.updateDictionaryValue(section, "common_clickorder_scroll_rowCount", value.ToString(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单默认订单类型
            /// </summary>
            public string ClickOrderDefaultOrderType
            {
                get
                {
                    // The stored text is returned with no fallback.
                    return GlobalFunctions.getIniValueFromDic(section, "common_clickorder_orderMethod", config.ConfigDic);
                }
                set
                {

                    GlobalFunctions.updateDictionaryValue(section, "common_clickorder_orderMethod", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单是否多单成交
            /// </summary>
            public bool ClickOrderMultiOpen
            {
                get
                {
                    //此配置项一直为true
                    return true;
                }
                // The setter still stores the flag, but the getter never reads it. Setting false
                // and then reading the property back gives true; the stored value matters only to
                // code that reads this key directly.
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clickorder_multiflag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单普通成交范围
            /// </summary>
            public int ClickOrderNormalOrderRange
            {
                get
                {
                    // There is no fallback: the text goes straight through Int(), so an unset
                    // range yields whatever Int() gives for empty text.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_clickorder_normal_order_range", config.ConfigDic);
                    return value.Int();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clickorder_normal_order_range", value.ToString(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单 止盈止损间隙
            /// </summary>
            public int ClickOrderStopPriceDiff
            {
                get
                {
                    // The fallback of 5 applies only when the value counts as empty by IsNull. A
                    // stored "0" reads as 0, not 5, unlike ClickOrderScrollRowCount, where zero
                    // also falls back.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_click_order_stop_price_diff", config.ConfigDic);
                    if (value.IsNull()) return 5;

                    return value.Int();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_click_order_stop_price_diff", value.ToString(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单开启一键平仓
            /// </summary>
            public bool KuiSunAutoForceClose
            {
                get
                {
                    // This flag and the amount in KuiSunMoney below are stored separately, so an
                    // amount can stay stored while the flag is off.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_KuiSun_AutoForceClose_Flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_KuiSun_AutoForceClose_Flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 连续点击下单开启一键平仓的金额(每手)
            /// </summary>
            public String KuiSunMoney
            {
                get
                {
                    // The amount is kept as text and is neither parsed nor checked here.
                    return GlobalFunctions.getIniValueFromDic(section, "common_KuiSun_Money", config.ConfigDic);                  
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_KuiSun_Money", value, config.ConfigDic, true);
                }
            }

            /// <summary>
             /// 自动摇号
             /// </summary>
            public string AutoSelectDigit
            {
                get
                {
                    // The stored text is returned unchanged, with no fallback.
                    return GlobalFunctions.getIniValueFromDic(section, "common_AutoSelectDigit", config.ConfigDic);
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_AutoSelectDigit", value, config.ConfigDic, true);
                }
            }


            /// <summary>
            /// 连续点击下单持仓列表是否显示平仓按钮
            /// </summary>
            public bool ShowPingCangButtonOnClickOrder
            {
                get
                {
                    // This is a separate setting from ShowPingCangButtonOnHold, with its own key.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_ShowPingcangInClickOrder", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_ShowPingcangInClickOrder", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 平仓是否提醒
            /// </summary>
            public bool PromptClearHoldYS
            {
                get
                {
                    // This is a default-on flag: only the exact text "0" turns it off, so empty
                    // text or any other value reads as true. DoOrderOneButton, SelectOptimalServer
                    // and ClearPositionIsNeedNotice use the same reversed test.
                    string value = GlobalFunctions.getIniValueFromDic(section, "Prompt_ClearHold_YS", config.ConfigDic);
                    return value != "0";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "Prompt_ClearHold_YS", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 在订单窗口点击下单之后，按钮状态会变成不可用，直到下单成功或者失败之后方可继续使用，以此来避免重复下单
            /// </summary>
            public bool DoOrderOneButton
            {
                get
                {
                    // Default-on: this reads as true unless the stored value is exactly "0". The
                    // key starts with a capital C, unlike most keys in this section.
                    return GlobalFunctions.getIniValueFromDic(section, "Common_Order_DoOrderOneButton", config.ConfigDic) != "0";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "Common_Order_DoOrderOneButton", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 程序刚登陆成功后的交易模式：模拟交易/正式交易 
            /// </summary>
            public string DefaultTradeMode
            {
                get
                {
                    // The stored text is returned with no fallback.
                    return GlobalFunctions.getIniValueFromDic(section, "Common_DefaultTradeMode", config.ConfigDic);
                   
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "Common_DefaultTradeMode", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 是否选择最优服务器(最优服务器：用哪个服务器连接成功后的回执快，就采用那个服务器作为以后实际交易的服务器)
            /// </summary>
            public bool SelectOptimalServer
            {
                get
                {
                    // The key contains spaces and must be matched exactly, spaces included, by
                    // anything else that reads or writes this setting. Default-on: only "0"
                    // disables it.
                    return GlobalFunctions.getIniValueFromDic(section, "common_select optimal server", config.ConfigDic) != "0";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_select optimal server", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 撤单是否公告
            /// </summary>
            public bool IsNeedNoticeWhenCancelOrder
            {
                get
                {
                    // This flag and IsNeedSoundWhenCancelOrderSuccess use different keys, so the
                    // notice and the sound for a cancel are set separately.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_cancel_notice_flag", config.ConfigDic);                  
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_cancel_notice_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 双击委托单是否能撤单
            /// </summary>
            public bool IsNeedCancelOrderWhenDoubleClick
            {
                get
                {
                    // This flag and IsNeedModifyOrderWhenDoubleClick below are stored
                    // independently, so both can be "1" at the same time.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_cancel_dblclick_cancel_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_cancel_dblclick_cancel_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 双击委托单是否能改单
            /// </summary>
            public bool IsNeedModifyOrderWhenDoubleClick
            {
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_cancel_dblclick_modify_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_cancel_dblclick_modify_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 是否支持快捷撤单
            /// </summary>
            public bool IsSupportQuickCancelOrder
            {
                get
                {
                    // This flag is stored apart from the individual cancel hotkeys below. Turning
                    // it off does not clear those keys, and RepeatCheck still compares them.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_cancel_all_quickkey_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_cancel_all_quickkey_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 全部撤单的快捷键
            /// </summary>
            public Keys CancelOrderAllQuickKey
            {
                get
                {
                    // Hotkeys are stored as text and turned into Keys by ToKeysEnum on every read.
                    // The setter stores the text from GetValue(), and the two conversions must
                    // round-trip for a saved key to read back the same. RepeatCheck treats
                    // Keys.None as unassigned.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_all_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_all_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 撤选择单的快捷键
            /// </summary>
            public Keys CancelOrderSelectQuickKey
            {
                get
                {
                    // This is one of the six common hotkeys that RepeatCheck compares with the
                    // quick-order keys.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_select_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_select_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 撤买单的快捷键
            /// </summary>
            public Keys CancelOrderBuyQuickKey
            {
                get
                {
                    // This is read and written the same way as the other hotkeys: ToKeysEnum on
                    // read, GetValue() text on write.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_buy_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_buy_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 撤卖单的快捷键
            /// </summary>
            public Keys CancelOrderSellQuickKey
            {
                get
                {
                    // A clash with any quick-order item key or default-number key makes
                    // RepeatCheck return false.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_sell_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_sell_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 查找持仓的快捷键
            /// </summary>
            public Keys LocationNumberQuickKey
            {
                get
                {
                    // Although it is listed with the cancel keys in RepeatCheck, this hotkey has
                    // its own key and does not belong to the cancel-option setting.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_locationnumber_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_locationnumber_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }         

            /// <summary>
            /// 撤单快捷键选择范围(快捷撤单范围选择)
            /// </summary>
            public String CancelOrderOptionValue
            {
                get
                {
                    // This property shares the key "common_order_cancel_option" with
                    // CancelOrderOption below. This one returns the stored text, while the other
                    // parses it with Int() and casts it to the enum. When the entry is empty, both
                    // fall back to All, this one as the text from All.GetValue().
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_option", config.ConfigDic);
                    if (!value.IsNull())
                        return value;

                    return CancelOrderOption.All.GetValue();
                }
                set
                {
                    // This setter is the only writer for the option, since CancelOrderOption has
                    // no setter. For the enum view to read the option back, the text written here
                    // must be one that Int() turns into the intended CancelOrderOption value.
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_option", value, config.ConfigDic, true);
                }
            }
            
            /// <summary>
            /// 撤单快捷键选择范围(快捷撤单范围选择)
            /// </summary>
            public CancelOrderOption CancelOrderOption
            {
                get
                {
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_option", config.ConfigDic);
                    if (!value.IsNull())
                        return (CancelOrderOption)value.Int();

                    return CancelOrderOption.All;
                }
            }
           

            /// <summary>
            /// 撤销最新委托的快捷键
            /// </summary>
            public Keys CancelOrderLatestQuickKey
            {
                get
                {
                    // This is the fifth common hotkey that RepeatCheck includes.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_order_cancel_latest_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_order_cancel_latest_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 下单成功后是否发出声响
            /// </summary>
            public bool IsNeedSoundWhenOrderSuccess
            {
                get
                {
                    // The three sound flags (order placed, order cancelled, fill) are stored under
                    // separate common_notice_ keys and switch independently.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_notice_ordered_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_ordered_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 撤单成功后是否发出声响
            /// </summary>
            public bool IsNeedSoundWhenCancelOrderSuccess
            {
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_notice_canceled_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_canceled_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 成交后是否发出声响
            /// </summary>
            public bool IsNeedSoundWhenFill
            {
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_notice_filled_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_filled_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 成交后是否弹框提示
            /// </summary>
            public bool IsNeedNoticeWhenFill
            {
                get
                {
                    // The pop-up for a fill is controlled separately from the fill sound in
                    // IsNeedSoundWhenFill.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_notice_filledwin_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_filledwin_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 修改成功后是否弹框提示
            /// </summary>
            public bool IsNeedNoticeWhenModify
            {
                get
                {
                    // The key is spelled "modifyedwin" and must be used exactly as written.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_notice_modifyedwin_flag", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_modifyedwin_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 是否需要自动锁定
            /// </summary>
            public bool IsNeedAutoLock
            {
                get
                {
                    // The lock flag and the duration in AutoLockMinutes are stored separately, so
                    // a duration can stay stored while locking is off.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_notice_autolock_flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_autolock_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 锁屏时间
            /// </summary>
            public string AutoLockMinutes
            {
                get
                {   
                    // The minutes are kept as text and are not parsed here.
                    return GlobalFunctions.getIniValueFromDic(section, "common_notice_autolock_minutes", config.ConfigDic);
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_notice_autolock_minutes", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 是否需要LME强平提示公告
            /// </summary>
            public bool IsNeedNoticeLMEHoldOvernight
            {
                get
                {
                    // Unset reads as false, so this notice is off until "1" is written.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_LME_overnight_hold_prompt_flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_LME_overnight_hold_prompt_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 是否需要网络连接异常公告
            /// </summary>
            public bool IsNeedNoticeNetworkState
            {
                get
                {
                    // The key begins with "checkBox_", unlike the keys around it, and must be used
                    // exactly as written.
                    string value = GlobalFunctions.getIniValueFromDic(section, "checkBox_common_notice_NetworkState_flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "checkBox_common_notice_NetworkState_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 行情列表上下键同步标签页
            /// </summary>
            public bool UpDownEqualTab
            {
                get
                {
                    // The up/down flag and the left/right flag below are independent, and each
                    // reads false when unset.
                    string value = GlobalFunctions.getIniValueFromDic(section, "Normal_UpDown_Equal_Tab_Flag", config.ConfigDic);                    
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "Normal_UpDown_Equal_Tab_Flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            /// 行情列表方向键左右同步标签页
            /// </summary>
            public bool LeftRightEqualTab
            {
                get
                {
                    string value = GlobalFunctions.getIniValueFromDic(section, "Normal_LeftRight_Equal_Tab_Flag", config.ConfigDic);                   
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "Normal_LeftRight_Equal_Tab_Flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }
        }

        /// <summary>
        /// Typed view over the "quickorder" section together with the sixteen quick-order items.
        /// IsAutoCance, IsPingCangAutoCance and PingCangCancelMethod read the "common" section
        /// instead.
        /// </summary>
        [Serializable]
        public class QuickOrderConfig
        {
            /// <summary>
            /// This back reference is also handed to every item, so the items use the owner's
            /// ConfigDic as well.
            /// </summary>
            private ParameterConfig config;
            
            /// <summary>
            /// The constructor fills this list once with the same sixteen instances the item
            /// properties hold. RepeatCheck walks this list, not the properties.
            /// </summary>
            public List<QuickOrderItem> QuickOrderItemList { get; set; }

            /// <summary>
            /// This stays null until InitDefaultNumQuickKeyList loads it from the stored string.
            /// Edits to the list reach ConfigDic only when SaveDefaultNumQuickKeyList runs.
            /// </summary>
            public BindingList<DefaultRateQuickKey> DefaultNumQuickKeyList { get; set; }

            private string section = "quickorder";

            /// <summary>
            /// Each item receives the owning ParameterConfig, this section name and two key names,
            /// one ending in _key_common and one ending in _Num_common. Its direction and price
            /// type are then set through object initializers.
            /// </summary>
            public QuickOrderConfig(ParameterConfig config)
            {
                this.config = config;

                // Items come in buy/sell pairs that share their second key name. SalePriceBuy_4
                // and BuyPriceSale_4 both use quick_BeyondDiff_4_Num_common, so whatever an item
                // stores under that name is shared by the pair, while each item has its own first
                // key name.
                this.SalePriceBuy_4 = new QuickOrderItem(this.config, section, "quick_SalePriceBuy_4_key_common", "quick_BeyondDiff_4_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceSale_4 = new QuickOrderItem(this.config, section, "quick_BuyPriceSale_4_key_common", "quick_BeyondDiff_4_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceBuy_3 = new QuickOrderItem(this.config, section, "quick_SalePriceBuy_3_key_common", "quick_BeyondDiff_3_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceSale_3 = new QuickOrderItem(this.config, section, "quick_BuyPriceSale_3_key_common", "quick_BeyondDiff_3_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceBuy_2 = new QuickOrderItem(this.config, section, "quick_SalePriceBuy_2_key_common", "quick_BeyondDiff_2_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceSale_2 = new QuickOrderItem(this.config, section, "quick_BuyPriceSale_2_key_common", "quick_BeyondDiff_2_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceBuy_1 = new QuickOrderItem(this.config, section, "quick_SalePriceBuy_1_key_common", "quick_BeyondDiff_1_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceSale_1 = new QuickOrderItem(this.config, section, "quick_BuyPriceSale_1_key_common", "quick_BeyondDiff_1_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                // In the Diff pairs above, the buy side uses SalePrice and the sell side uses
                // BuyPrice. In the Same pairs that start here, it is reversed: the buy side uses
                // BuyPrice and the sell side uses SalePrice.
                this.BuyPriceBuy_1 = new QuickOrderItem(this.config, section, "quick_BuyPriceBuy_1_key_common", "quick_BeyondSame_1_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceSale_1 = new QuickOrderItem(this.config, section, "quick_SalePriceSale_1_key_common", "quick_BeyondSame_1_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceBuy_2 = new QuickOrderItem(this.config, section, "quick_BuyPriceBuy_2_key_common", "quick_BeyondSame_2_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceSale_2 = new QuickOrderItem(this.config, section, "quick_SalePriceSale_2_key_common", "quick_BeyondSame_2_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceBuy_3 = new QuickOrderItem(this.config, section, "quick_BuyPriceBuy_3_key_common", "quick_BeyondSame_3_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceSale_3 = new QuickOrderItem(this.config, section, "quick_SalePriceSale_3_key_common", "quick_BeyondSame_3_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                this.BuyPriceBuy_4 = new QuickOrderItem(this.config, section, "quick_BuyPriceBuy_4_key_common", "quick_BeyondSame_4_Num_common")
                {
                    Direction = BuySellDirection.Buy,
                    MarketPriceType = MarketPriceType.BuyPrice
                };

                this.SalePriceSale_4 = new QuickOrderItem(this.config, section, "quick_SalePriceSale_4_key_common", "quick_BeyondSame_4_Num_common")
                {
                    Direction = BuySellDirection.Sell,
                    MarketPriceType = MarketPriceType.SalePrice
                };

                // The list order is Diff levels 4 down to 1, then Same levels 1 up to 4, with buy
                // before sell at each level. Any code that relies on positions in this list gets
                // this order.
                QuickOrderItemList = new List<QuickOrderItem>();

                QuickOrderItemList.Add(this.SalePriceBuy_4);
                QuickOrderItemList.Add(this.BuyPriceSale_4);

                QuickOrderItemList.Add(this.SalePriceBuy_3);
                QuickOrderItemList.Add(this.BuyPriceSale_3);

                QuickOrderItemList.Add(this.SalePriceBuy_2);
                QuickOrderItemList.Add(this.BuyPriceSale_2);

                QuickOrderItemList.Add(this.SalePriceBuy_1);
                QuickOrderItemList.Add(this.BuyPriceSale_1);

                QuickOrderItemList.Add(this.BuyPriceBuy_1);
                QuickOrderItemList.Add(this.SalePriceSale_1);

                QuickOrderItemList.Add(this.BuyPriceBuy_2);
                QuickOrderItemList.Add(this.SalePriceSale_2);

                QuickOrderItemList.Add(this.BuyPriceBuy_3);
                QuickOrderItemList.Add(this.SalePriceSale_3);

                QuickOrderItemList.Add(this.BuyPriceBuy_4);
                QuickOrderItemList.Add(this.SalePriceSale_4);
            }

            /// <summary>
            ///  超价多卖 4
            /// </summary>
            public QuickOrderItem SalePriceBuy_4 { get; set; }

            /// <summary>
            ///  超价空买 4
            /// </summary>
            public QuickOrderItem BuyPriceSale_4 { get; set; }

            /// <summary>
            ///  超价多卖 3
            /// </summary>
            public QuickOrderItem SalePriceBuy_3 { get; set; }

            /// <summary>
            ///  超价空买 3
            /// </summary>
            public QuickOrderItem BuyPriceSale_3 { get; set; }

            /// <summary>
            ///  超价多卖 2
            /// </summary>
            public QuickOrderItem SalePriceBuy_2 { get; set; }

            /// <summary>
            ///  超价空买 2
            /// </summary>
            public QuickOrderItem BuyPriceSale_2 { get; set; }

            /// <summary>
            ///  超价多卖1
            /// </summary>
            public QuickOrderItem SalePriceBuy_1 { get; set; }

            /// <summary>
            ///  超价空买 1
            /// </summary>
            public QuickOrderItem BuyPriceSale_1 { get; set; }

            /// <summary>
            ///  同价多买 1
            /// </summary>
            public QuickOrderItem BuyPriceBuy_1 { get; set; }

            /// <summary>
            ///  同价空卖 1
            /// </summary>
            public QuickOrderItem SalePriceSale_1 { get; set; }

            /// <summary>
            ///  同价多买 2
            /// </summary>
            public QuickOrderItem BuyPriceBuy_2 { get; set; }

            /// <summary>
            ///  同价空卖 2
            /// </summary>
            public QuickOrderItem SalePriceSale_2 { get; set; }

            /// <summary>
            ///  同价多买 3
            /// </summary>
            public QuickOrderItem BuyPriceBuy_3 { get; set; }

            /// <summary>
            ///  同价空卖 3
            /// </summary>
            public QuickOrderItem SalePriceSale_3 { get; set; }

            /// <summary>
            ///  同价多买 4
            /// </summary>
            public QuickOrderItem BuyPriceBuy_4 { get; set; }

            /// <summary>
            ///  同价空卖 4
            /// </summary>
            public QuickOrderItem SalePriceSale_4 { get; set; }

            /// <summary>
            ///  数量翻倍
            /// </summary>
            public String Multiple
            {
                get
                {
                    // The multiplier is kept as text with no parsing or fallback.
                    return GlobalFunctions.getIniValueFromDic(section, "quick_Multiple_Futures", config.ConfigDic);                
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "quick_Multiple_Futures", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            ///  数量支持小数
            /// </summary>
            public bool IsSupportDecimal
            {
                get
                {
                    // Unset reads as false, so whole-number quantities apply until "1" is stored.
                    string value = GlobalFunctions.getIniValueFromDic(section, "quick_Decimal_Futures", config.ConfigDic);
                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "quick_Decimal_Futures", value ? "1" : "0", config.ConfigDic, true);
                }

            }

            /// <summary>
            ///  开曼是否自动撤单
            /// </summary>
            public bool IsAutoCance
            {
                get
                {
                    // This reads the "common" section literally instead of this class's section.
                    // The flag is stored alongside CommonConfig's values even though it is exposed
                    // here.
                    string value = GlobalFunctions.getIniValueFromDic("common", "common_kaiman_auto_cancel_flag", config.ConfigDic);

                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue("common", "common_kaiman_auto_cancel_flag", value ? "1" : "0", config.ConfigDic, true);
                }

            }

            /// <summary>
            ///  平仓是否自动撤单
            /// </summary>
            public bool IsPingCangAutoCance
            {
                get
                {
                    // This is also in "common", like IsAutoCance above.
                    string value = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_auto_cancel_flag", config.ConfigDic);

                    return value == "1";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue("common", "common_pingcang_auto_cancel_flag", value ? "1" : "0", config.ConfigDic, true);
                }

            }

            /// <summary>
            ///  平仓撤单方式
            /// </summary>
            public String PingCangCancelMethod
            {
                get
                {
                    // This is also stored in "common". The text is returned with no fallback.
                    return GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", config.ConfigDic);
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue("common", "common_pingcang_cancel_method", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            ///  一键平仓公告(true:公告 false:不公告)
            /// </summary>
            public bool ClearPositionIsNeedNotice
            {
                get
                {
                    // Default-on: only a stored "0" suppresses the notice.
                    string value = GlobalFunctions.getIniValueFromDic(section, "common_clearposition_notice_flag", config.ConfigDic);
                    return value != "0";
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clearposition_notice_flag", value ? "1" : "0", config.ConfigDic, true);
                }
            }

            /// <summary>
            ///  一键平仓的快捷键
            /// </summary>
            public Keys ClearPositionQuickKey
            {
                get
                {
                    // This is stored in the "quickorder" section despite its common_ key prefix.
                    // It is the only quick-order-section key among the seven fixed keys in
                    // RepeatCheck.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_clearposition_quickkey", config.ConfigDic);
                    return value.ToKeysEnum();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clearposition_quickkey", value.GetValue(), config.ConfigDic, true);
                }
            }

            /// <summary>
            ///  一键平仓价格选项
            /// </summary>
            public String ClearPositionPriceOption
            {
                get
                {
                    // When the entry is empty by IsNull, the fallback is the text from
                    // OrderPriceOption.Latest.GetValue(). Otherwise the stored text is returned
                    // unchanged.
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_clearposition_priceoption", config.ConfigDic);
                    if (!value.IsNull())
                        return value;

                    return OrderPriceOption.Latest.GetValue();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clearposition_priceoption", value, config.ConfigDic, true);
                }
            }

            /// <summary>
            ///  一键平仓价格加减
            /// </summary>
            public int ClearPositionPriceOffset
            {
                get
                {
                    String value = GlobalFunctions.getIniValueFromDic(section, "common_clearposition_priceoffset", config.ConfigDic);
                    // Int() is used with no fallback and no range check, so a stored negative
                    // number comes back as it is.
                    return value.Int();
                }
                set
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_clearposition_priceoffset", value.ToString(), config.ConfigDic, true);
                }
            }

            /// <summary>
            /// Replaces DefaultNumQuickKeyList with a new BindingList that
            /// DefaultRateQuickKey.GetList parses from one stored string, dropping any unsaved
            /// edits to the previous list. It must run before RepeatCheck or
            /// SaveDefaultNumQuickKeyList use the list. If GetList throws, the assignment is
            /// skipped, the previous list stays, and the exception is only logged.
            /// </summary>
            public void InitDefaultNumQuickKeyList()
            {
                try
                {
                    this.DefaultNumQuickKeyList = DefaultRateQuickKey.GetList(GlobalFunctions.getIniValueFromDic(section, "common_quickkey_default_num_list", config.ConfigDic));
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            /// <summary>
            /// Converts the whole list back into one string with DefaultRateQuickKey.GetString and
            /// overwrites the stored entry. GetString runs before updateDictionaryValue, so if it
            /// throws, nothing is written and the exception is only logged.
            /// </summary>
            public void SaveDefaultNumQuickKeyList()
            {
                try
                {
                    GlobalFunctions.updateDictionaryValue(section, "common_quickkey_default_num_list", DefaultRateQuickKey.GetString(DefaultNumQuickKeyList), config.ConfigDic, true);

                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Holds only the back reference to its owner and exposes no settings of its own. It still
        /// needs [Serializable], because Clone serializes the owner's System property along with
        /// everything else.
        /// </summary>
        [Serializable]
        public class SystemConfig
        {
            private ParameterConfig config;

            public SystemConfig(ParameterConfig config)
            {
                this.config = config;
            }
        }
    }
}
