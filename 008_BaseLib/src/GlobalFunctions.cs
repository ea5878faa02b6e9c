/*
 * Fills shared static text fields in GlobalConstants and CommonClassLib.ErrorCode with strings
 * looked up by key through getTxtByKey, and converts contract codes between two forms by adding or
 * removing the prefix that getInnerContractPreCode returns for an exchange. The fields hold
 * whatever text the latest resetGlobalConstants call assigned, so it has to run before other code
 * reads them if they are to carry looked-up text. The two conversion methods share no state with
 * it, but they depend on each other: both must get the same prefix for an exchange so that one
 * undoes the other. All three methods catch exceptions, log them through logException and return
 * normally instead of passing the exception to the caller.
 */
using System;
using System.CodeDom.Compiler;


namespace BaseLib
{
    public partial class GlobalFunctions
    {

        #region 定义常量


        /// <summary>
        /// Reassigns each listed field in turn from getTxtByKey, always passing null as the second
        /// argument. Strings are immutable, so any code that copied one of these fields before a
        /// call keeps the old text; only reads made after the call see the new values. Calling it
        /// twice is harmless, because each call simply overwrites the same fields again.
        /// </summary>
        public static void resetGlobalConstants()
        {
            // One try block wraps every assignment, including the ErrorCode ones further down. If
            // any lookup throws, the remaining assignments are skipped: fields above the failing
            // line hold the new text, and fields below it keep whatever they held before.
            try
            {
                // Each assignment pairs a GlobalConstants field with a "Common_" key that repeats
                // the field's name, so renaming a field means changing both sides here.
                GlobalConstants.TRADE_BUYSALE_BUY = getTxtByKey("Common_TRADE_BUYSALE_BUY", null);
                GlobalConstants.TRADE_BUYSALE_SALE = getTxtByKey("Common_TRADE_BUYSALE_SALE", null);
                GlobalConstants.TRADE_STATUS_YIQINGQIU = getTxtByKey("Common_TRADE_STATUS_YIQINGQIU", null);
                GlobalConstants.TRADE_STATUS_DAISONGCHU = getTxtByKey("Common_TRADE_STATUS_DAISONGCHU", null);
                GlobalConstants.TRADE_STATUS_YIPAIDUI = getTxtByKey("Common_TRADE_STATUS_YIPAIDUI", null);
                GlobalConstants.TRADE_STATUS_BUFEN = getTxtByKey("Common_TRADE_STATUS_BUFEN", null);
                GlobalConstants.TRADE_STATUS_WANQUAN = getTxtByKey("Common_TRADE_STATUS_WANQUAN", null);
                GlobalConstants.TRADE_STATUS_YICHEDAN = getTxtByKey("Common_TRADE_STATUS_YICHEDAN", null);
                GlobalConstants.TRADE_STATUS_YICHEYUDAN = getTxtByKey("Common_TRADE_STATUS_YICHEYUDAN", null);
            
                // The two VALIDATE fields are filled from their own keys, separate from the
                // trade-status group above.
                GlobalConstants.VALIDATE_TODAY = getTxtByKey("Common_VALIDATE_TODAY", null);
                GlobalConstants.VALIDATE_FOREVER = getTxtByKey("Common_VALIDATE_FOREVER", null);
            
                // Market-type texts, one key per market field. Adding a market needs both a new
                // field and a new key here.
                GlobalConstants.MarketType_StockHK = getTxtByKey("Common_MarketType_StockHK", null);
                GlobalConstants.MarketType_StockCN = getTxtByKey("Common_MarketType_StockCN", null);
                GlobalConstants.MarketType_StockAM = getTxtByKey("Common_MarketType_StockAM", null);
                GlobalConstants.MarketType_FuturesOut = getTxtByKey("Common_MarketType_FuturesOut", null);
                GlobalConstants.MarketType_FuturesInner = getTxtByKey("Common_MarketType_FuturesInner", null);
                GlobalConstants.MarketType_Strategy = getTxtByKey("Common_MarketType_Strategy", null);
                GlobalConstants.MarketType_Spot = getTxtByKey("Common_MarketType_Spot", null);
                GlobalConstants.MarketType_KRX = getTxtByKey("Common_MarketType_KRX", null);
                GlobalConstants.MarketType_SGQ = getTxtByKey("Common_MarketType_SGQ", null);

            
                // Order-type and trade-type texts come from two separate key families, ORDERTYPE
                // and TRADETYPE, so a market-order label can differ between them.
                GlobalConstants.TRADE_ORDERTYPE_LIMIT = getTxtByKey("Common_TRADE_ORDERTYPE_LIMIT", null);
                GlobalConstants.TRADE_ORDERTYPE_MARKET = getTxtByKey("Common_TRADE_ORDERTYPE_MARKET", null);
                GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT = getTxtByKey("Common_TRADE_ORDERTYPE_STOPLIMIT", null);
                GlobalConstants.TRADE_ORDERTYPE_STOPMARKET = getTxtByKey("Common_TRADE_ORDERTYPE_STOPMARKET", null);
            
                GlobalConstants.TRADE_TRADETYPE_MARKET = getTxtByKey("Common_TRADE_TRADETYPE_MARKET", null);
                GlobalConstants.TRADE_TRADETYPE_DEALER = getTxtByKey("Common_TRADE_TRADETYPE_DEALER", null);
                GlobalConstants.TRADE_TRADETYPE_FORCE = getTxtByKey("Common_TRADE_TRADETYPE_FORCE", null);
                GlobalConstants.TRADE_TRADETYPE_YINGSUN = getTxtByKey("Common_TRADE_TRADETYPE_YINGSUN", null);
                GlobalConstants.TRADE_TRADETYPE_TIAOJIAN = getTxtByKey("Common_TRADE_TRADETYPE_TIAOJIAN", null);
            
            
                // The response and status texts in this group mix RESPONSE and STATUS keys; each
                // field still reads the key that matches its own name.
                GlobalConstants.TRADE_RESPONSE_SUCCESS = getTxtByKey("Common_TRADE_RESPONSE_SUCCESS", null);
                GlobalConstants.TRADE_RESPONSE_FAIL_CHICANG_LESS = getTxtByKey("Common_TRADE_RESPONSE_FAIL_CHICANG_LESS", null);
                GlobalConstants.TRADE_RESPONSE_FAIL_MONEY_LESS = getTxtByKey("Common_TRADE_RESPONSE_FAIL_MONEY_LESS", null);
                GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED = getTxtByKey("Common_TRADE_RESPONSE_SUCCESS_CANCELED", null);
                GlobalConstants.TRADE_STATUS_ZIJIN_LESS = getTxtByKey("Common_TRADE_STATUS_ZIJIN_LESS", null);
                GlobalConstants.TRADE_STATUS_ZHILING_FAIL = getTxtByKey("Common_TRADE_STATUS_ZHILING_FAIL", null);
            
            
            
                // baseAccountNo and baseAccountNoINE are both read from the key
                // Common_baseAccountNo, so they receive the same text.
                GlobalConstants.baseAccountNo = getTxtByKey("Common_baseAccountNo", null);
                GlobalConstants.baseAccountNoINE = getTxtByKey("Common_baseAccountNo", null);
                GlobalConstants.baseChiCangTotal = getTxtByKey("Common_baseChiCangTotal", null);

                // The key suffixes 1 to 4 fix which text each server-status field gets: 1 for
                // FREE, 2 for NORMAL, 3 for BUSY, 4 for FULL. Reordering the keys would swap the
                // labels.
                GlobalConstants.SERVER_STATUS_FREE = getTxtByKey("Common_ServerStatus_1", null);
                GlobalConstants.SERVER_STATUS_NORMAL = getTxtByKey("Common_ServerStatus_2", null);
                GlobalConstants.SERVER_STATUS_BUSY = getTxtByKey("Common_ServerStatus_3", null);
                GlobalConstants.SERVER_STATUS_FULL = getTxtByKey("Common_ServerStatus_4", null);



                // Here the field name and the key differ (KUAQI_NAME reads Common_Spread), so a
                // search by field name will not find the key.
                GlobalConstants.KUAQI_NAME = getTxtByKey("Common_Spread", null);

                GlobalConstants.PleaseSelect = getTxtByKey("Common_PleaseSelect", null);

                // The contract-type fields also read keys that do not repeat their names, such as
                // Common_Option and Common_Futures.
                GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN = getTxtByKey("Common_Option", null);
                GlobalConstants.TRADE_HEYUE_TYPE_QIHUO = getTxtByKey("Common_Futures", null);
                GlobalConstants.TRADE_HEYUE_TYPE_INE = getTxtByKey("Common_INE", null);

                // The hold-direction texts for buy and sale come from their own keys rather than
                // from the TRADE_BUYSALE keys read at the top.
                GlobalConstants.HOLD_DIRECTORY_BUY = getTxtByKey("Common_Hold_Directory_Buy", null);
                GlobalConstants.HOLD_DIRECTORY_SALE = getTxtByKey("Common_Hold_Directory_Sale", null);

                // The condition-order status fields reuse Common_TRADE_STATUS_ keys, so one
                // resource entry can feed more than one field; changing that entry changes every
                // field that reads it.
                GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA = getTxtByKey("Common_TRADE_STATUS_WEICHUFA", null);
                GlobalConstants.CONDITION_ORDER_STATUS_YICHUFA = getTxtByKey("Common_TRADE_STATUS_YICHUFA", null);
                GlobalConstants.CONDITION_ORDER_STATUS_YICHEXIAO = getTxtByKey("Common_TRADE_STATUS_YICHEXIAO", null);
                GlobalConstants.CONDITION_ORDER_STATUS_YIQINGCHU = getTxtByKey("Common_TRADE_STATUS_YIQINGCHU", null);
                GlobalConstants.CONDITION_ORDER_STATUS_YISHIXIAO = getTxtByKey("Common_TRADE_STATUS_YISHIXIAO", null);
                GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS = getTxtByKey("Common_TRADE_STATUS_CLOSINGORDERSUCCESS", null);
                GlobalConstants.TRADE_STATUS_CLOSINGORDERFAIL = getTxtByKey("Common_TRADE_STATUS_CLOSINGORDERFAIL", null);
                GlobalConstants.CONDITION_ORDER_STATUS_FAIL = getTxtByKey("Common_TRADE_STATUS_SETFAIL", null);
                GlobalConstants.CONDITION_ORDER_STATUS_DEL = getTxtByKey("Common_TRADE_STATUS_DEL", null);
                GlobalConstants.CONDITION_ORDER_STATUS_ORDER_OK = getTxtByKey("Common_TRADE_STATUS_ORDEROK", null);
                GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL = getTxtByKey("Common_TRADE_STATUS_ORDERFAIL", null);
                

                // The numeric suffix of each comboBox key fixes the field it fills: triggerType_1
                // goes to LATEST, _2 to BUY and _3 to SALE.
                GlobalConstants.TRADE_TRIGGER_TYPE_LATEST = getTxtByKey("Common_comboBox_triggerType_1", null);
                GlobalConstants.TRADE_TRIGGER_TYPE_BUY = getTxtByKey("Common_comboBox_triggerType_2", null);
                GlobalConstants.TRADE_TRIGGER_TYPE_SALE = getTxtByKey("Common_comboBox_triggerType_3", null);


                // The closeFlag keys run from 0 to 2 and map to QUALITY_OPTION_0 to _2 in the same
                // order.
                GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_0 = getTxtByKey("Common_comboBox_closeFlag_0", null);
                GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_1 = getTxtByKey("Common_comboBox_closeFlag_1", null);
                GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_2 = getTxtByKey("Common_comboBox_closeFlag_2", null);

                // This assignment and the one in the later status group read the same key into the
                // same field, so the field ends up with that key's text either way.
                GlobalConstants.TRADE_STATUS_WEICHUFA = getTxtByKey("Common_TRADE_STATUS_WEICHUFA", null);



                // Money-application texts: status, in-method, usage and direction, each from a key
                // that repeats the field name in upper case, except for ShenQing, whose field name
                // differs from its key only in letter case.
                GlobalConstants.MONEY_APPLY_STATUS_ShenQing = getTxtByKey("Common_MONEY_APPLY_STATUS_SHENQING", null);
                GlobalConstants.MONEY_APPLY_STATUS_SUBMIT = getTxtByKey("Common_MONEY_APPLY_STATUS_SUBMIT", null);
                GlobalConstants.MONEY_APPLY_STATUS_SHENHEING = getTxtByKey("Common_MONEY_APPLY_STATUS_SHENHEING", null);
                GlobalConstants.MONEY_APPLY_STATUS_YISHENHE = getTxtByKey("Common_MONEY_APPLY_STATUS_YISHENHE", null);
                GlobalConstants.MONEY_APPLY_STATUS_HUITUI = getTxtByKey("Common_MONEY_APPLY_STATUS_HUITUI", null);
                GlobalConstants.MONEY_APPLY_INMETHOD_XIANJIN = getTxtByKey("Common_MONEY_APPLY_INMETHOD_XIANJIN", null);
                GlobalConstants.MONEY_APPLY_INMETHOD_ZHIPIAO = getTxtByKey("Common_MONEY_APPLY_INMETHOD_ZHIPIAO", null);
                GlobalConstants.MONEY_APPLY_USING_ZHUANZHANG = getTxtByKey("Common_MONEY_APPLY_USING_ZHUANZHANG", null);
                GlobalConstants.MONEY_APPLY_USING_HUANHUI = getTxtByKey("Common_MONEY_APPLY_USING_HUANHUI", null);
                GlobalConstants.MONEY_APPLY_USING_SHOUXUFEI = getTxtByKey("Common_MONEY_APPLY_USING_SHOUXUFEI", null);
                GlobalConstants.MONEY_APPLY_USING_YINGKUI = getTxtByKey("Common_MONEY_APPLY_USING_YINGKUI", null);
                GlobalConstants.MONEY_APPLY_TYPE_IN = getTxtByKey("Common_MONEY_APPLY_TYPE_IN", null);
                GlobalConstants.MONEY_APPLY_TYPE_OUT = getTxtByKey("Common_MONEY_APPLY_TYPE_OUT", null);



                // The StockHK set repeats the money-application pattern with its own keys, so
                // these texts can differ from the general ones above.
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenQing", null);
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_Fail = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_Fail", null);
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHe = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenHe", null);
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHeOk = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenHeOk", null);
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHeFail = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenHeFail", null);
                GlobalConstants.MONEY_APPLY_TYPE_StockHK_IN = getTxtByKey("Common_MONEY_APPLY_TYPE_StockHK_IN", null);
                GlobalConstants.MONEY_APPLY_TYPE_StockHK_OUT = getTxtByKey("Common_MONEY_APPLY_TYPE_StockHK_OUT", null);


                // KaiPing keys 0 to 3 map in order to AUTO, KAICANG, PINGCANG and PINGJIN; the
                // suffix, not the position of the line, decides the mapping.
                GlobalConstants.TRADE_KAIPING_AUTO = getTxtByKey("Common_comboBox_KaiPing_0", null);
                GlobalConstants.TRADE_KAIPING_KAICANG = getTxtByKey("Common_comboBox_KaiPing_1", null);
                GlobalConstants.TRADE_KAIPING_PINGCANG = getTxtByKey("Common_comboBox_KaiPing_2", null);
                GlobalConstants.TRADE_KAIPING_PINGJIN = getTxtByKey("Common_comboBox_KaiPing_3", null);

                // The hold-type keys keep the spelling "Yestoday", and the field does too; a key
                // file entry spelled differently would not match.
                GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY = getTxtByKey("Common_HoldType_Yestoday", null);
                GlobalConstants.TRADE_CHICANG_TYPE_TODAY = getTxtByKey("Common_HoldType_Today", null);

                // The two YingSunSetType texts come from matching Common_ keys.
                GlobalConstants.YingSunSetType_Simple = getTxtByKey("Common_YingSunSetType_Simple", null);
                GlobalConstants.YingSunSetType_Advanced = getTxtByKey("Common_YingSunSetType_Advanced", null);

                // The price-type texts are read from keys named after panel controls, not from
                // Common_ keys, so editing those panel labels also changes these fields.
                GlobalConstants.PRICETYPE_CHAJIA = getTxtByKey("panel_strategyCreate_topFill_top3_rdo_difference", null);
                GlobalConstants.PRICETYPE_BIJIA = getTxtByKey("panel_strategyCreate_topFill_top3_rdo_parity", null);


                // This block reassigns TRADE_STATUS_WEICHUFA again and fills the remaining trade
                // statuses; the YICHUFA and YICHEXIAO keys are also read into the condition-order
                // fields above.
                GlobalConstants.TRADE_STATUS_WEICHUFA = getTxtByKey("Common_TRADE_STATUS_WEICHUFA", null);
                GlobalConstants.TRADE_STATUS_YICHUFA = getTxtByKey("Common_TRADE_STATUS_YICHUFA", null);
                GlobalConstants.TRADE_STATUS_YIZHONGZHI = getTxtByKey("Common_TRADE_STATUS_YIZHONGZHI", null);
                GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI = getTxtByKey("Common_TRADE_STATUS_QUETUIZHONGZHI", null);
                GlobalConstants.TRADE_STATUS_YICHEXIAO = getTxtByKey("Common_TRADE_STATUS_YICHEXIAO", null);


                // The final GlobalConstants assignment; after it the method moves on to the
                // error-message fields of CommonClassLib.ErrorCode.
                GlobalConstants.TRADE_HEYUE_TYPE_MAIN = getTxtByKey("Common_TRADE_HEYUE_TYPE_MAIN", null);

            // From here on the fields belong to CommonClassLib.ErrorCode and the keys use an
            // "ErrorCode_" prefix followed by the field name. They are still inside the same try
            // block, so a failure above stops these lines from running.
            CommonClassLib.ErrorCode.SUCCESS_MSG = getTxtByKey("ErrorCode_SUCCESS_MSG", null);

            // Common, login, order and server messages follow the same pattern: an ErrorCode_
            // prefix followed by the field name.
            CommonClassLib.ErrorCode.ERR_COMMON_0001_MSG = getTxtByKey("ErrorCode_ERR_COMMON_0001_MSG", null);
            CommonClassLib.ErrorCode.ERR_COMMON_0002_MSG = getTxtByKey("ErrorCode_ERR_COMMON_0002_MSG", null);

            CommonClassLib.ErrorCode.ERR_LOGIN_0001_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0001_MSG", null);
            CommonClassLib.ErrorCode.ERR_LOGIN_0002_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0002_MSG", null);
            CommonClassLib.ErrorCode.ERR_LOGIN_0003_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0003_MSG", null);
            CommonClassLib.ErrorCode.ERR_LOGIN_0004_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0004_MSG", null);
            CommonClassLib.ErrorCode.ERR_LOGIN_0014_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0014_MSG", null);
            CommonClassLib.ErrorCode.ERR_LOGIN_0015_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0015_MSG", null);

            // Order messages are filled one number at a time. The numbering has gaps (0038 and
            // 0039 are filled at the end, 0044 and others are not filled here), so each new
            // message code needs its own line.
            CommonClassLib.ErrorCode.ERR_ORDER_0000_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0000_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0001_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0001_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0002_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0002_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0003_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0003_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0004_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0004_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0005_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0005_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0006_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0006_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0007_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0007_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0008_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0008_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0009_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0009_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0010_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0010_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0011_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0011_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0012_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0012_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0013_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0013_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0014_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0014_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0015_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0015_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0016_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0016_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0017_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0017_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0018_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0018_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0019_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0019_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0020_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0020_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0021_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0021_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0022_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0022_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0023_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0023_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0024_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0024_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0025_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0025_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0026_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0026_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0027_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0027_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0028_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0028_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0029_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0029_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0030_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0030_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0031_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0031_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0032_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0032_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0033_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0033_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0034_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0034_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0035_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0035_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0036_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0036_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0037_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0037_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0040_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0040_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0041_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0041_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0042_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0042_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0043_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0043_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0045_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0045_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0050_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0050_MSG", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0065_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0065_MSG", null);
            

            // Server messages 0000 to 0025 run without gaps.
            CommonClassLib.ErrorCode.ERR_SERVER_0000_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0000_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0001_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0001_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0002_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0002_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0003_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0003_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0004_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0004_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0005_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0005_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0006_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0006_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0007_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0007_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0008_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0008_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0009_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0009_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0010_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0010_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0011_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0011_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0012_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0012_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0013_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0013_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0014_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0014_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0015_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0015_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0016_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0016_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0017_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0017_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0018_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0018_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0019_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0019_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0020_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0020_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0021_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0021_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0022_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0022_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0023_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0023_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0024_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0024_MSG", null);
            CommonClassLib.ErrorCode.ERR_SERVER_0025_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0025_MSG", null);

            // The client-bind messages use a three-digit number rather than four.
            CommonClassLib.ErrorCode.ERR_ClientBind_001_MSG = getTxtByKey("ErrorCode_ERR_ClientBind_001_MSG", null);
            CommonClassLib.ErrorCode.ERR_ClientBind_002_MSG = getTxtByKey("ErrorCode_ERR_ClientBind_002_MSG", null);
            CommonClassLib.ErrorCode.ERR_ClientBind_003_MSG = getTxtByKey("ErrorCode_ERR_ClientBind_003_MSG", null);
            CommonClassLib.ErrorCode.ERR_ClientBind_004_MSG = getTxtByKey("ErrorCode_ERR_ClientBind_004_MSG", null);

            // The two MODIFY fields have no _MSG suffix, and their keys follow the field names
            // exactly.
            CommonClassLib.ErrorCode.ERR_MODIFY_001 = getTxtByKey("ErrorCode_ERR_MODIFY_001", null);
            CommonClassLib.ErrorCode.ERR_MODIFY_002 = getTxtByKey("ErrorCode_ERR_MODIFY_002", null);

            // Further error groups, each with one or two messages read the same way.
            CommonClassLib.ErrorCode.ERR_GUITAI_0001_MSG = getTxtByKey("ErrorCode_ERR_GUITAI_0001_MSG", null);
            CommonClassLib.ErrorCode.ERR_GUITAI_0002_MSG = getTxtByKey("ErrorCode_ERR_GUITAI_0002_MSG", null);

            CommonClassLib.ErrorCode.ERR_INOUT_0003_MSG = getTxtByKey("ErrorCode_ERR_INOUT_0003_MSG", null);

            // The TransferMoney message starts at number 0004 in both the field and the key.
            CommonClassLib.ErrorCode.ERR_TransferMoney_0004_MSG = getTxtByKey("ErrorCode_ERR_TransferMoney_0004_MSG", null);

            // ERR_ORDER_0038 and 0039 are read from Msg_Content keys rather than ErrorCode_ keys,
            // so editing an ErrorCode_ORDER_0038 entry would not change them.
            CommonClassLib.ErrorCode.ERR_ORDER_0038_MSG = getTxtByKey("Msg_Content_100659", null);
            CommonClassLib.ErrorCode.ERR_ORDER_0039_MSG = getTxtByKey("Msg_Content_100660", null);
            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller gets no sign that some fields were left
                // unassigned.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        //根据上期合约号得到内部合约号
        public static string changeInnerCommondityNoFromUpToZd(string upCommondityNo, string exchangeNo)
        {
            // Builds the inner code by putting the exchange prefix in front of the code passed in.
            // Example with a prefix "P": code "ab01" becomes "Pab01".
            try
            {
                // If the prefix is null, C# string concatenation treats it as empty, so the code
                // comes back unchanged; a null code with a prefix "P" gives "P".
                return GlobalFunctions.getInnerContractPreCode(exchangeNo) + upCommondityNo;
            }
            catch (Exception ex)
            {
                // On an exception from the prefix lookup, the error is logged and an empty string
                // is returned instead of a code.
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        //根据内部合约号得到上期合约号
        public static string changeInnerCommondityNoFromZdToUp(string upCommondityNo, string exchangeNo)
        {
            // Undoes changeInnerCommondityNoFromUpToZd. Despite its name, the upCommondityNo
            // parameter here carries the prefixed code. Example with a prefix "P": "Pab01" gives
            // "ab01", and "ab01" is returned as it is.
            try
            {
                // The prefix comes from the same exchange lookup as in the method above, so for a
                // non-empty prefix the two methods round-trip: passing "ab01" through both gives
                // "ab01" again.
                string preCode = GlobalFunctions.getInnerContractPreCode(exchangeNo);

                // The prefix is removed once, as a whole string, and only when the code starts
                // with it. The rest of the code is left as it is.
                if (!string.IsNullOrEmpty(preCode) && upCommondityNo.StartsWith(preCode, StringComparison.Ordinal))
                {
                    // Only the first preCode.Length characters are dropped, so a prefix that
                    // appears again later in the code stays in place.
                    return upCommondityNo.Substring(preCode.Length);
                }
                // A null or empty prefix, or a code without it, falls through here. With an empty
                // prefix a null code is returned as null, because the StartsWith call is never
                // reached.
                return upCommondityNo;
            }
            catch (Exception ex)
            {
                // A null code with a non-empty prefix makes StartsWith throw; the exception is
                // logged here and control moves on to the empty-string return below.
                GlobalFunctions.logException(ex);
            }
            // Reached only after the catch block, so an empty string means the conversion failed
            // rather than that the code was empty.
            return "";
        }
    }
}
