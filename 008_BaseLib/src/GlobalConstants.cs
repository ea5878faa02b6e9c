/*
 * Provides two static holders used across the program. GlobalConstants holds configuration section
 * and key names for login and server settings, exchange and currency codes, local order number
 * prefixes, and the Chinese display text for statuses, order types, markets and fund requests.
 * GlobalEvents holds public static delegate fields that act as a process-wide publish/subscribe
 * hub: handlers attach with +=, and publishers invoke the field directly. A handler only receives
 * invocations made after it is attached, and an invocation while no handler is attached leaves the
 * field null, so publishers must null-check it (for example with ?.Invoke). Assigning a field with
 * = instead of += replaces every handler already attached.
 */
using System;
using System.Collections.Generic;
using BaseLib.DraraVio;

namespace BaseLib
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public class GlobalConstants
    {
        #region Login
        #region 默认登录用户信息
        /// <summary>
        /// 登录默认用户配置项
        /// </summary>
        public const String Login_Default_User_Section = "Login";
        /// <summary>
        /// 登录默认用户配置项，用户Key
        /// </summary>
        public const String Login_Default_User_Key = "DefaultUser";
        /// <summary>
        /// 登录默认用户配置项，用户类型Key
        /// </summary>
        public const String Login_Default_UserType_Key = "DefaultUserType";
        /// <summary>
        /// 登录默认用户配置项，外盘期货用户Key
        /// </summary>
        public const String Login_Default_UserFutures_Key = "DefaultUserFutures";
        /// <summary>
        /// 登录默认用户配置项，内盘期货用户Key
        /// </summary>
        public const String Login_Default_UserFuturesInner_Key = "DefaultUserFuturesInner";
        /// <summary>
        /// 登录默认用户配置项，港股通用户Key
        /// </summary>
        public const String Login_Default_UserStockHK_Key = "DefaultUserStockHK";
        /// <summary>
        /// 登录默认用户配置项，美股Key
        /// </summary>
        public const String Login_Default_UserStockAM_Key = "DefaultUserStockAM";
        /// <summary>
        /// 登录默认用户配置项，A股专户用户Key
        /// </summary>
        public const String Login_Default_UserStockCN_Key = "DefaultUserStockCN";
        /// <summary>
        /// 登录默认用户配置项，现货用户Key
        /// </summary>
        public const String Login_Default_UserSpot_Key = "DefaultUserSpot";
        /// <summary>
        /// 登录默认用户配置项，外盘期货密码Key
        /// </summary>
        public const String Login_Default_UserPwdFuturesOut_Key = "DefaultUserPwdFuturesOut";
        /// <summary>
        /// 登录默认用户配置项，内盘期货密码Key
        /// </summary>
        public const String Login_Default_UserPwdFuturesInner_Key = "DefaultUserPwdFuturesInner";
        /// <summary>
        /// 登录默认用户配置项，港股通密码Key
        /// </summary>
        public const String Login_Default_UserPwdStockHK_Key = "DefaultUserPwdStockHK";
        /// <summary>
        /// 登录默认用户配置项，美股密码Key
        /// </summary>
        public const String Login_Default_UserPwdStockAM_Key = "DefaultUserPwdStockAM";
        /// <summary>
        /// 登录默认用户配置项，A股专户密码Key
        /// </summary>
        public const String Login_Default_UserPwdStockCN_Key = "DefaultUserPwdStockCN";
        /// <summary>
        /// 登录默认用户配置项，现货密码Key
        /// </summary>
        public const String Login_Default_UserPwdSpot_Key = "DefaultUserPwdSpot";
        /// <summary>
        /// 登录默认用户配置项，内盘期货通道类型
        /// </summary>
        public const String Login_Default_FrontServerFuturesInner_Key = "DefaultFrontServerFuturesInner";
        /// <summary>
        /// 登录默认用户配置项，现货通道类型
        /// </summary>
        public const String Login_Default_FrontServerSpot_Key = "DefaultFrontServerSpot";
        #endregion

        #region 服务器地址
        /// <summary>
        /// 登录服务器配置项
        /// </summary>
        public const String Login_ServerSet_Section = "ServerSet";
        /// <summary>
        /// 登录服务器配置项，TCP前置服务器Key
        /// </summary>
        public const String Login_ServerSet_FrontKey = "FrontServer";
        /// <summary>
        /// 登录服务器配置项，TCP行情服务器Key
        /// </summary>
        public const String Login_ServerSet_MarketKey = "MarketServer";
        /// <summary>
        /// 登录服务器配置项，外盘期货行情服务器Key
        /// </summary>
        public const String Login_ServerSet_MarketFuturesKey = "MarketServerFutures";
        #endregion
        #endregion
        #region 商品相关
        #region 分组+代码
        /// <summary>
        /// 分组、代码分隔符
        /// </summary>
        public const char Strategy_User_Code_Separator = '~';
        /// <summary>
        /// 沽空买
        /// </summary>
        public const String ShortSell_Buy_Addreduce_Value = "1";
        /// <summary>
        /// 沽空卖
        /// </summary>
        public const String ShortSell_Sell_Addreduce_Value = "2";
        #endregion
        #endregion
        //上海能源 国内期货标识
        public const String JIAOYISUO_INE = "NY-INE";//商品合约列表里的值
        /// <summary>
        /// Joining this prefix with JIAOYISUO_INE_FUTUREINNER rebuilds JIAOYISUO_INE: "NY-" + "INE"
        /// gives "NY-INE". Stripping the three-character prefix from "NY-INE" gives back "INE".
        /// </summary>
        public const String PRE_JIAOYISUO_INE = "NY-";//商品合约列表里的值
        public const String JIAOYISUO_INE_FUTUREINNER = "INE";//国内期货（交易所里国内期货的值）
        /// <summary>
        /// Plain exchange codes, compared as exact case-sensitive text. "SGXQ" is also the text of
        /// STOCKSGXQ_ORDER_LOCALNO_START.
        /// </summary>
        public const String JIAOYISUO_SHFE = "SHFE";
        public const String JIAOYISUO_SGXQ = "SGXQ";

        #region 历史浏览
        /// <summary>
        /// 历史浏览
        /// </summary>
        public const String BROWSING_HISTORY = "BrowsingHistory";
        #endregion
        #region 持股监控
        /// <summary>
        /// 持股监控
        /// </summary>
        public const String HOLD_STOCK = "HoldStock";
        #endregion

        #region 服务器时间偏差值（服务器时间＋offset值＝客户端时间）
        /// <summary>
        /// 服务器时间偏差值（服务器时间＋offset值＝客户端时间）
        /// </summary>
        public const Int64 ServerSpeedOffset = 0;
        #endregion

        /// <summary>
        /// From here on the members are static fields, not const, so they are read at run time. An
        /// assignment anywhere changes what every later reader sees. They also cannot appear where
        /// C# needs a constant expression, such as switch case labels or attribute arguments.
        /// </summary>
        public static String MAIN_CONTRACT_END = "0000";
        /// <summary>
        /// baseCurrencyNo and baseCurrencyNoStockHK hold the same text, so a comparison cannot tell
        /// which market a "BASE" code came from. Only the INE variant differs, with "RMB".
        /// </summary>
        public static String baseCurrencyNo = "BASE";
        public static String baseCurrencyNoStockHK = "BASE";
        public static String baseCurrencyNoINE = "RMB";
        /// <summary>
        /// baseAccountNo and baseAccountNoINE hold the same text, so either one matches a
        /// base-currency account row by equality.
        /// </summary>
        public static String baseAccountNo = "基币账户";
        public static String baseAccountNoINE = "基币账户";
        /// <summary>
        /// Label for a total row in position lists. A row carrying it compares unequal to every
        /// real contract code.
        /// </summary>
        public static String baseChiCangTotal = "合计";
        public static String MARKET_HIDE_PRICE_FLAG = "";
        /// <summary>
        /// Holds the same single dash character as FiveMarket_SpaceString, so either one matches a
        /// placeholder cell by equality.
        /// </summary>
        public static String Market_Space_Char = "—";

        #region 本地单号前缀
        /// <summary>
        /// Local order number prefixes range from two characters ("YS") to four ("SGXQ"). Code that
        /// strips a prefix must use that prefix's own Length; a fixed count cuts "SHK123" wrongly
        /// with two and "YS123" wrongly with three.
        /// </summary>
        public static String YINGSUN_ORDER_LOCALNO_START = "YS";
        public static String CONDITION_ORDER_LOCALNO_START = "TJ";
        public static String STRATEGY_ORDER_LOCALNO_START = "ZD";
        public static String MARKETMAKER_ORDER_LOCALNO_START = "SS";
        public static String STOCKHK_ORDER_LOCALNO_START = "SHK";
        public static String STOCKAM_ORDER_LOCALNO_START = "SAM";
        public static String STOCKCN_ORDER_LOCALNO_START = "SCN";
        public static String FUTURES_ORDER_LOCALNO_START = "FUT";
        public static String SPOTGOLD_ORDER_LOCALNO_START = "SGE";
        public static String STOCKKRX_ORDER_LOCALNO_START = "KRX";
        public static String STOCKSGXQ_ORDER_LOCALNO_START = "SGXQ";
        /// <summary>
        /// Six zeros, the same text as endLocalNo. Appending it to a prefix such as preLocalNo
        /// gives "9000000", seven characters.
        /// </summary>
        public static String FuturesCNEndLocalNo = "000000";
        #endregion

        /// <summary>
        /// HOLD_DIRECTORY_BUY and HOLD_DIRECTORY_SALE hold the same text as Hold_Direct_Buy and
        /// Hold_Direct_Sale further down. A text comparison against either pair behaves the same.
        /// </summary>
        public static String HOLD_DIRECTORY_NO = "净持仓";
        public static String HOLD_DIRECTORY_BUY = "持买";
        public static String HOLD_DIRECTORY_SALE = "持卖";
        /// <summary>
        /// Two-state network status text, shown for the trade connection.
        /// </summary>
        public static String TRADE_NETSTATUS_OK = "正常";
        public static String TRADE_NETSTATUS_FAIL = "断开";
        public static String Hold_Direct_Buy = "持买";
        public static String Hold_Direct_Sale = "持卖";
        /// <summary>
        /// Single-character buy and sell labels. They differ from the longer hold-direction texts
        /// above, so the two sets are not interchangeable in comparisons.
        /// </summary>
        public static String TRADE_BUYSALE_BUY = "买";
        public static String TRADE_BUYSALE_SALE = "卖";
        /// <summary>
        /// Leg role labels for the active and passive sides. The PRICETYPE formulas below are
        /// written in terms of the same two words.
        /// </summary>
        public static String MODAL_ZHUDONG = "主动";
        public static String MODAL_BEIDONG = "被动";
        /// <summary>
        /// Placeholder entry text for selection lists. It matches no real value, so a selection
        /// still equal to it can be detected by comparison.
        /// </summary>
        public static String PleaseSelect = "请选择";
        /// <summary>
        /// Display name and code come in pairs: KUAQI_NAME with KUAQI_CODE, STARTEGY_NAME with
        /// STARTEGY_CODE. The code spellings are kept exactly as written, since they are compared
        /// as text.
        /// </summary>
        public static String KUAQI_NAME = "跨期";
        public static String KUAQI_CODE = "KUAQI";
        public static String StockSell_Code = "StockSell";
        public static String STARTEGY_NAME = "策略组合";
        public static String STARTEGY_CODE = "STARTEGY";
        public static String STARTEGY_SELF_DEFINE = "自定义策略";

        #region 价格类型
        /// <summary>
        /// Spread price types. Read as formulas with active 100 and passive 98, 主动-被动 gives 2 and
        /// 被动-主动 gives -2. The two-passive forms add both passive legs: with passives 60 and 38,
        /// 被动1+被动2-主动 gives -2.
        /// </summary>
        public static String PRICETYPE_CHAJIA = "差价";
        public static String PRICETYPE_CHAJIA_ZHUJIANBEI = "主动-被动";
        public static String PRICETYPE_CHAJIA_ZHUJIANBEI2 = "主动-被动1-被动2";
        public static String PRICETYPE_CHAJIA_BEIJIANZHU = "被动-主动";
        public static String PRICETYPE_CHAJIA_BEIJIANZHU2 = "被动1+被动2-主动";
        /// <summary>
        /// Ratio price types. With active 100 and passive 50, 主动/被动 gives 2 and 被动/主动 gives 0.5.
        /// The parenthesised forms sum both passive legs before dividing.
        /// </summary>
        public static String PRICETYPE_BIJIA = "比价";
        public static String PRICETYPE_BIJIA_ZHUCHUBEI = "主动/被动";
        public static String PRICETYPE_BIJIA_ZHUCHUBEI2 = "主动/(被动1+被动2)";
        public static String PRICETYPE_BIJIA_BEICHUZHU = "被动/主动";
        public static String PRICETYPE_BIJIA_BEICHUZHU2 = "(被动1+被动2)/主动";
        #endregion

        #region 开平及订单类型
        /// <summary>
        /// Open/close choices. Besides the explicit open, close and close-today entries, there is
        /// an automatic choice.
        /// </summary>
        public static String TRADE_KAIPING_AUTO = "自动";
        public static String TRADE_KAIPING_KAICANG = "开仓";
        public static String TRADE_KAIPING_PINGCANG = "平仓";
        public static String TRADE_KAIPING_PINGJIN = "平今";
        /// <summary>
        /// Two cancel-method choices for closing orders, one cancelling per fill and one cancelling
        /// once the close is filled.
        /// </summary>
        public static String TRADE_PINGCANG_CANCELMETHOD_ZHUBI = "逐笔撤单";
        public static String TRADE_PINGCANG_CANCELMETHOD_PINGMAN = "平满撤单";
        public static String TRADE_BUYSALE_MARKET = "市价交易";
        /// <summary>
        /// Generic order types. TRADE_ORDERTYPE_STOCKCN_LIMIT holds the same text "限价" as this one,
        /// so the market, not the text, must decide which set a selected limit type belongs to.
        /// </summary>
        public static String TRADE_ORDERTYPE_LIMIT = "限价";
        public static String TRADE_ORDERTYPE_MARKET = "市价";
        public static String TRADE_ORDERTYPE_STOPLIMIT = "限价止损";
        public static String TRADE_ORDERTYPE_STOPMARKET = "市价止损";
        /// <summary>
        /// Hong Kong stock order types form their own set, separate from the generic limit and
        /// market texts above.
        /// </summary>
        public static String TRADE_ORDERTYPE_STOCKHK_LIMIT = "限价盘";
        public static String TRADE_ORDERTYPE_STOCKHK_MARKET = "市价盘";
        public static String TRADE_ORDERTYPE_STOCKHK_LIMITELO = "增强限价盘";
        public static String TRADE_ORDERTYPE_STOCKHK_LIMITSLO = "特别限价盘";
        public static String TRADE_ORDERTYPE_STOCKHK_AO_Atauction = "竞价盘";
        public static String TRADE_ORDERTYPE_STOCKHK_AL_Atauction = "竞价限价盘";
        /// <summary>
        /// A-share order types. The _SZ variants list the Shenzhen choices: FIVECANCEL and
        /// FIVECANCEL_SZ hold identical text, so mapping the text back to a type needs the exchange
        /// as well.
        /// </summary>
        public static String TRADE_ORDERTYPE_STOCKCN_LIMIT = "限价";
        public static String TRADE_ORDERTYPE_STOCKCN_FIVECANCEL = "最优五档余撤";
        public static String TRADE_ORDERTYPE_STOCKCN_FIVEGUA = "最优五档余挂";
        public static String TRADE_ORDERTYPE_STOCKCN_DUIJIA = "对价最优";
        public static String TRADE_ORDERTYPE_STOCKCN_GUAPAN = "挂盘价最优";
        public static String TRADE_ORDERTYPE_STOCKCN_FILLCANCEL = "即时成交余撤";
        public static String TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ = "最优五档余撤";
        public static String TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ = "全部成交或撤";
        /// <summary>
        /// Label for a single-leg contract, as opposed to the spread and strategy combinations
        /// above.
        /// </summary>
        public static String TRADE_ZUHETYPE_DANTUI_HEYUE = "单腿合约";
        /// <summary>
        /// Today's and yesterday's position labels, the split that matters when choosing
        /// TRADE_KAIPING_PINGJIN over a plain close.
        /// </summary>
        public static String TRADE_CHICANG_TYPE_TODAY = "今仓";
        public static String TRADE_CHICANG_TYPE_YESTODAY = "昨仓";
        #endregion

        #region 合约类型
        /// <summary>
        /// Contract type labels. TRADE_HEYUE_TYPE_KUAQI equals KUAQI_NAME, and the FuturesOut and
        /// FuturesInner texts equal the matching MarketType entries, so those pairs match each
        /// other in comparisons.
        /// </summary>
        public static String TRADE_HEYUE_TYPE_QIHUO = "期货";
        public static String TRADE_HEYUE_TYPE_QIQUAN = "期权";
        public static String TRADE_HEYUE_TYPE_INE = "上海能源";
        public static String TRADE_HEYUE_TYPE_KUAQI = "跨期";
        public static String TRADE_HEYUE_TYPE_DEFINE = "自定义";
        /// <summary>
        /// The only contract type here given as an English code rather than Chinese text.
        /// </summary>
        public static String TRADE_HEYUE_TYPE_SPREAD = "SPREAD";
        public static String TRADE_HEYUE_TYPE_FuturesOut = "国际期货";
        public static String TRADE_HEYUE_TYPE_FuturesInner = "国内期货";
        #endregion

        #region 订单状态
        /// <summary>
        /// Order status texts, ordered from request through queueing to partial fill, full fill and
        /// cancellation.
        /// </summary>
        public static String TRADE_STATUS_YIQINGQIU = "已请求";
        public static String TRADE_STATUS_DAISONGCHU = "待送出";
        public static String TRADE_STATUS_DAIGENGGAI = "待更改";
        public static String TRADE_STATUS_DAICHEDAN = "待撤单";
        public static String TRADE_STATUS_YIPAIDUI = "已排队";
        public static String TRADE_STATUS_BUFEN = "部分成交";
        public static String TRADE_STATUS_WANQUAN = "完全成交";
        public static String TRADE_STATUS_YICHEDAN = "已撤单";
        public static String TRADE_STATUS_YICHEYUDAN = "已撤余单";
        /// <summary>
        /// Response texts for order and cancel results. They are compared as whole strings, so
        /// extra punctuation or spacing would not match.
        /// </summary>
        public static String TRADE_RESPONSE_SUCCESS = "报单成功";
        public static String TRADE_RESPONSE_FAIL_CHICANG_LESS = "报单失败，客户持仓不足平";
        public static String TRADE_RESPONSE_FAIL_MONEY_LESS = "资金不足于开新仓";
        public static String TRADE_RESPONSE_SUCCESS_CANCELED = "撤单成功";
        public static String TRADE_STATUS_ZIJIN_LESS = "资金不足";
        public static String TRADE_STATUS_ZHILING_FAIL = "指令失败";
        /// <summary>
        /// TRADE_STATUS_WEICHUFA and TRADE_STATUS_YICHUFA hold the same text as the
        /// CONDITION_ORDER_STATUS ones. A status string alone does not say which list it came from.
        /// </summary>
        public static String TRADE_STATUS_WEICHUFA = "未触发";
        public static String TRADE_STATUS_YICHUFA = "已触发";
        /// <summary>
        /// Statuses for two-leg strategy orders, split by leg: active fill stages, passive fill
        /// stages and termination. 缺腿终止 covers termination with a leg missing.
        /// </summary>
        public static String TRADE_STATUS_ZHUDONGGUADAN = "主动挂单";
        public static String TRADE_STATUS_ZHUDONGBUFEN = "主动部分成交";
        public static String TRADE_STATUS_ZHUDONGWANQUAN = "主动完全成交";
        public static String TRADE_STATUS_ZHUDONGYIPINGCANG = "主动已平仓";
        public static String TRADE_STATUS_BEIDONGGUADAN = "被动挂单";
        public static String TRADE_STATUS_BEIDONGBUFEN = "被动部分成交";
        public static String TRADE_STATUS_FILLEDEXCEPTION = "成交异常";
        public static String TRADE_STATUS_ZHUDONGPINGCANG = "主动平仓";
        /// <summary>
        /// 已撤消 differs in its last character from CONDITION_ORDER_STATUS_YICHEXIAO (已撤销), so the
        /// two never compare equal.
        /// </summary>
        public static String TRADE_STATUS_YICHEXIAO = "已撤消";
        public static String TRADE_STATUS_YIZHONGZHI = "已终止";
        public static String TRADE_STATUS_QUETUIZHONGZHI = "缺腿终止";
        /// <summary>
        /// Statuses for the order kinds that use the YS, ZD and TJ local number prefixes, each
        /// paired with a deleted state.
        /// </summary>
        public static String TRADE_STATUS_MAIDAN = "埋单";
        public static String TRADE_STATUS_MAIDAN_DEL = "埋单删除";
        public static String TRADE_STATUS_ZIDONGDAN = "自动单";
        public static String TRADE_STATUS_ZIDONGDAN_DEL = "自动单删除";
        public static String TRADE_STATUS_TIAOJIANDAN = "条件单";
        public static String TRADE_STATUS_TIAOJIANDAN_DEL = "条件单删除";
        #endregion

        /// <summary>
        /// Trade type labels. TRADE_TRADETYPE_TIAOJIAN holds the same text as
        /// TRADE_STATUS_TIAOJIANDAN.
        /// </summary>
        public static String TRADE_TRADETYPE_MARKET = "电子单";
        public static String TRADE_TRADETYPE_DEALER = "Dealer单";
        public static String TRADE_TRADETYPE_FORCE = "强平单";
        public static String TRADE_TRADETYPE_YINGSUN = "盈损单";
        public static String TRADE_TRADETYPE_TIAOJIAN = "条件单";
        /// <summary>
        /// Validity choices. IOC is kept as the English abbreviation while the other two are
        /// Chinese text.
        /// </summary>
        public static String VALIDATE_TODAY = "当日有效";
        public static String VALIDATE_FOREVER = "永久有效";
        public static String VALIDATE_IOC = "IOC";

        #region 市场类型
        /// <summary>
        /// Market type display names. MarketType_FuturesOut and MarketType_FuturesInner repeat the
        /// contract type texts.
        /// </summary>
        public static String MarketType_StockHK = "港股";
        public static String MarketType_StockCN = "国内股票";
        public static String MarketType_StockAM = "美股";
        public static String MarketType_FuturesOut = "国际期货";
        public static String MarketType_FuturesInner = "国内期货";
        public static String MarketType_Strategy = "策略";
        public static String MarketType_Maker = "做市商";
        public static String MarketType_Spot = "现货";
        public static String MarketType_KRX = "韩股";
        public static String MarketType_SGQ = "新加坡股";
        #endregion

        #region 条件单状态
        /// <summary>
        /// Condition order lifecycle texts, covering trigger, cancellation, clearing, expiry,
        /// deletion and order placement results.
        /// </summary>
        public static String CONDITION_ORDER_STATUS_WEICHUFA = "未触发";
        public static String CONDITION_ORDER_STATUS_YICHUFA = "已触发";
        public static String CONDITION_ORDER_STATUS_YICHEXIAO = "已撤销";
        public static String CONDITION_ORDER_STATUS_YIQINGCHU = "已清除";
        public static String CONDITION_ORDER_STATUS_YISHIXIAO = "已失效";
        public static String CONDITION_ORDER_STATUS_FAIL = "设置失败";
        public static String CONDITION_ORDER_STATUS_DEL = "已删除";
        public static String CONDITION_ORDER_STATUS_ORDER_OK = "下单成功";
        public static String CONDITION_ORDER_STATUS_ORDER_FAIL = "下单失败";
        #endregion

        #region 服务器状态
        /// <summary>
        /// Four server load levels, from idle to full.
        /// </summary>
        public static String SERVER_STATUS_FREE = "空闲";
        public static String SERVER_STATUS_NORMAL = "正常";
        public static String SERVER_STATUS_BUSY = "繁忙";
        public static String SERVER_STATUS_FULL = "爆满";
        #endregion

        /// <summary>
        /// Building blocks for local order numbers: a "9" or "G" prefix followed by endLocalNo. For
        /// example, "G" + "000000" gives "G000000".
        /// </summary>
        public static String preLocalNo = "9";
        public static String endLocalNo = "000000";
        public static String preLocalNoInner = "G";
        /// <summary>
        /// "DL" is two characters long, like "YS" and "TJ".
        /// </summary>
        public static String DEALER_ORDER_LOCALNO_START = "DL";
        /// <summary>
        /// A one-character string rather than a char, so it suits the string overloads of Split and
        /// Join. With exchange "SHFE", joining gives text of the form "SHFE:&lt;contract&gt;".
        /// </summary>
        public static String ExchangeAndContract_SplitChar = ":";
        public static String FiveMarket_SpaceString = "—";

        #region 出入金
        /// <summary>
        /// Fund request statuses. The general set and the StockHK set reuse several of the same
        /// texts, such as 申请中 and 审核失败, so equal text does not identify the market.
        /// </summary>
        public static String MONEY_APPLY_STATUS_SUBMIT = "提交中";
        public static String MONEY_APPLY_STATUS_SHENHEING = "审核中";
        public static String MONEY_APPLY_STATUS_YISHENHE = "已审核";
        public static String MONEY_APPLY_STATUS_HUITUI = "审核失败";
        public static String MONEY_APPLY_STATUS_FAIL = "申请失败";
        public static String MONEY_APPLY_STATUS_ShenQing = "申请中";
        public static String MONEY_APPLY_STATUS_StockHK_ShenQing = "申请中";
        public static String MONEY_APPLY_STATUS_StockHK_Fail = "申请失败";
        public static String MONEY_APPLY_STATUS_StockHK_ShenHe = "审核中";
        public static String MONEY_APPLY_STATUS_StockHK_ShenHeOk = "审核通过";
        public static String MONEY_APPLY_STATUS_StockHK_ShenHeFail = "审核失败";
        /// <summary>
        /// Deposit methods and purposes for fund requests.
        /// </summary>
        public static String MONEY_APPLY_INMETHOD_XIANJIN = "现金";
        public static String MONEY_APPLY_INMETHOD_ZHIPIAO = "支票";
        public static String MONEY_APPLY_USING_ZHUANZHANG = "转账";
        public static String MONEY_APPLY_USING_HUANHUI = "换汇";
        public static String MONEY_APPLY_USING_SHOUXUFEI = "手续费";
        public static String MONEY_APPLY_USING_YINGKUI = "盈亏";
        /// <summary>
        /// Fund direction labels. Hong Kong stock accounts use their own deposit and withdrawal
        /// words.
        /// </summary>
        public static String MONEY_APPLY_TYPE_IN = "入金";
        public static String MONEY_APPLY_TYPE_OUT = "出金";
        public static String MONEY_APPLY_TYPE_StockHK_IN = "存款";
        public static String MONEY_APPLY_TYPE_StockHK_OUT = "提款";
        /// <summary>
        /// Hong Kong stock goods deposit and withdrawal, and the two payment modes: free of payment
        /// and delivery versus payment.
        /// </summary>
        public static String DepositGoods_TYPE_StockHK_IN = "存货";
        public static String DepositGoods_TYPE_StockHK_OUT = "提货";
        public static String DepositGoods_PayWay_StockHK_A = "毋需付款";
        public static String DepositGoods_PayWay_StockHK_B = "货银对付";
        #endregion

        /// <summary>
        /// Result texts for close-position instructions, kept apart from the order response texts
        /// above.
        /// </summary>
        public static String TRADE_STATUS_CLOSINGORDERSUCCESS = "平仓指令成功";
        public static String TRADE_STATUS_CLOSINGORDERFAIL = "平仓指令失败";

        #region 触发设置
        /// <summary>
        /// The price used to check a trigger: latest, bid or ask.
        /// </summary>
        public static String TRADE_TRIGGER_TYPE_LATEST = "按最新价触发";
        public static String TRADE_TRIGGER_TYPE_BUY = "按买价触发";
        public static String TRADE_TRIGGER_TYPE_SALE = "按卖价触发";
        /// <summary>
        /// Three quantity options, numbered 0 to 2 by suffix. If the position is short at trigger
        /// time, option 0 places no order, option 1 orders the held quantity, and option 2 orders
        /// the entered quantity regardless.
        /// </summary>
        public static String TRADE_TRIGGER_QUALITY_OPTION_0 = "触发时持仓不足不下单";
        public static String TRADE_TRIGGER_QUALITY_OPTION_1 = "触发时持仓不足按持仓数下单";
        public static String TRADE_TRIGGER_QUALITY_OPTION_2 = "触发时按委托数量下单";
        /// <summary>
        /// Two profit/loss setting layouts, a simple one and a complete one.
        /// </summary>
        public static String YingSunSetType_Simple = "简易版";
        public static String YingSunSetType_Advanced = "完整版";
        #endregion

        /// <summary>
        /// Display label for the main contract.
        /// </summary>
        public static String TRADE_HEYUE_TYPE_MAIN = "主力合约";
        /// <summary>
        /// 日期格式
        /// </summary>
        public const String DateFormatyyyyMMdd = "yyyyMMdd";
        /// <summary>
        /// "_sub"的长度
        /// </summary>
        public const int FourNumericalValue = 4;
        /// <summary>
        /// InfoType of the contract chosen in the quick search (FormKeySpirit), sent with its StockInfo
        /// </summary>
        public const int InfoType_ContractChanged = 1099;
        /// <summary>
        /// Two comma-separated codes, each carrying the "NY-" prefix. Splitting on ',' gives
        /// "NY-RMB" and "NY-USD".
        /// </summary>
        public static String CurrencyNoINE = "NY-RMB,NY-USD";
        /// <summary>
        /// Its value is identical to its name.
        /// </summary>
        public static String TEMP_DIRECT_RESTART_INFO = "TEMP_DIRECT_RESTART_INFO";
        /// <summary>
        /// Both values end in a colon. As a prefix, "GroupPlate:" is 11 characters and "SubPlate:"
        /// is 9, so the text after each starts at index 11 or 9.
        /// </summary>
        public static String GroupPlate = "GroupPlate:";
        public static String SubPlate = "SubPlate:";
    }

    /// <summary>
    /// 全局事件或操作
    /// </summary>
    public class GlobalEvents
    {
        #region 公用事件或操作
        /// <summary>
        /// Holds a static parameterless delegate shared by every part of the program, with no
        /// sender or payload. Handlers must read current state themselves.
        /// </summary>
        public class ZDCommonEvent
        {
            #region - 一键发单发生变动事件 -
            /// <summary>
            /// 一键发单发生变动事件。
            /// </summary>
            public static Action OnQuickOrderChanged;
            #endregion
        }
        #endregion
        #region 订单事件或操作
        /// <summary>
        /// Because the field is static in a generic class, each closed type such as
        /// OrderEvent&lt;int&gt; keeps its own OnOrderChanged. ZDOrderEvent derives from
        /// OrderEvent&lt;WeiTuoInfo&gt;, so ZDOrderEvent.OnOrderChanged and
        /// OrderEvent&lt;WeiTuoInfo&gt;.OnOrderChanged are the same field.
        /// </summary>
        public class OrderEvent<T>
        {
            /// <summary>
            /// 订单发生变化
            /// </summary>
            public static OrderChangedEventHandler<T> OnOrderChanged;
        }
        /// <summary>
        /// 交易订单事件或操作
        /// </summary>
        public class ZDOrderEvent : OrderEvent<BaseLib.Bean.WeiTuoInfo>
        {
            /// <summary>
            /// 单据状态发生变化了。
            /// </summary>
            public static Action<BaseLib.Bean.GuaDanInfo> OnOrderingChanged;
        }
        /// <summary>
        /// Declared directly on GlobalEvents rather than on ZDOrderEvent, so it is reached as
        /// GlobalEvents.OnUpdateOrderVol. Action carries no parameter names, so publishers and
        /// handlers must agree on the order of its two string arguments by position alone.
        /// </summary>
        public static Action<string, decimal, ChangeDirection, string,int> OnUpdateOrderVol;

        #endregion
        /// <summary>
        /// 选中行情中产品的可交易列表
        /// </summary>
        public static Action<Object, TradeType> OnHoldListReceived;
        /// <summary>
        /// 选中行情中产品的止盈止损
        /// </summary>
        public static Action<Object, TradeType> OnProfitLossListReceived;

        /// <summary>
        /// 持货列表新增修改事件
        /// </summary>
        public static Action<Object, TradeType> OnUpdateHoldRecord;

        /// <summary>
        /// 止盈止损新增修改事件
        /// </summary>
        public static Action<Object, TradeType> OnUpdateProfitLossRecord;
        /// <summary>
        /// 获得数据源变化
        /// </summary>
        public static Action<TradeType, BaseLib.DraraVio.DataSourceType> OnDataSourceReceived;

        #region 自定义TAB列表变化
        /// <summary>
        /// 自定义TAB列表变化事件
        /// </summary>
        public static Action OnCustomTabListChanged;
        #endregion
        /// <summary>
        /// 刷新撤单请求
        /// </summary>
        public static Action<BaseLib.Bean.WeiTuoInfo, bool> OnCancelOrderReturn;
        /// <summary>
        /// 网格是否显示线 
        /// </summary>
        public static Action<bool> OnGridLineVisibleChanged;
        /// <summary>
        /// 市场档位成交笔数有变化事件
        /// </summary>
        public static Action<StockInfo, CommonClassLib.MarketInfo> OnMarketInfoReceived;
        /// <summary>
        /// 深度行情及档位等多档控件需要刷新
        /// </summary>
        public static Action OnRefreshMarketMultiLevel;
        /// <summary>
        /// 透明成交信息有变化事件
        /// </summary>
        public static Action<StockInfo, List<WPFFiveTen.TradeData>> OnMarketTradeListReceived;

        /// <summary>
        /// 经纪席位有变化事件
        /// </summary>
        public static Action<BaseLib.Bean.BrokerMarketDataInfo> OnMarketBrokerListReceived;
        /// <summary>
        /// 界面某些UI需要重置
        /// </summary>
        public static Action OnParameterReset;
        /// <summary>
        /// 商品主列表新增数据
        /// </summary>
        public static Action<ZDEnumCls.MarketType, String> OnMarketListItemChanged;

        /// <summary>
        /// 获得条件单列表数据
        /// </summary>
        public static Action<Object, TradeType> OnConditionListReceived;

        /// <summary>
        /// 成交条件单修改事件
        /// </summary>
        public static Action<Object, TradeType> OnUpdateConditionRecord;
    }
}
