/*
 * Maps five-character string codes to Chinese texts for login, order, server, account and
 * fund-transfer failures, and for success. Each code sits in a public static string field beside a
 * field of the same name ending in _MSG. The first digit groups them: 0 general, 1 login, 2 order,
 * 3 server and password change, 4 client and fund operations, 5 sub-account tools, 6 pending
 * modify or cancel, 7 client binding. Two static lookups walk an if/else chain comparing the
 * argument with the fields' values and return the paired text, or an empty string when nothing
 * matches. The client lookup folds several server codes onto shared texts.
 */
namespace CommonClassLib
{
    public class ErrorCode
    {
        /// <summary>
        /// Both lookups test this code first, so a success reply costs one string comparison before
        /// the chain ends.
        /// </summary>
        public static string SUCCESS = "00000";
        /// <summary>
        /// Like every field here this is a mutable static, not const or readonly, so the lookups
        /// return whatever the field holds at call time. Assigning a new text anywhere changes what
        /// both lookups return from then on, and reassigning a code field changes which argument
        /// matches.
        /// </summary>
        public static string SUCCESS_MSG = "处理成功";

        /// <summary>
        /// General failures use the 0xxxx range. Both lookups return 00001 and 00002 with their own
        /// texts.
        /// </summary>
        public static string ERR_COMMON_0001 = "00001";
        public static string ERR_COMMON_0001_MSG = "服务器已断开，请联系客服或者稍后重新登录系统！";

        public static string ERR_COMMON_0002 = "00002";
        public static string ERR_COMMON_0002_MSG = "指令失败，请联系客服或者稍后重新登录系统！";

        /// <summary>
        /// Login failures use 1xxxx. Only 10001 to 10004 have branches in the lookups; 10005 to
        /// 10015 have texts here, but either lookup returns an empty string for them, so their
        /// texts are reachable only through the _MSG fields.
        /// </summary>
        public static string ERR_LOGIN_0001 = "10001";
        public static string ERR_LOGIN_0001_MSG = "用户名不正确";
        public static string ERR_LOGIN_0002 = "10002";
        public static string ERR_LOGIN_0002_MSG = "登录密码错误";
        public static string ERR_LOGIN_0003 = "10003";
        /// <summary>
        /// 10003 and 10008 both report a freeze after too many failed attempts, the first for
        /// passwords and the second for verification; 10004 reports an account that is already
        /// frozen.
        /// </summary>
        public static string ERR_LOGIN_0003_MSG = "密码错误次数超限，用户已冻结，请联系客服解冻！";
        public static string ERR_LOGIN_0004 = "10004";
        public static string ERR_LOGIN_0004_MSG = "用户已被冻结，请联系客服解冻！";
        public static string ERR_LOGIN_0005 = "10005";
        public static string ERR_LOGIN_0005_MSG = "密保问题错误！";
        public static string ERR_LOGIN_0006 = "10006";
        public static string ERR_LOGIN_0006_MSG = "密保答案错误！";
        public static string ERR_LOGIN_0007 = "10007";
        public static string ERR_LOGIN_0007_MSG = "手机验证码错误！";
        public static string ERR_LOGIN_0008 = "10008";
        public static string ERR_LOGIN_0008_MSG = "验证错误次数超限，用户已冻结，请联系客服解冻！";
        public static string ERR_LOGIN_0009 = "10009";
        public static string ERR_LOGIN_0009_MSG = "密保问题答案设置错误，请联系客服！";
        public static string ERR_LOGIN_0010 = "10010";
        public static string ERR_LOGIN_0010_MSG = "手机验证码发送失败！";
        public static string ERR_LOGIN_0011 = "10011";
        public static string ERR_LOGIN_0011_MSG = "非法登录";
        public static string ERR_LOGIN_0012 = "10012";
        public static string ERR_LOGIN_0012_MSG = "无登录权限";
        public static string ERR_LOGIN_0013 = "10013";
        public static string ERR_LOGIN_0013_MSG = "API认证错误";
        public static string ERR_LOGIN_0014 = "10014";
        public static string ERR_LOGIN_0014_MSG = "子账户未生效";
        public static string ERR_LOGIN_0015 = "10015";
        public static string ERR_LOGIN_0015_MSG = "服务器满员";

        /// <summary>
        /// Order failures use 2xxxx, starting with a generic failure at 20000. The lookups cover
        /// 20000 to 20034 and 20047 to 20049; every other order code here, from 20035 to 20046 and
        /// also 20050 and 20065, resolves to an empty string.
        /// </summary>
        public static string ERR_ORDER_0000 = "20000";
        public static string ERR_ORDER_0000_MSG = "下单失败";
        public static string ERR_ORDER_0001 = "20001";
        public static string ERR_ORDER_0001_MSG = "资金不足";
        public static string ERR_ORDER_0002 = "20002";
        public static string ERR_ORDER_0002_MSG = "交易服务器未连接";
        public static string ERR_ORDER_0003 = "20003";
        public static string ERR_ORDER_0003_MSG = "您已被禁止交易，请联系客服解禁";
        public static string ERR_ORDER_0004 = "20004";
        public static string ERR_ORDER_0004_MSG = "下单被拒绝";
        public static string ERR_ORDER_0005 = "20005";
        public static string ERR_ORDER_0005_MSG = "系统号生成失败";
        public static string ERR_ORDER_0006 = "20006";
        public static string ERR_ORDER_0006_MSG = "您的资金账户中没有该合约交易所需的币种";
        /// <summary>
        /// 20007 to 20009 reject on contract expiry or market hours; 20026 and 20027 further down
        /// add the limits for contracts near delivery or past the last trading day.
        /// </summary>
        public static string ERR_ORDER_0007 = "20007";
        public static string ERR_ORDER_0007_MSG = "该合约已经到期，不能交易";
        public static string ERR_ORDER_0008 = "20008";
        public static string ERR_ORDER_0008_MSG = "该交易市场未开市，不能交易";
        public static string ERR_ORDER_0009 = "20009";
        public static string ERR_ORDER_0009_MSG = "该交易市场已闭市，不能交易";
        public static string ERR_ORDER_0010 = "20010";
        public static string ERR_ORDER_0010_MSG = "下单价格超出限定范围";
        public static string ERR_ORDER_0011 = "20011";
        public static string ERR_ORDER_0011_MSG = "下单数量过大";
        public static string ERR_ORDER_0012 = "20012";
        public static string ERR_ORDER_0012_MSG = "您被禁止交易该合约，请联系客服";
        public static string ERR_ORDER_0013 = "20013";
        public static string ERR_ORDER_0013_MSG = "您的资金账户风险率过高，已被禁止交易";
        public static string ERR_ORDER_0014 = "20014";
        public static string ERR_ORDER_0014_MSG = "撤单失败";
        public static string ERR_ORDER_0015 = "20015";
        public static string ERR_ORDER_0015_MSG = "您的账户交易数据出现异常，暂停交易";
        public static string ERR_ORDER_0016 = "20016";
        public static string ERR_ORDER_0016_MSG = "改单失败";
        public static string ERR_ORDER_0017 = "20017";
        public static string ERR_ORDER_0017_MSG = "止损止盈设置失败";
        public static string ERR_ORDER_0018 = "20018";
        public static string ERR_ORDER_0018_MSG = "止损止盈设置删除失败";
        public static string ERR_ORDER_0019 = "20019";
        public static string ERR_ORDER_0019_MSG = "下单数量超过客户持仓限量";
        /// <summary>
        /// 20019 to 20024 split quantity limits into a client level and a company level, each with
        /// a position limit, a buy limit and a sell limit, so six codes in all.
        /// </summary>
        public static string ERR_ORDER_0020 = "20020";
        public static string ERR_ORDER_0020_MSG = "下单数量超过客户可下单买量";
        public static string ERR_ORDER_0021 = "20021";
        public static string ERR_ORDER_0021_MSG = "下单数量超过客户可下单卖量";
        public static string ERR_ORDER_0022 = "20022";
        public static string ERR_ORDER_0022_MSG = "下单数量超过公司持仓限量";
        public static string ERR_ORDER_0023 = "20023";
        public static string ERR_ORDER_0023_MSG = "下单数量超过公司可下单买量";
        public static string ERR_ORDER_0024 = "20024";
        public static string ERR_ORDER_0024_MSG = "下单数量超过公司可下单卖量";
        public static string ERR_ORDER_0025 = "20025";
        public static string ERR_ORDER_0025_MSG = "Dealer下单数量超过最大可下单数量";
        public static string ERR_ORDER_0026 = "20026";
        public static string ERR_ORDER_0026_MSG = "合约临近交割，只可平仓，不能开仓";
        public static string ERR_ORDER_0027 = "20027";
        public static string ERR_ORDER_0027_MSG = "该合约已过最后交易日时间，禁止电子盘交易";
        public static string ERR_ORDER_0028 = "20028";
        public static string ERR_ORDER_0028_MSG = "商品未开放，禁止交易";
        public static string ERR_ORDER_0029 = "20029";
        public static string ERR_ORDER_0029_MSG = "单笔下单数量超过该商品单笔最大可下单数";
        public static string ERR_ORDER_0030 = "20030";
        public static string ERR_ORDER_0030_MSG = "条件单设置失败";
        public static string ERR_ORDER_0031 = "20031";
        public static string ERR_ORDER_0031_MSG = "条件单删除失败";
        public static string ERR_ORDER_0032 = "20032";
        public static string ERR_ORDER_0032_MSG = "持仓不足，平仓失败";
        public static string ERR_ORDER_0033 = "20033";
        public static string ERR_ORDER_0033_MSG = "您不能交易该商品,请联系客服开通";
        /// <summary>
        /// Last of the contiguous order codes that have branches; the chains continue at 20047.
        /// </summary>
        public static string ERR_ORDER_0034 = "20034";
        public static string ERR_ORDER_0034_MSG = "请求CME行情错误号：请求CME行情失败";
        public static string ERR_ORDER_0035 = "20035";
        public static string ERR_ORDER_0035_MSG = "不支持的下单类型";
        public static string ERR_ORDER_0036 = "20036";
        public static string ERR_ORDER_0036_MSG = "非法操作人员发送交易指令";
        public static string ERR_ORDER_0037 = "20037";
        public static string ERR_ORDER_0037_MSG = "港股美股自成交警告拒绝";
        public static string ERR_ORDER_0038 = "20038";
        public static string ERR_ORDER_0038_MSG = "可平数量不足，不能双向挂单";
        public static string ERR_ORDER_0039 = "20039";
        public static string ERR_ORDER_0039_MSG = "可平数量不足，不能反向开仓";
        public static string ERR_ORDER_0040 = "20040";
        public static string ERR_ORDER_0040_MSG = "下单超出持仓上限金额";
        public static string ERR_ORDER_0041 = "20041";
        public static string ERR_ORDER_0041_MSG = "下单超出跨市场交易上限金额";
        public static string ERR_ORDER_0042 = "20042";
        public static string ERR_ORDER_0042_MSG = "可卖空数不足";
        public static string ERR_ORDER_0043 = "20043";
        public static string ERR_ORDER_0043_MSG = "没有够按金开仓";
        public static string ERR_ORDER_0044 = "20044";
        public static string ERR_ORDER_0044_MSG = "可用购买力不足";
        public static string ERR_ORDER_0045 = "20045";
        public static string ERR_ORDER_0045_MSG = "超过FCM固定额度，只可平仓，不能再加仓。";
        /// <summary>
        /// 20046 is about switching a quote subscription rather than placing an order, yet it is
        /// numbered with the orders.
        /// </summary>
        public static string ERR_ORDER_0046 = "20046";
        public static string ERR_ORDER_0046_MSG = "您已订阅过专业版行情，无法切换至非专业版！";
        public static string ERR_ORDER_0047 = "20047";
        public static string ERR_ORDER_0047_MSG = "碎股下单超过最小下单量";
        /// <summary>
        /// 20048 and 20049 both concern time-triggered conditional orders: the trigger time is
        /// unset, or it is earlier than the current system time.
        /// </summary>
        public static string ERR_ORDER_0048 = "20048";
        public static string ERR_ORDER_0048_MSG = "没有设置时间条件单的触发时间。";
        public static string ERR_ORDER_0049 = "20049";
        public static string ERR_ORDER_0049_MSG = "时间条件单的触发时间早于系统当前时间。";
        public static string ERR_ORDER_0050 = "20050";
        public static string ERR_ORDER_0050_MSG = "非下单时间段下单";
        /// <summary>
        /// Numbering jumps from 20050 to 20065, and this code's text is about login from another IP
        /// although it is grouped with the orders; neither lookup has a branch for it.
        /// </summary>
        public static string ERR_ORDER_0065 = "20065";
        public static string ERR_ORDER_0065_MSG = "异地IP登录";

        /// <summary>
        /// Server failures use 3xxxx. 30000 and 30002 carry the same text, so a message alone
        /// cannot tell them apart. getErrorMsgByCode maps 30000 to 30023 one-to-one.
        /// </summary>
        public static string ERR_SERVER_0000 = "30000";
        public static string ERR_SERVER_0000_MSG = "交易服务器已断开";

        public static string ERR_SERVER_0001 = "30001";
        public static string ERR_SERVER_0001_MSG = "前置机已断开";

        public static string ERR_SERVER_0002 = "30002";
        public static string ERR_SERVER_0002_MSG = "交易服务器已断开";

        public static string ERR_SERVER_0003 = "30003";
        public static string ERR_SERVER_0003_MSG = "通信网关已断开";

        /// <summary>
        /// Market-data server disconnect; the client lookup also shows this text for 30008.
        /// </summary>
        public static string ERR_SERVER_0004 = "30004";
        public static string ERR_SERVER_0004_MSG = "行情服务器已断开";

        public static string ERR_SERVER_0005 = "30005";
        public static string ERR_SERVER_0005_MSG = "中间件服务器已断开";

        public static string ERR_SERVER_0006 = "30006";
        public static string ERR_SERVER_0006_MSG = "数据库服务器已断开";

        public static string ERR_SERVER_0007 = "30007";
        public static string ERR_SERVER_0007_MSG = "通信网关与上手服务器已断开";

        public static string ERR_SERVER_0008 = "30008";
        public static string ERR_SERVER_0008_MSG = "行情服务器与上手服务器已断开";

        public static string ERR_SERVER_0009 = "30009";
        public static string ERR_SERVER_0009_MSG = "数据库读写出错";

        /// <summary>
        /// 30010 to 30023 describe processing exceptions inside a named server at a named step;
        /// unlike most disconnect codes above, both lookups return each of these with its own text.
        /// </summary>
        public static string ERR_SERVER_0010 = "30010";
        public static string ERR_SERVER_0010_MSG = "交易服务器定单请求处理异常";

        public static string ERR_SERVER_0011 = "30011";
        public static string ERR_SERVER_0011_MSG = "交易服务器定单确认处理异常";

        public static string ERR_SERVER_0012 = "30012";
        public static string ERR_SERVER_0012_MSG = "交易服务器定单成交处理异常";

        public static string ERR_SERVER_0013 = "30013";
        public static string ERR_SERVER_0013_MSG = "交易服务器撤单处理异常";

        public static string ERR_SERVER_0014 = "30014";
        public static string ERR_SERVER_0014_MSG = "通信网关定单确认处理异常";

        public static string ERR_SERVER_0015 = "30015";
        public static string ERR_SERVER_0015_MSG = "通信网关定单成交处理异常";

        public static string ERR_SERVER_0016 = "30016";
        public static string ERR_SERVER_0016_MSG = "通信网关撤单成功处理异常";

        public static string ERR_SERVER_0017 = "30017";
        public static string ERR_SERVER_0017_MSG = "通信网关定单错误处理异常";

        public static string ERR_SERVER_0018 = "30018";
        public static string ERR_SERVER_0018_MSG = "通信网关撤单错误处理异常";

        public static string ERR_SERVER_0019 = "30019";
        public static string ERR_SERVER_0019_MSG = "行情服务器接收行情处理异常";

        public static string ERR_SERVER_0020 = "30020";
        public static string ERR_SERVER_0020_MSG = "行情服务器发送行情处理异常";

        public static string ERR_SERVER_0021 = "30021";
        public static string ERR_SERVER_0021_MSG = "中间件数据处理异常";

        public static string ERR_SERVER_0022 = "30022";
        public static string ERR_SERVER_0022_MSG = "盈损服务器断开异常";

        public static string ERR_SERVER_0023 = "30023";
        public static string ERR_SERVER_0023_MSG = "盈损服务器处理异常";

        /// <summary>
        /// 30024 and 30025, for compression and decompression, have no branch in either lookup and
        /// come back as an empty string.
        /// </summary>
        public static string ERR_SERVER_0024 = "30024";
        public static string ERR_SERVER_0024_MSG = "数据压缩异常";

        public static string ERR_SERVER_0025 = "30025";
        public static string ERR_SERVER_0025_MSG = "数据解压异常";

        /// <summary>
        /// Password-change codes continue the server numbering at 30026 to 30028 instead of opening
        /// their own range, so a check on the first digit alone would class them as server errors.
        /// Neither lookup includes them.
        /// </summary>
        public static string ERR_MODIFY_001 = "30026";
        public static string ERR_MODIFY_001_MSG = "用户旧密码错误";

        public static string ERR_MODIFY_002 = "30027";
        public static string ERR_MODIFY_002_MSG = "修改密码出错";

        public static string ERR_MODIFY_003 = "30028";
        public static string ERR_MODIFY_003_MSG = "修改密码于历史3次相同";

        /// <summary>
        /// The 4xxxx codes cover freezing a client or its funds, deposit or withdrawal requests and
        /// fund transfers. All four, 40001 to 40004, have branches in both lookups although their
        /// field names use three different prefixes.
        /// </summary>
        public static string ERR_GUITAI_0001 = "40001";
        public static string ERR_GUITAI_0001_MSG = "冻结客户失败";

        public static string ERR_GUITAI_0002 = "40002";
        public static string ERR_GUITAI_0002_MSG = "冻结客户资金失败";

        public static string ERR_INOUT_0003 = "40003";
        public static string ERR_INOUT_0003_MSG = "出入金申请失败";

        public static string ERR_TransferMoney_0004 = "40004";
        public static string ERR_TransferMoney_0004_MSG = "资金调拨申请失败";

        /// <summary>
        /// Sub-account tool failures use 5xxxx, 50001 to 50008. Neither lookup returns their texts,
        /// so they are read straight from the _MSG fields.
        /// </summary>
        public static string ERR_SubTools_001 = "50001";
        public static string ERR_SubTools_001_MSG = "未找到dealer用户信息，请确认！";

        public static string ERR_SubTools_002 = "50002";
        public static string ERR_SubTools_002_MSG = "非法主账户登录，请确认登录账户！";

        public static string ERR_SubTools_003 = "50003";
        public static string ERR_SubTools_003_MSG = "该主账户已被冻结！";

        public static string ERR_SubTools_004 = "50004";
        public static string ERR_SubTools_004_MSG = "主账号下无分账户，请确认！";

        public static string ERR_SubTools_005 = "50005";
        public static string ERR_SubTools_005_MSG = "分账户建立/更新/冻结/销户/解冻失败，请确认！";

        public static string ERR_SubTools_006 = "50006";
        public static string ERR_SubTools_006_MSG = "分账户资金调拨资金不足，请确认！";

        public static string ERR_SubTools_007 = "50007";
        public static string ERR_SubTools_007_MSG = "分账户资金调拨失败，请确认！";

        /// <summary>
        /// 50008 repeats the wrong-password meaning of 10002 under a separate code, so code
        /// comparisons treat the two as different failures.
        /// </summary>
        public static string ERR_SubTools_008 = "50008";
        public static string ERR_SubTools_008_MSG = "登录密码错误，请确认！";

        /// <summary>
        /// 6xxxx rejects a modify or cancel while the server still holds an unprocessed request of
        /// the same kind for that order. Only getErrorMsgByCode has branches for 60001 and 60002;
        /// the client lookup returns an empty string for both.
        /// </summary>
        public static string ERR_PendingModify_0001 = "60001";
        public static string ERR_PendingModify_0001_MSG = "改单失败，服务器存在该订单未处理的改单请求！";

        public static string ERR_PendingCancel_0002 = "60002";
        public static string ERR_PendingCancel_0002_MSG = "撤单失败，服务器存在该订单未处理的撤单请求！";

        /// <summary>
        /// Replies to the account-binding requests (client relation, password check, binding). No other
        /// group's digit fits, so they take 7; the texts are replaced from the language resources at start.
        /// </summary>
        public static string ERR_ClientBind_001 = "70001";
        /// <summary>
        /// The 7xxxx binding codes, 70001 to 70004, have no branch in either lookup.
        /// </summary>
        public static string ERR_ClientBind_001_MSG = "找不到客户关系！";

        public static string ERR_ClientBind_002 = "70002";
        public static string ERR_ClientBind_002_MSG = "客户关系已绑定！";

        public static string ERR_ClientBind_003 = "70003";
        public static string ERR_ClientBind_003_MSG = "客户关系绑定失败！";

        public static string ERR_ClientBind_004 = "70004";
        public static string ERR_ClientBind_004_MSG = "客户未开户！";

        /// <summary>
        /// Returns the text paired with errorCode by testing it against each code field in turn
        /// with string ==, which compares values ordinally and case-sensitively. A code must match
        /// all five characters exactly: "10002" yields 登录密码错误, while "1002" or " 10002" yield the
        /// empty string. A null argument matches no branch while no field is null, and also yields
        /// the empty string. The first matching branch wins, so field values must stay distinct for
        /// each code to reach its own text.
        /// </summary>
        public static string getErrorMsgByCode(string errorCode)
        {
            // The empty string is the not-found result; no exception is thrown, and a caller
            // cannot tell an unknown code from a known one whose text has been set to empty.
            string errorMsg = "";

            // The branches follow the numbering, so success costs one comparison while 60002, the
            // last branch, is reached only after 75 comparisons (1 success, 2 general, 4 login, 38
            // order, 24 server, 4 fund, 2 pending).
            if (errorCode == SUCCESS)
                errorMsg = SUCCESS_MSG;
            else if (errorCode == ERR_COMMON_0001)
                errorMsg = ERR_COMMON_0001_MSG;
            else if (errorCode == ERR_COMMON_0002)
                errorMsg = ERR_COMMON_0002_MSG;
            else if (errorCode == ERR_LOGIN_0001)
                errorMsg = ERR_LOGIN_0001_MSG;
            else if (errorCode == ERR_LOGIN_0002)
                errorMsg = ERR_LOGIN_0002_MSG;
            else if (errorCode == ERR_LOGIN_0003)
                errorMsg = ERR_LOGIN_0003_MSG;
            else if (errorCode == ERR_LOGIN_0004)
                errorMsg = ERR_LOGIN_0004_MSG;
            else if (errorCode == ERR_ORDER_0000)
                errorMsg = ERR_ORDER_0000_MSG;
            else if (errorCode == ERR_ORDER_0001)
                errorMsg = ERR_ORDER_0001_MSG;
            else if (errorCode == ERR_ORDER_0002)
                errorMsg = ERR_ORDER_0002_MSG;
            else if (errorCode == ERR_ORDER_0003)
                errorMsg = ERR_ORDER_0003_MSG;
            else if (errorCode == ERR_ORDER_0004)
                errorMsg = ERR_ORDER_0004_MSG;
            else if (errorCode == ERR_ORDER_0005)
                errorMsg = ERR_ORDER_0005_MSG;
            else if (errorCode == ERR_ORDER_0006)
                errorMsg = ERR_ORDER_0006_MSG;
            else if (errorCode == ERR_ORDER_0007)
                errorMsg = ERR_ORDER_0007_MSG;
            else if (errorCode == ERR_ORDER_0008)
                errorMsg = ERR_ORDER_0008_MSG;
            else if (errorCode == ERR_ORDER_0009)
                errorMsg = ERR_ORDER_0009_MSG;
            else if (errorCode == ERR_ORDER_0010)
                errorMsg = ERR_ORDER_0010_MSG;
            else if (errorCode == ERR_ORDER_0011)
                errorMsg = ERR_ORDER_0011_MSG;
            else if (errorCode == ERR_ORDER_0012)
                errorMsg = ERR_ORDER_0012_MSG;
            else if (errorCode == ERR_ORDER_0013)
                errorMsg = ERR_ORDER_0013_MSG;
            else if (errorCode == ERR_ORDER_0014)
                errorMsg = ERR_ORDER_0014_MSG;
            else if (errorCode == ERR_ORDER_0015)
                errorMsg = ERR_ORDER_0015_MSG;
            else if (errorCode == ERR_ORDER_0016)
                errorMsg = ERR_ORDER_0016_MSG;
            else if (errorCode == ERR_ORDER_0017)
                errorMsg = ERR_ORDER_0017_MSG;
            else if (errorCode == ERR_ORDER_0018)
                errorMsg = ERR_ORDER_0018_MSG;
            else if (errorCode == ERR_ORDER_0019)
                errorMsg = ERR_ORDER_0019_MSG;
            else if (errorCode == ERR_ORDER_0020)
                errorMsg = ERR_ORDER_0020_MSG;
            else if (errorCode == ERR_ORDER_0021)
                errorMsg = ERR_ORDER_0021_MSG;
            else if (errorCode == ERR_ORDER_0022)
                errorMsg = ERR_ORDER_0022_MSG;
            else if (errorCode == ERR_ORDER_0023)
                errorMsg = ERR_ORDER_0023_MSG;
            else if (errorCode == ERR_ORDER_0024)
                errorMsg = ERR_ORDER_0024_MSG;
            else if (errorCode == ERR_ORDER_0025)
                errorMsg = ERR_ORDER_0025_MSG;
            else if (errorCode == ERR_ORDER_0026)
                errorMsg = ERR_ORDER_0026_MSG;
            else if (errorCode == ERR_ORDER_0027)
                errorMsg = ERR_ORDER_0027_MSG;
            else if (errorCode == ERR_ORDER_0028)
                errorMsg = ERR_ORDER_0028_MSG;
            else if (errorCode == ERR_ORDER_0029)
                errorMsg = ERR_ORDER_0029_MSG;
            else if (errorCode == ERR_ORDER_0030)
                errorMsg = ERR_ORDER_0030_MSG;
            else if (errorCode == ERR_ORDER_0031)
                errorMsg = ERR_ORDER_0031_MSG;
            else if (errorCode == ERR_ORDER_0032)
                errorMsg = ERR_ORDER_0032_MSG;
            else if (errorCode == ERR_ORDER_0033)
                errorMsg = ERR_ORDER_0033_MSG;
            else if (errorCode == ERR_ORDER_0034)
                errorMsg = ERR_ORDER_0034_MSG;
            else if (errorCode == ERR_ORDER_0047)
                errorMsg = ERR_ORDER_0047_MSG;
            else if (errorCode == ERR_ORDER_0048)
                errorMsg = ERR_ORDER_0048_MSG;
            else if (errorCode == ERR_ORDER_0049)
                errorMsg = ERR_ORDER_0049_MSG;
            else if (errorCode == ERR_SERVER_0000)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0001)
                errorMsg = ERR_SERVER_0001_MSG;
            else if (errorCode == ERR_SERVER_0002)
                errorMsg = ERR_SERVER_0002_MSG;
            else if (errorCode == ERR_SERVER_0003)
                errorMsg = ERR_SERVER_0003_MSG;
            else if (errorCode == ERR_SERVER_0004)
                errorMsg = ERR_SERVER_0004_MSG;
            else if (errorCode == ERR_SERVER_0005)
                errorMsg = ERR_SERVER_0005_MSG;
            else if (errorCode == ERR_SERVER_0006)
                errorMsg = ERR_SERVER_0006_MSG;
            else if (errorCode == ERR_SERVER_0007)
                errorMsg = ERR_SERVER_0007_MSG;
            else if (errorCode == ERR_SERVER_0008)
                errorMsg = ERR_SERVER_0008_MSG;
            else if (errorCode == ERR_SERVER_0009)
                errorMsg = ERR_SERVER_0009_MSG;
            else if (errorCode == ERR_SERVER_0010)
                errorMsg = ERR_SERVER_0010_MSG;
            else if (errorCode == ERR_SERVER_0011)
                errorMsg = ERR_SERVER_0011_MSG;
            else if (errorCode == ERR_SERVER_0012)
                errorMsg = ERR_SERVER_0012_MSG;
            else if (errorCode == ERR_SERVER_0013)
                errorMsg = ERR_SERVER_0013_MSG;
            else if (errorCode == ERR_SERVER_0014)
                errorMsg = ERR_SERVER_0014_MSG;
            else if (errorCode == ERR_SERVER_0015)
                errorMsg = ERR_SERVER_0015_MSG;
            else if (errorCode == ERR_SERVER_0016)
                errorMsg = ERR_SERVER_0016_MSG;
            else if (errorCode == ERR_SERVER_0017)
                errorMsg = ERR_SERVER_0017_MSG;
            else if (errorCode == ERR_SERVER_0018)
                errorMsg = ERR_SERVER_0018_MSG;
            else if (errorCode == ERR_SERVER_0019)
                errorMsg = ERR_SERVER_0019_MSG;
            else if (errorCode == ERR_SERVER_0020)
                errorMsg = ERR_SERVER_0020_MSG;
            else if (errorCode == ERR_SERVER_0021)
                errorMsg = ERR_SERVER_0021_MSG;
            else if (errorCode == ERR_SERVER_0022)
                errorMsg = ERR_SERVER_0022_MSG;
            else if (errorCode == ERR_SERVER_0023)
                errorMsg = ERR_SERVER_0023_MSG;
            else if (errorCode == ERR_GUITAI_0001)
                errorMsg = ERR_GUITAI_0001_MSG;
            else if (errorCode == ERR_GUITAI_0002)
                errorMsg = ERR_GUITAI_0002_MSG;
            else if (errorCode == ERR_INOUT_0003)
                errorMsg = ERR_INOUT_0003_MSG;
            else if (errorCode == ERR_TransferMoney_0004)
                errorMsg = ERR_TransferMoney_0004_MSG;
            else if (errorCode == ERR_PendingModify_0001)
                errorMsg = ERR_PendingModify_0001_MSG;
            else if (errorCode == ERR_PendingCancel_0002)
                errorMsg = ERR_PendingCancel_0002_MSG;

            // Every branch falls through to this single exit.
            return errorMsg;
        }


        //向客户端发送的错误消息相应处理
        public static string getErrorMsgByCodeForClient(string errorCode)
        {
            // Same chain for texts shown to clients, but server disconnects are collapsed: 30001
            // to 30003, 30005 to 30007 and the database read/write error 30009 all show the 30000
            // text, and 30008 shows the market-data text of 30004. 30004 and 30010 to 30023 keep
            // their own texts. With no branches for 60001 or 60002, those return an empty string
            // here.
            string errorMsg = "";

            // Example: "30006" passes 51 failed tests and matches on the 52nd comparison, the
            // database-disconnect branch, yet returns 交易服务器已断开, the 30000 text.
            if (errorCode == SUCCESS)
                errorMsg = SUCCESS_MSG;
            else if (errorCode == ERR_COMMON_0001)
                errorMsg = ERR_COMMON_0001_MSG;
            else if (errorCode == ERR_COMMON_0002)
                errorMsg = ERR_COMMON_0002_MSG;
            else if (errorCode == ERR_LOGIN_0001)
                errorMsg = ERR_LOGIN_0001_MSG;
            else if (errorCode == ERR_LOGIN_0002)
                errorMsg = ERR_LOGIN_0002_MSG;
            else if (errorCode == ERR_LOGIN_0003)
                errorMsg = ERR_LOGIN_0003_MSG;
            else if (errorCode == ERR_LOGIN_0004)
                errorMsg = ERR_LOGIN_0004_MSG;
            else if (errorCode == ERR_ORDER_0000)
                errorMsg = ERR_ORDER_0000_MSG;
            else if (errorCode == ERR_ORDER_0001)
                errorMsg = ERR_ORDER_0001_MSG;
            else if (errorCode == ERR_ORDER_0002)
                errorMsg = ERR_ORDER_0002_MSG;
            else if (errorCode == ERR_ORDER_0003)
                errorMsg = ERR_ORDER_0003_MSG;
            else if (errorCode == ERR_ORDER_0004)
                errorMsg = ERR_ORDER_0004_MSG;
            else if (errorCode == ERR_ORDER_0005)
                errorMsg = ERR_ORDER_0005_MSG;
            else if (errorCode == ERR_ORDER_0006)
                errorMsg = ERR_ORDER_0006_MSG;
            else if (errorCode == ERR_ORDER_0007)
                errorMsg = ERR_ORDER_0007_MSG;
            else if (errorCode == ERR_ORDER_0008)
                errorMsg = ERR_ORDER_0008_MSG;
            else if (errorCode == ERR_ORDER_0009)
                errorMsg = ERR_ORDER_0009_MSG;
            else if (errorCode == ERR_ORDER_0010)
                errorMsg = ERR_ORDER_0010_MSG;
            else if (errorCode == ERR_ORDER_0011)
                errorMsg = ERR_ORDER_0011_MSG;
            else if (errorCode == ERR_ORDER_0012)
                errorMsg = ERR_ORDER_0012_MSG;
            else if (errorCode == ERR_ORDER_0013)
                errorMsg = ERR_ORDER_0013_MSG;
            else if (errorCode == ERR_ORDER_0014)
                errorMsg = ERR_ORDER_0014_MSG;
            else if (errorCode == ERR_ORDER_0015)
                errorMsg = ERR_ORDER_0015_MSG;
            else if (errorCode == ERR_ORDER_0016)
                errorMsg = ERR_ORDER_0016_MSG;
            else if (errorCode == ERR_ORDER_0017)
                errorMsg = ERR_ORDER_0017_MSG;
            else if (errorCode == ERR_ORDER_0018)
                errorMsg = ERR_ORDER_0018_MSG;
            else if (errorCode == ERR_ORDER_0019)
                errorMsg = ERR_ORDER_0019_MSG;
            else if (errorCode == ERR_ORDER_0020)
                errorMsg = ERR_ORDER_0020_MSG;
            else if (errorCode == ERR_ORDER_0021)
                errorMsg = ERR_ORDER_0021_MSG;
            else if (errorCode == ERR_ORDER_0022)
                errorMsg = ERR_ORDER_0022_MSG;
            else if (errorCode == ERR_ORDER_0023)
                errorMsg = ERR_ORDER_0023_MSG;
            else if (errorCode == ERR_ORDER_0024)
                errorMsg = ERR_ORDER_0024_MSG;
            else if (errorCode == ERR_ORDER_0025)
                errorMsg = ERR_ORDER_0025_MSG;
            else if (errorCode == ERR_ORDER_0026)
                errorMsg = ERR_ORDER_0026_MSG;
            else if (errorCode == ERR_ORDER_0027)
                errorMsg = ERR_ORDER_0027_MSG;
            else if (errorCode == ERR_ORDER_0028)
                errorMsg = ERR_ORDER_0028_MSG;
            else if (errorCode == ERR_ORDER_0029)
                errorMsg = ERR_ORDER_0029_MSG;
            else if (errorCode == ERR_ORDER_0030)
                errorMsg = ERR_ORDER_0030_MSG;
            else if (errorCode == ERR_ORDER_0031)
                errorMsg = ERR_ORDER_0031_MSG;
            else if (errorCode == ERR_ORDER_0032)
                errorMsg = ERR_ORDER_0032_MSG;
            else if (errorCode == ERR_ORDER_0033)
                errorMsg = ERR_ORDER_0033_MSG;
            else if (errorCode == ERR_ORDER_0034)
                errorMsg = ERR_ORDER_0034_MSG;
            else if (errorCode == ERR_ORDER_0047)
                errorMsg = ERR_ORDER_0047_MSG;
            else if (errorCode == ERR_ORDER_0048)
                errorMsg = ERR_ORDER_0048_MSG;
            else if (errorCode == ERR_ORDER_0049)
                errorMsg = ERR_ORDER_0049_MSG;
            else if (errorCode == ERR_SERVER_0000)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0001)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0002)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0003)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0004)
                errorMsg = ERR_SERVER_0004_MSG;
            else if (errorCode == ERR_SERVER_0005)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0006)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0007)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0008)
                errorMsg = ERR_SERVER_0004_MSG;
            else if (errorCode == ERR_SERVER_0009)
                errorMsg = ERR_SERVER_0000_MSG;
            else if (errorCode == ERR_SERVER_0010)
                errorMsg = ERR_SERVER_0010_MSG;
            else if (errorCode == ERR_SERVER_0011)
                errorMsg = ERR_SERVER_0011_MSG;
            else if (errorCode == ERR_SERVER_0012)
                errorMsg = ERR_SERVER_0012_MSG;
            else if (errorCode == ERR_SERVER_0013)
                errorMsg = ERR_SERVER_0013_MSG;
            else if (errorCode == ERR_SERVER_0014)
                errorMsg = ERR_SERVER_0014_MSG;
            else if (errorCode == ERR_SERVER_0015)
                errorMsg = ERR_SERVER_0015_MSG;
            else if (errorCode == ERR_SERVER_0016)
                errorMsg = ERR_SERVER_0016_MSG;
            else if (errorCode == ERR_SERVER_0017)
                errorMsg = ERR_SERVER_0017_MSG;
            else if (errorCode == ERR_SERVER_0018)
                errorMsg = ERR_SERVER_0018_MSG;
            else if (errorCode == ERR_SERVER_0019)
                errorMsg = ERR_SERVER_0019_MSG;
            else if (errorCode == ERR_SERVER_0020)
                errorMsg = ERR_SERVER_0020_MSG;
            else if (errorCode == ERR_SERVER_0021)
                errorMsg = ERR_SERVER_0021_MSG;
            else if (errorCode == ERR_SERVER_0022)
                errorMsg = ERR_SERVER_0022_MSG;
            else if (errorCode == ERR_SERVER_0023)
                errorMsg = ERR_SERVER_0023_MSG;
            else if (errorCode == ERR_GUITAI_0001)
                errorMsg = ERR_GUITAI_0001_MSG;
            else if (errorCode == ERR_GUITAI_0002)
                errorMsg = ERR_GUITAI_0002_MSG;
            else if (errorCode == ERR_INOUT_0003)
                errorMsg = ERR_INOUT_0003_MSG;
            else if (errorCode == ERR_TransferMoney_0004)
                errorMsg = ERR_TransferMoney_0004_MSG;
                    // Codes outside the chain, such as 10005, 30024 or 60001, leave errorMsg empty
                    // and return it unchanged.
                    return errorMsg;
        }
    }
}
