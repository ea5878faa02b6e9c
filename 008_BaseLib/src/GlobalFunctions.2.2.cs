using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace BaseLib
{
    //用作存放项目中的常用函数
    public partial class GlobalFunctions
    {

        //初始化或重新获取各个常量
        public static void resetGlobalConstants()
        {
            // Every assignment shares one try. If one lookup throws, the fields after it keep
            // whatever they held before, so a reload can leave old and new texts mixed. Calling
            // the method again re-reads every text.
            try
            {
                //交易类型
                GlobalConstants.TRADE_BUYSALE_BUY = getTxtByKey("Common_TRADE_BUYSALE_BUY");
                GlobalConstants.TRADE_BUYSALE_SALE = getTxtByKey("Common_TRADE_BUYSALE_SALE");

                //订单类型
                //已清仓
                GlobalConstants.TRADE_STATUS_YIQINGQIU = getTxtByKey("Common_TRADE_STATUS_YIQINGQIU");
                //待送出
                GlobalConstants.TRADE_STATUS_DAISONGCHU = getTxtByKey("Common_TRADE_STATUS_DAISONGCHU");
                //已拍队
                GlobalConstants.TRADE_STATUS_YIPAIDUI = getTxtByKey("Common_TRADE_STATUS_YIPAIDUI");
                //部份成交
                GlobalConstants.TRADE_STATUS_BUFEN = getTxtByKey("Common_TRADE_STATUS_BUFEN");
                //完全成交
                GlobalConstants.TRADE_STATUS_WANQUAN = getTxtByKey("Common_TRADE_STATUS_WANQUAN");
                //已撤单
                GlobalConstants.TRADE_STATUS_YICHEDAN = getTxtByKey("Common_TRADE_STATUS_YICHEDAN");
                //已撤余单
                GlobalConstants.TRADE_STATUS_YICHEYUDAN = getTxtByKey("Common_TRADE_STATUS_YICHEYUDAN");

                GlobalConstants.VALIDATE_TODAY = getTxtByKey("Common_VALIDATE_TODAY");
                GlobalConstants.VALIDATE_FOREVER = getTxtByKey("Common_VALIDATE_FOREVER");

                GlobalConstants.MarketType_StockHK = getTxtByKey("Common_MarketType_StockHK");
                GlobalConstants.MarketType_StockCN = getTxtByKey("Common_MarketType_StockCN");
                GlobalConstants.MarketType_StockAM = getTxtByKey("Common_MarketType_StockAM");
                GlobalConstants.MarketType_FuturesOut = getTxtByKey("Common_MarketType_FuturesOut");//外盘
                GlobalConstants.MarketType_FuturesInner = getTxtByKey("Common_MarketType_FuturesInner");//国内期货市场
                GlobalConstants.MarketType_Strategy = getTxtByKey("Common_MarketType_Strategy");
                GlobalConstants.MarketType_Spot = getTxtByKey("Common_MarketType_Spot");//国内的现货市场
                GlobalConstants.MarketType_KRX = getTxtByKey("Common_MarketType_KRX");
                GlobalConstants.MarketType_SGQ = getTxtByKey("Common_MarketType_SGQ");

                GlobalConstants.TRADE_ORDERTYPE_LIMIT = getTxtByKey("Common_TRADE_ORDERTYPE_LIMIT");
                GlobalConstants.TRADE_ORDERTYPE_MARKET = getTxtByKey("Common_TRADE_ORDERTYPE_MARKET");
                GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT = getTxtByKey("Common_TRADE_ORDERTYPE_STOPLIMIT");
                GlobalConstants.TRADE_ORDERTYPE_STOPMARKET = getTxtByKey("Common_TRADE_ORDERTYPE_STOPMARKET");


                GlobalConstants.TRADE_TRADETYPE_MARKET = getTxtByKey("Common_TRADE_TRADETYPE_MARKET");
                GlobalConstants.TRADE_TRADETYPE_DEALER = getTxtByKey("Common_TRADE_TRADETYPE_DEALER");
                GlobalConstants.TRADE_TRADETYPE_FORCE = getTxtByKey("Common_TRADE_TRADETYPE_FORCE");
                GlobalConstants.TRADE_TRADETYPE_YINGSUN = getTxtByKey("Common_TRADE_TRADETYPE_YINGSUN");
                GlobalConstants.TRADE_TRADETYPE_TIAOJIAN = getTxtByKey("Common_TRADE_TRADETYPE_TIAOJIAN");

                //下单成功
                GlobalConstants.TRADE_RESPONSE_SUCCESS = getTxtByKey("Common_TRADE_RESPONSE_SUCCESS");
                //持仓不足
                GlobalConstants.TRADE_RESPONSE_FAIL_CHICANG_LESS = getTxtByKey("Common_TRADE_RESPONSE_FAIL_CHICANG_LESS");

                //现金不足
                GlobalConstants.TRADE_RESPONSE_FAIL_MONEY_LESS = getTxtByKey("Common_TRADE_RESPONSE_FAIL_MONEY_LESS");
                //撤单成功
                GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED = getTxtByKey("Common_TRADE_RESPONSE_SUCCESS_CANCELED");

                //资金不足
                GlobalConstants.TRADE_STATUS_ZIJIN_LESS = getTxtByKey("Common_TRADE_STATUS_ZIJIN_LESS");
                //指令操作失败
                GlobalConstants.TRADE_STATUS_ZHILING_FAIL = getTxtByKey("Common_TRADE_STATUS_ZHILING_FAIL");

                //子账户类型
                //基本账户
                GlobalConstants.baseAccountNo = getTxtByKey("Common_baseAccountNo");
                //星能账户
                GlobalConstants.baseAccountNoINE = getTxtByKey("Common_baseAccountNo");
                //合约资产总值(合计)
                GlobalConstants.baseChiCangTotal = getTxtByKey("Common_baseChiCangTotal");


                //服务代状态
                //空闲中
                GlobalConstants.SERVER_STATUS_FREE = getTxtByKey("Common_ServerStatus_1");
                //正常
                GlobalConstants.SERVER_STATUS_NORMAL = getTxtByKey("Common_ServerStatus_2");
                //繁忙中
                GlobalConstants.SERVER_STATUS_BUSY = getTxtByKey("Common_ServerStatus_3");
                //即将满载
                GlobalConstants.SERVER_STATUS_FULL = getTxtByKey("Common_ServerStatus_4");

                GlobalConstants.KUAQI_NAME = getTxtByKey("Common_Spread");
                GlobalConstants.PleaseSelect = getTxtByKey("Common_PleaseSelect");

                GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN = getTxtByKey("Common_Option");
                GlobalConstants.TRADE_HEYUE_TYPE_QIHUO = getTxtByKey("Common_Futures");
                GlobalConstants.TRADE_HEYUE_TYPE_INE = getTxtByKey("Common_INE");

                //持仓(方向)
                GlobalConstants.HOLD_DIRECTORY_BUY = getTxtByKey("Common_Hold_Directory_Buy");
                //持仓(方向)
                GlobalConstants.HOLD_DIRECTORY_SALE = getTxtByKey("Common_Hold_Directory_Sale");

                //状态 'Common_TRADE_STATUS_WEICHUFA'
                //待出发
                GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA = getTxtByKey("Common_TRADE_STATUS_WEICHUFA");
                //已出发
                GlobalConstants.CONDITION_ORDER_STATUS_YICHUFA = getTxtByKey("Common_TRADE_STATUS_YICHUFA");
                //已撤销
                GlobalConstants.CONDITION_ORDER_STATUS_YICHEXIAO = getTxtByKey("Common_TRADE_STATUS_YICHEXIAO");
                //已清除
                GlobalConstants.CONDITION_ORDER_STATUS_YIQINGCHU = getTxtByKey("Common_TRADE_STATUS_YIQINGCHU");
                //已失效
                GlobalConstants.CONDITION_ORDER_STATUS_YISHIXIAO = getTxtByKey("Common_TRADE_STATUS_YISHIXIAO");

                //成功端仓下单
                GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS = getTxtByKey("Common_TRADE_STATUS_CLOSINGORDERSUCCESS");
                //持仓不足下单
                GlobalConstants.TRADE_STATUS_CLOSINGORDERFAIL = getTxtByKey("Common_TRADE_STATUS_CLOSINGORDERFAIL");


                //设置失败
                GlobalConstants.CONDITION_ORDER_STATUS_FAIL = getTxtByKey("Common_TRADE_STATUS_SETFAIL");
                //已删除
                GlobalConstants.CONDITION_ORDER_STATUS_DEL = getTxtByKey("Common_TRADE_STATUS_DEL");
                //报单成功
                GlobalConstants.CONDITION_ORDER_STATUS_ORDER_OK = getTxtByKey("Common_TRADE_STATUS_ORDEROK");
                //报单失败
                GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL = getTxtByKey("Common_TRADE_STATUS_ORDERFAIL");

                //最新价
                GlobalConstants.TRADE_TRIGGER_TYPE_LATEST = getTxtByKey("Common_comboBox_triggerType_1");
                //卖价 买价
                GlobalConstants.TRADE_TRIGGER_TYPE_BUY = getTxtByKey("Common_comboBox_triggerType_2");
                //买价 卖价
                GlobalConstants.TRADE_TRIGGER_TYPE_SALE = getTxtByKey("Common_comboBox_triggerType_3");

                //开仓
                GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_0 = getTxtByKey("Common_comboBox_closeFlag_0");
                //平昨
                GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_1 = getTxtByKey("Common_comboBox_closeFlag_1");
                //平仓
                GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_2 = getTxtByKey("Common_comboBox_closeFlag_2");


                // Reads the same key as CONDITION_ORDER_STATUS_WEICHUFA. It is set again further
                // down from that same key.
                GlobalConstants.TRADE_STATUS_WEICHUFA = getTxtByKey("Common_TRADE_STATUS_WEICHUFA"); //Common_TRADE_STATUS_WEICHUFA


                //出入金
                //待审核
                GlobalConstants.MONEY_APPLY_STATUS_ShenQing = getTxtByKey("Common_MONEY_APPLY_STATUS_SHENQING");
                //待审核
                GlobalConstants.MONEY_APPLY_STATUS_SUBMIT = getTxtByKey("Common_MONEY_APPLY_STATUS_SUBMIT");
                //审核中
                GlobalConstants.MONEY_APPLY_STATUS_SHENHEING = getTxtByKey("Common_MONEY_APPLY_STATUS_SHENHEING");
                //已审核
                GlobalConstants.MONEY_APPLY_STATUS_YISHENHE = getTxtByKey("Common_MONEY_APPLY_STATUS_YISHENHE");
                //已回退
                GlobalConstants.MONEY_APPLY_STATUS_HUITUI = getTxtByKey("Common_MONEY_APPLY_STATUS_HUITUI");

                //现金
                GlobalConstants.MONEY_APPLY_INMETHOD_XIANJIN = getTxtByKey("Common_MONEY_APPLY_INMETHOD_XIANJIN");
                //支票
                GlobalConstants.MONEY_APPLY_INMETHOD_ZHIPIAO = getTxtByKey("Common_MONEY_APPLY_INMETHOD_ZHIPIAO");

                //转账
                GlobalConstants.MONEY_APPLY_USING_ZHUANZHANG = getTxtByKey("Common_MONEY_APPLY_USING_ZHUANZHANG");
                //缓回
                GlobalConstants.MONEY_APPLY_USING_HUANHUI = getTxtByKey("Common_MONEY_APPLY_USING_HUANHUI");
                //手续费
                GlobalConstants.MONEY_APPLY_USING_SHOUXUFEI = getTxtByKey("Common_MONEY_APPLY_USING_SHOUXUFEI");
                //盈亏
                GlobalConstants.MONEY_APPLY_USING_YINGKUI = getTxtByKey("Common_MONEY_APPLY_USING_YINGKUI");


                GlobalConstants.MONEY_APPLY_TYPE_IN = getTxtByKey("Common_MONEY_APPLY_TYPE_IN");
                GlobalConstants.MONEY_APPLY_TYPE_OUT = getTxtByKey("Common_MONEY_APPLY_TYPE_OUT");

                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenQing");
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_Fail = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_Fail");
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHe = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenHe");
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHeOk = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenHeOk");
                GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHeFail = getTxtByKey("Common_MONEY_APPLY_STATUS_StockHK_ShenHeFail");



                GlobalConstants.MONEY_APPLY_TYPE_StockHK_IN = getTxtByKey("Common_MONEY_APPLY_TYPE_StockHK_IN");
                GlobalConstants.MONEY_APPLY_TYPE_StockHK_OUT = getTxtByKey("Common_MONEY_APPLY_TYPE_StockHK_OUT");


                GlobalConstants.TRADE_KAIPING_AUTO = getTxtByKey("Common_comboBox_KaiPing_0");
                GlobalConstants.TRADE_KAIPING_KAICANG = getTxtByKey("Common_comboBox_KaiPing_1");
                GlobalConstants.TRADE_KAIPING_PINGCANG = getTxtByKey("Common_comboBox_KaiPing_2");
                GlobalConstants.TRADE_KAIPING_PINGJIN = getTxtByKey("Common_comboBox_KaiPing_3");

                GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY = getTxtByKey("Common_HoldType_Yestoday");
                GlobalConstants.TRADE_CHICANG_TYPE_TODAY = getTxtByKey("Common_HoldType_Today");


                //盈输设置种类
                GlobalConstants.YingSunSetType_Simple = getTxtByKey("Common_YingSunSetType_Simple");
                GlobalConstants.YingSunSetType_Advanced = getTxtByKey("Common_YingSunSetType_Advanced");

                // The price type labels come from a strategy panel's resource keys, not from
                // Common_ ones.
                GlobalConstants.PRICETYPE_CHAJIA = getTxtByKey("panel_strategyCreate_topFill_top3_rdo_difference");
                GlobalConstants.PRICETYPE_BIJIA = getTxtByKey("panel_strategyCreate_topFill_top3_rdo_parity");

                GlobalConstants.TRADE_STATUS_WEICHUFA = getTxtByKey("Common_TRADE_STATUS_WEICHUFA");

                //已触发
                GlobalConstants.TRADE_STATUS_YICHUFA = getTxtByKey("Common_TRADE_STATUS_YICHUFA");


                GlobalConstants.TRADE_STATUS_YIZHONGZHI = getTxtByKey("Common_TRADE_STATUS_YIZHONGZHI");
                GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI = getTxtByKey("Common_TRADE_STATUS_QUETUIZHONGZHI");
                GlobalConstants.TRADE_STATUS_YICHEXIAO = getTxtByKey("Common_TRADE_STATUS_YICHEXIAO");


                GlobalConstants.TRADE_HEYUE_TYPE_MAIN = getTxtByKey("Common_TRADE_HEYUE_TYPE_MAIN");

                //下面是错误码
                CommonClassLib.ErrorCode.SUCCESS_MSG = getTxtByKey("ErrorCode_SUCCESS_MSG");//成功
                CommonClassLib.ErrorCode.ERR_COMMON_0001_MSG = getTxtByKey("ErrorCode_ERR_COMMON_0001_MSG");//请求参数错误
                CommonClassLib.ErrorCode.ERR_COMMON_0002_MSG = getTxtByKey("ErrorCode_ERR_COMMON_0002_MSG");//登入验证超时（需要重新登入获取新sessionid）

                CommonClassLib.ErrorCode.ERR_LOGIN_0001_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0001_MSG");
                CommonClassLib.ErrorCode.ERR_LOGIN_0002_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0002_MSG");
                CommonClassLib.ErrorCode.ERR_LOGIN_0003_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0003_MSG");
                CommonClassLib.ErrorCode.ERR_LOGIN_0004_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0004_MSG");
                CommonClassLib.ErrorCode.ERR_LOGIN_0014_MSG = getTxtByKey("ErrorCode_ERR_LOGIN_0014_MSG");

                CommonClassLib.ErrorCode.ERR_ORDER_0000_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0000_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0001_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0001_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0002_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0002_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0003_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0003_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0004_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0004_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0005_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0005_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0006_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0006_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0007_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0007_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0008_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0008_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0009_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0009_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0010_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0010_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0011_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0011_MSG");

                CommonClassLib.ErrorCode.ERR_ORDER_0012_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0012_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0013_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0013_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0014_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0014_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0015_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0015_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0016_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0016_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0017_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0017_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0018_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0018_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0019_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0019_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0020_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0020_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0021_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0021_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0022_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0022_MSG");

                CommonClassLib.ErrorCode.ERR_ORDER_0023_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0023_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0024_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0024_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0025_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0025_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0026_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0026_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0027_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0027_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0028_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0028_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0029_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0029_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0030_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0030_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0031_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0031_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0032_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0032_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0033_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0033_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0034_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0034_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0035_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0035_MSG");

                CommonClassLib.ErrorCode.ERR_ORDER_0036_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0036_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0037_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0037_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0040_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0040_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0041_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0041_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0042_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0042_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0043_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0043_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0045_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0045_MSG");
                CommonClassLib.ErrorCode.ERR_ORDER_0050_MSG = getTxtByKey("ErrorCode_ERR_ORDER_0050_MSG");

                CommonClassLib.ErrorCode.ERR_SERVER_0000_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0000_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0001_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0001_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0002_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0002_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0003_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0003_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0004_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0004_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0005_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0005_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0006_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0006_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0007_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0007_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0008_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0008_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0009_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0009_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0010_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0010_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0011_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0011_MSG");

                CommonClassLib.ErrorCode.ERR_SERVER_0012_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0012_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0013_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0013_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0014_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0014_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0015_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0015_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0016_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0016_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0017_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0017_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0018_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0018_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0019_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0019_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0020_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0020_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0021_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0021_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0022_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0022_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0023_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0023_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0024_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0024_MSG");
                CommonClassLib.ErrorCode.ERR_SERVER_0025_MSG = getTxtByKey("ErrorCode_ERR_SERVER_0025_MSG");

                CommonClassLib.ErrorCode.ERR_MODIFY_001 = getTxtByKey("ErrorCode_ERR_MODIFY_001");
                CommonClassLib.ErrorCode.ERR_MODIFY_002 = getTxtByKey("ErrorCode_ERR_MODIFY_002");

                CommonClassLib.ErrorCode.ERR_GUITAI_0001_MSG = getTxtByKey("ErrorCode_ERR_GUITAI_0001_MSG");
                CommonClassLib.ErrorCode.ERR_GUITAI_0002_MSG = getTxtByKey("ErrorCode_ERR_GUITAI_0002_MSG");

                //转账相关错误提示
                CommonClassLib.ErrorCode.ERR_INOUT_0003_MSG = getTxtByKey("ErrorCode_ERR_INOUT_0003_MSG");
                CommonClassLib.ErrorCode.ERR_TransferMoney_0004_MSG = getTxtByKey("ErrorCode_ERR_TransferMoney_0004_MSG");

                // These two order messages are read from Msg_Content keys, not from the ErrorCode_
                // pattern the others follow. Renaming the resource keys has to keep both of them.
                CommonClassLib.ErrorCode.ERR_ORDER_0038_MSG = getTxtByKey("Msg_Content_100659");
                CommonClassLib.ErrorCode.ERR_ORDER_0039_MSG = getTxtByKey("Msg_Content_100660");
            }
            catch (System.Exception e1)
            {
                // The caller gets no sign that the load stopped partway; only the log records it.
                logException(e1);
            }
        }

        //把上游虚拟代码转换内盘虚拟代码
        public static string changeInnerCommondityNoFromUpToZd(string upCommondityNo, string exchangeNo)
        {
            try
            {
                // The inner commodity code is the exchange prefix from getInnerContractPreCode
                // placed in front of the upstream code, which stays unchanged. An exception is
                // logged and gives "".
                return getInnerContractPreCode(exchangeNo) + upCommondityNo;
            }
            catch (System.Exception e1)
            {
                logException(e1);
                return "";
            }
        }


        //把上游合约代码转换内盘合约代码
        public static string changeInnerContractNoFromUpToZd(string upContractNo, string exchangeNo, string tradeMonth)
        {
            try
            {
                //返回内盘合约代码
                string zdContractNo = "";
                string temp = "";

                // The prefix is fetched even for codes that are not converted. If isNull holds for
                // the code, or it contains "SP" anywhere, all conversion is skipped and the method
                // returns "".
                temp = getInnerContractPreCode(exchangeNo);

                //加入期权判断
                if (!isNull(upContractNo) && upContractNo.IndexOf("SP") < 0) //非空且不是价差
                {
                    //期权合约
                    int upindex = -1;
                    // Calls are searched first, so a code that holds both "-C-" and "-P-" is split
                    // at its "-C-".
                    upindex = upContractNo.IndexOf("-C-");
                    if (upindex < 0)
                    {
                        upindex = upContractNo.IndexOf("-P-");
                    }

                    if (upindex >= 0)
                    {
                        // weiShu points four characters before the dash, where a four-digit
                        // year-month would begin. When it is negative, str1 stays "" and the
                        // branch depends on what IsInteger returns for "".
                        int weiShu = upindex - 4;
                        //取得最后4位中倒数第四位(第一位)
                        string str1 = "";
                        if (weiShu >= 0)
                            str1 = upContractNo.Substring(weiShu, 1);

                        //判断该字符串是不是数字
                        if (IsInteger(str1))
                        {
                            //新方式 m1409   -C-2550
                            //    1409_C_1_2550
                            string codeA = upContractNo.Substring(0, weiShu);
                            // codeA is everything in front of the four-digit year-month, e.g. "m"
                            // from "m1409-C-2550".
                            zdContractNo = temp + codeA;

                            zdContractNo += "_";
                            // The side letter, C or P, sits just after the first dash of "-C-" or
                            // "-P-".
                            zdContractNo += upContractNo.Substring(upindex + 1, 1);
                            zdContractNo += "_";

                            zdContractNo += upContractNo.Substring(weiShu, 1);
                            zdContractNo += "_ ";

                            zdContractNo += upContractNo.Substring(upindex + 3, 1);

                        }
                        else
                        {
                            //需要转换
                            //m1409   -C-2550
                            //    1409_C_1_2550


                            string codeA = upContractNo.Substring(0, upindex - 3);
                            // For "SR709-C-6000" the dash is at 5, so codeA is "SR", the two
                            // characters before the three-digit month.
                            zdContractNo = temp + codeA;

                            zdContractNo += "_";
                            zdContractNo += upContractNo.Substring(upindex + 1, 1);

                            zdContractNo += "_";
                            // Appends "2" when PaseInt of the character four before the dash is
                            // below 3, otherwise "1".
                            if (PaseInt(upContractNo.Substring(upindex - 4, 1)) < 3)
                            {
                                zdContractNo += "2";

                            }
                            else
                            {
                                zdContractNo += "1";
                            }

                            // The three characters just before the dash form the month part, "709"
                            // in "SR709-C-6000". A space separates it from the strike.
                            zdContractNo += upContractNo.Substring(upindex - 3, 3);
                            zdContractNo += " ";

                            // Exactly four characters are taken after the second dash. A shorter
                            // strike throws, and the whole conversion returns "".
                            zdContractNo += upContractNo.Substring(upindex + 3, 4);
                        }
                    }
                    else
                    {
                        // A digit four places from the end means the code already carries a
                        // four-digit year-month, as in "m1409". That code only gets the prefix,
                        // giving prefix + "m1409".
                        int qihuoIndex = upContractNo.Length - 4;
                        string dayStr = "";

                        if (qihuoIndex >= 0)
                            dayStr = upContractNo.Substring(qihuoIndex, 1);

                        //判断字符串中是否是数字
                        if (IsInteger(dayStr))
                        {
                            zdContractNo = temp + upContractNo;
                        }
                        else
                        {
                            // Here the code ends in only three digits. For "SR709" with tradeMonth
                            // "201709", codeA is "SR", yearStr is "2017", the inserted character
                            // is its third one, "1", and the result is prefix + "SR1709".
                            string codeA = upContractNo.Substring(0, upContractNo.Length - 3);
                            zdContractNo = temp + codeA;

                            string yearStr = System.DateTime.Now.Year.ToString();
                            // If tradeMonth is shorter than four characters, the decade digit
                            // comes from the current clock year instead of the contract's own
                            // month.
                            if (nvl(tradeMonth).Length >= 4)
                                yearStr = tradeMonth.Substring(0, 4);
                            string year = yearStr.Substring(2, 1);
                            //需要转换 
                            zdContractNo = zdContractNo + year + upContractNo.Substring(upContractNo.Length - 3, 3);
                        }
                    }
                }

                return zdContractNo;
            }
            catch (System.Exception)
            {
                // Unlike the other helpers in this file, this catch does not log. Any exception,
                // such as a Substring past the end, gives "".
                return "";
            }
        }

        //内盘虚拟合约代码转换为上游虚拟合约代码
        public static string changeInnerContractNoFromZdToUp(string zdContractNo, string exchangeNo)
        {
            try
            {
                string upContractNo = zdContractNo;
                string temp = "";

                temp = getInnerContractPreCode(exchangeNo);


                // Replace removes every occurrence of the prefix, not only a leading one. A null
                // zdContractNo or an empty prefix makes the call throw, and the catch turns that
                // into "".
                upContractNo = upContractNo.Replace(temp, "");

                // Only the exact, case-sensitive string "CZCE" gets the digit removed. For every
                // other exchange the code is returned as it is once the prefix is gone.
                if (exchangeNo == "CZCE")
                {
                    // Removes the fourth character from the end, the decade digit, so "SR1709"
                    // goes back to "SR709". This undoes the three-digit futures branch of
                    // changeInnerContractNoFromUpToZd. A code shorter than four characters throws
                    // here, and the method returns "".
                    upContractNo = upContractNo.Substring(0, upContractNo.Length - 4) + upContractNo.Substring(upContractNo.Length - 3);
                }
                return upContractNo;
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        public static string getFuturesInnerZdCodeByUpCode(string upCode)
        {
            try
            {
                // A missing key returns "", the same as a key mapped to "". An exception from the
                // lookup is logged and also returns "".
                if (GlobalValues.Up2ZDData.ContainsKey(upCode))
                    return GlobalValues.Up2ZDData[upCode];
                else
                    return "";
            }
            catch (System.Exception e1)
            {
                GlobalFunctions.logException(e1);
                return "";
            }
        }

        public static string getFuturesInnerUpCodeByZdCode(string zdCode)
        {
            try
            {
                // This reads ZD2UpData, not Up2ZDData. Nothing here keeps the two tables in step
                // with each other.
                if (GlobalValues.ZD2UpData.ContainsKey(zdCode))
                    return GlobalValues.ZD2UpData[zdCode];
                else
                    return "";
            }
            catch (System.Exception e1)
            {
                GlobalFunctions.logException(e1);
                return "";
            }
        }
    }
}
