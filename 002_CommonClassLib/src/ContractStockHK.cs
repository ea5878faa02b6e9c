/*
 * Carries one contract's reference data and converts it to and from a single delimited line. The
 * data covers exchange, commodity, currency, tick, margin, option and short-sell fields.
 * MyToString joins the properties with VarConst.NetDataSplit in a fixed order. MyReadString splits
 * on VarConst.NetDataSplitChar and assigns each piece by its position in that same order.
 * MyPropToString returns the property names in that order. All three must stay aligned, so adding,
 * removing or moving a field means changing each of them together. The first 36 positions are
 * required on read, while later positions are optional.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 56-SH-MsgContract 合约信息订阅通知 (无对应相同的键值)
    /// </summary>
    [Serializable]
    public class ContractStockHK : NetParent
    {
        /// <summary>
        /// 交易所编号
        /// </summary>
        public string FExchangeNo { get; set; }
        /// <summary>
        /// 交易所名称
        /// </summary>
        public string FExchangeName { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string FCommodityNo { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string FCommodityName { get; set; }
        /// <summary>
        /// 商品类型
        /// F-期货 O-期权 S-现货 W-外汇 D-差价 香港类：M-恒指期货 W-股票期货 I-IOI期货 N-汇丰银行 J-国企股 P-H股 Y-港交所产品 U-期权 L-窝轮 R-人民币
        /// </summary>
        public string FCommodityType { get; set; }
        /// <summary>
        /// 币种编号
        /// </summary>
        public string FCurrencyNo { get; set; }
        /// <summary>
        /// 币种名称
        /// </summary>
        public string FCurrencyName { get; set; }
        /// <summary>
        /// 报价单位
        /// </summary>
        public decimal FProductDot { get; set; }
        /// <summary>
        /// 最小变动价位
        /// </summary>
        public decimal FUpperTick { get; set; }
        /// <summary>
        /// 现价
        /// </summary>
        public decimal FPrice { get; set; }
        /// <summary>
        /// 交割月份
        /// </summary>
        public string FTradeMonth { get; set; }
        /// <summary>
        /// 报价小数点的位数
        /// </summary>
        public int FDotNum { get; set; }
        /// <summary>
        /// 下盘价对应的TICK数
        /// </summary>
        public int FLowerTick { get; set; }
        /// <summary>
        /// 小数点的位数
        /// </summary>
        public int FDotNum_Carry { get; set; }
        /// <summary>
        /// 每手合约对应的TICK数
        /// </summary>
        public decimal FUpperTick_Carry { get; set; }
        /// <summary>
        /// 交割月份的最后交易日
        /// </summary>
        public string FFirstNoticeDay { get; set; }
        /// <summary>
        /// 保证金比例
        /// </summary>
        public decimal FFreezenPercent { get; set; }
        /// <summary>
        /// 保证金额
        /// </summary>
        public decimal FFreezenMoney { get; set; }
        /// <summary>
        /// 交易费
        /// </summary>
        public decimal FFeeMoney { get; set; }
        /// <summary>
        /// 交易水平折扣
        /// </summary>
        public decimal FFeePercent { get; set; }
        /// <summary>
        /// 行权价
        /// </summary>
        public decimal FPriceStrike { get; set; }
        /// <summary>
        /// 行权报价单位
        /// </summary>
        public decimal FProductDotStrike { get; set; }
        /// <summary>
        /// 行权起始最小变动价位
        /// </summary>
        public decimal FUpperTickStrike { get; set; }
        /// <summary>
        /// 最后交易日
        /// </summary>
        public string FLastTradeDay { get; set; }
        /// <summary>
        /// 最后更新日期
        /// </summary>
        public string FLastUpdateDay { get; set; }
        /// <summary>
        /// 临界价格
        /// </summary>
        public decimal FCriticalPrice { get; set; }
        /// <summary>
        /// 临界价格下的报价单位
        /// </summary>
        public decimal FCriticalMinChangedPrice { get; set; }
        /// <summary>
        /// 交易系统ID
        /// F代表自有期货交易系统 S代表SPAN期货交易系统
        /// </summary>
        public string FExchange2 { get; set; }
        /// <summary>
        /// 期权类型
        /// 0-看涨 1-看跌
        /// </summary>
        public string FOptionType { get; set; }
        /// <summary>
        /// 期权月份
        /// </summary>
        public string FOptionMonth { get; set; }
        /// <summary>
        /// 期权行权价
        /// </summary>
        public string FOptionStrikePrice { get; set; }
        /// <summary>
        /// 期权标的
        /// </summary>
        public string FOptionCommodityNo { get; set; }
        /// <summary>
        /// 期权标的合约号
        /// </summary>
        public string FOptionContractNo { get; set; }
        /// <summary>
        /// 保障金比例
        /// </summary>
        public string FMortgagePercent { get; set; }
        /// <summary>
        /// 每手合约对应修改单位的TICK数
        /// </summary>
        public string FUpperTickCode { get; set; }
        /// <summary>
        /// 每手合约对应碎股的手数
        /// </summary>
        public string FLotSize { get; set; }
        /// <summary>
        /// 强制平仓时间，格式为HH:MM
        /// </summary>
        public string FFlatTime { get; set; }
        /// <summary>
        /// 商品英文名称
        /// </summary>
        public string CommodityFNameEN { get; set; }
        /// <summary>
        /// 是否可被卖空0-不可以 1-可以
        /// </summary>
        public string FCanSell { get; set; }
        /// <summary>
        /// 卖空保证金比例
        /// </summary>
        public decimal FSellRate { get; set; }
        /// <summary>
        /// 卖空累计价格
        /// </summary>
        public decimal FSellMax { get; set; }
        /// <summary>
        /// 行权价格比例
        /// </summary>
        public decimal FStrikeRate { get; set; }
        /// <summary>
        /// 行权调整值
        /// </summary>
        public decimal FStrikePrice { get; set; }
        /// <summary>
        /// 行权实收价格
        /// </summary>
        public decimal FReceivePrice { get; set; }
        /// <summary>
        /// 到期日
        /// </summary>
        public string FExpireDate { get; set; }
        /// <summary>
        /// 卖空保证金比例
        /// </summary>
        public decimal FSellRateKeep { get; set; }
        /// <summary>
        /// 行权标的合约号
        /// </summary>
        public string FStrikeCommodityNo { get; set; }
        /// <summary>
        /// 认购认沽 1 认购 2 认沽
        /// </summary>
        public string FCallPutFlag { get; set; }
        /// <summary>
        /// 港交所发行商
        /// </summary>
        public string FPublisher { get; set; }
        /// <summary>
        /// ISIN编码
        /// </summary>
        public string FISINCode { get; set; }

        /// <summary>
        /// Concatenation calls each value's default ToString, so decimals and ints are written in
        /// the current culture's format and null strings become empty text. A field value that
        /// contains the separator would shift every later position when the line is read back.
        /// </summary>
        public override string MyToString()
        {
            return FExchangeNo + VarConst.NetDataSplit + FExchangeName + VarConst.NetDataSplit + FCommodityNo + VarConst.NetDataSplit + FCommodityName + VarConst.NetDataSplit + FCommodityType + VarConst.NetDataSplit + FCurrencyNo + VarConst.NetDataSplit + FCurrencyName + VarConst.NetDataSplit + FProductDot + VarConst.NetDataSplit + FUpperTick + VarConst.NetDataSplit + FPrice + VarConst.NetDataSplit + FTradeMonth + VarConst.NetDataSplit + FDotNum + VarConst.NetDataSplit + FLowerTick + VarConst.NetDataSplit + FDotNum_Carry + VarConst.NetDataSplit + FUpperTick_Carry + VarConst.NetDataSplit + FFirstNoticeDay + VarConst.NetDataSplit + FFreezenPercent + VarConst.NetDataSplit + FFreezenMoney + VarConst.NetDataSplit + FFeeMoney + VarConst.NetDataSplit + FFeePercent + VarConst.NetDataSplit + FPriceStrike + VarConst.NetDataSplit + FProductDotStrike + VarConst.NetDataSplit + FUpperTickStrike + VarConst.NetDataSplit + FLastTradeDay + VarConst.NetDataSplit + FLastUpdateDay + VarConst.NetDataSplit + FCriticalPrice + VarConst.NetDataSplit + FCriticalMinChangedPrice + VarConst.NetDataSplit + FExchange2 + VarConst.NetDataSplit + FOptionType + VarConst.NetDataSplit + FOptionMonth + VarConst.NetDataSplit + FOptionStrikePrice + VarConst.NetDataSplit + FOptionCommodityNo + VarConst.NetDataSplit + FOptionContractNo + VarConst.NetDataSplit + FMortgagePercent + VarConst.NetDataSplit + FUpperTickCode + VarConst.NetDataSplit + FLotSize + VarConst.NetDataSplit + FFlatTime + VarConst.NetDataSplit + CommodityFNameEN + VarConst.NetDataSplit + FCanSell + VarConst.NetDataSplit + FSellRate + VarConst.NetDataSplit + FSellMax + VarConst.NetDataSplit + FStrikeRate + VarConst.NetDataSplit + FStrikePrice + VarConst.NetDataSplit + FReceivePrice + VarConst.NetDataSplit + FExpireDate + VarConst.NetDataSplit + FSellRateKeep + VarConst.NetDataSplit + FStrikeCommodityNo + VarConst.NetDataSplit + FCallPutFlag + VarConst.NetDataSplit + FPublisher + VarConst.NetDataSplit + FISINCode;
        }

        /// <summary>
        /// Reads by position, not by name, into this existing instance, and any exception is
        /// swallowed. A short or bad message therefore leaves the object partly updated. With only
        /// 20 fields, positions 0 to 19 are assigned, str[20] throws, and FPriceStrike onward keep
        /// whatever they held before. A null temp throws in Split, so nothing changes.
        /// </summary>
        public override void MyReadString(string temp)
        {
            try
            {
                // Split keeps empty entries, so two adjacent separators give an empty string at
                // that position rather than shifting the rest.
                string[] str = temp.Split(VarConst.NetDataSplitChar);
                FExchangeNo = str[0];
                FExchangeName = str[1];
                FCommodityNo = str[2];
                FCommodityName = str[3];
                FCommodityType = str[4];
                FCurrencyNo = str[5];
                FCurrencyName = str[6];
                // Numeric positions go through CommonFunction helpers, while string positions are
                // copied exactly as received.
                FProductDot = CommonFunction.StringToDecimal(str[7]);
                FUpperTick = CommonFunction.StringToDecimal(str[8]);
                FPrice = CommonFunction.StringToDecimal(str[9]);
                FTradeMonth = str[10];
                FDotNum = CommonFunction.StringToInt(str[11]);
                FLowerTick = CommonFunction.StringToInt(str[12]);
                FDotNum_Carry = CommonFunction.StringToInt(str[13]);
                FUpperTick_Carry = CommonFunction.StringToDecimal(str[14]);
                FFirstNoticeDay = str[15];
                FFreezenPercent = CommonFunction.StringToDecimal(str[16]);
                FFreezenMoney = CommonFunction.StringToDecimal(str[17]);
                FFeeMoney = CommonFunction.StringToDecimal(str[18]);
                FFeePercent = CommonFunction.StringToDecimal(str[19]);
                FPriceStrike = CommonFunction.StringToDecimal(str[20]);
                FProductDotStrike = CommonFunction.StringToDecimal(str[21]);
                FUpperTickStrike = CommonFunction.StringToDecimal(str[22]);
                FLastTradeDay = str[23];
                FLastUpdateDay = str[24];
                FCriticalPrice = CommonFunction.StringToDecimal(str[25]);
                FCriticalMinChangedPrice = CommonFunction.StringToDecimal(str[26]);
                FExchange2 = str[27];
                FOptionType = str[28];
                FOptionMonth = str[29];
                // FDotNum, read from position 11 above, is passed to ChinaRound together with the
                // parsed value, so it must be assigned before this line. The rounded decimal is
                // stored back as text.
                FOptionStrikePrice = CommonFunction.ChinaRound(CommonFunction.PaseDecimal(str[30]), FDotNum).ToString();
                FOptionCommodityNo = str[31];
                FOptionContractNo = str[32];
                FMortgagePercent = str[33];
                FUpperTickCode = str[34];
                FLotSize = str[35];
                // Positions 36 and later are optional. A missing string field is reset to an empty
                // string. A missing decimal field (positions 39 to 43 and 45) has no else branch,
                // so it keeps its previous value. For example, a 40-field message fills positions
                // 36 to 39 and leaves FSellMax, FStrikeRate, FStrikePrice, FReceivePrice and
                // FSellRateKeep unchanged. The same message sets FExpireDate, FStrikeCommodityNo,
                // FCallPutFlag, FPublisher and FISINCode to empty.
                if (str.Length > 36)
                {
                    FFlatTime = str[36];
                }
                else
                {
                    FFlatTime = "";
                }
                if (str.Length > 37)
                {
                    CommodityFNameEN = str[37];
                }
                else
                {
                    CommodityFNameEN = "";
                }
                if (str.Length > 38)
                {
                    FCanSell = str[38];
                }
                else
                {
                    FCanSell = "";
                }
                // The optional decimals are parsed with PaseDecimal rather than StringToDecimal,
                // as is the option strike at position 30.
                if (str.Length > 39)
                {
                    FSellRate = CommonFunction.PaseDecimal(str[39]);
                }
                if (str.Length > 40)
                {
                    FSellMax = CommonFunction.PaseDecimal(str[40]);
                }
                if (str.Length > 41)
                {
                    FStrikeRate = CommonFunction.PaseDecimal(str[41]);
                }
                if (str.Length > 42)
                {
                    FStrikePrice = CommonFunction.PaseDecimal(str[42]);
                }
                if (str.Length > 43)
                {
                    FReceivePrice = CommonFunction.PaseDecimal(str[43]);
                }
                if (str.Length > 44)
                {
                    FExpireDate = str[44];
                }
                else
                {
                    FExpireDate = "";
                }
                if (str.Length > 45)
                {
                    FSellRateKeep = CommonFunction.PaseDecimal(str[45]);
                }
                if (str.Length > 46)
                {
                    FStrikeCommodityNo = str[46];
                }
                else
                {
                    FStrikeCommodityNo = "";
                }

                // Positions 47 to 49 follow the same reset-to-empty rule. Any fields beyond
                // position 49 are ignored.
                if (str.Length > 47)
                {
                    FCallPutFlag = str[47];
                }
                else
                {
                    FCallPutFlag = "";
                }
                if (str.Length > 48)
                {
                    FPublisher = str[48];
                }
                else
                {
                    FPublisher = "";
                }
                if (str.Length > 49)
                {
                    FISINCode = str[49];
                }
                else
                {
                    FISINCode = "";
                }
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// 取得类的各属性集合
        /// </summary>
        public static string MyPropToString()
        {
            // Names appear in the same order and with the same separator as MyToString's values,
            // so the name at each position labels the value written there.
            return "FExchangeNo" + VarConst.NetDataSplit + "FExchangeName" + VarConst.NetDataSplit + "FCommodityNo" + VarConst.NetDataSplit + "FCommodityName" + VarConst.NetDataSplit + "FCommodityType" + VarConst.NetDataSplit + "FCurrencyNo" + VarConst.NetDataSplit + "FCurrencyName" + VarConst.NetDataSplit + "FProductDot" + VarConst.NetDataSplit + "FUpperTick" + VarConst.NetDataSplit + "FPrice" + VarConst.NetDataSplit + "FTradeMonth" + VarConst.NetDataSplit + "FDotNum" + VarConst.NetDataSplit + "FLowerTick" + VarConst.NetDataSplit + "FDotNum_Carry" + VarConst.NetDataSplit + "FUpperTick_Carry" + VarConst.NetDataSplit + "FFirstNoticeDay" + VarConst.NetDataSplit + "FFreezenPercent" + VarConst.NetDataSplit + "FFreezenMoney" + VarConst.NetDataSplit + "FFeeMoney" + VarConst.NetDataSplit + "FFeePercent" + VarConst.NetDataSplit + "FPriceStrike" + VarConst.NetDataSplit + "FProductDotStrike" + VarConst.NetDataSplit + "FUpperTickStrike" + VarConst.NetDataSplit + "FLastTradeDay" + VarConst.NetDataSplit + "FLastUpdateDay" + VarConst.NetDataSplit + "FCriticalPrice" + VarConst.NetDataSplit + "FCriticalMinChangedPrice" + VarConst.NetDataSplit + "FExchange2" + VarConst.NetDataSplit + "FOptionType" + VarConst.NetDataSplit + "FOptionMonth" + VarConst.NetDataSplit + "FOptionStrikePrice" + VarConst.NetDataSplit + "FOptionCommodityNo" + VarConst.NetDataSplit + "FOptionContractNo" + VarConst.NetDataSplit + "FMortgagePercent" + VarConst.NetDataSplit + "FUpperTickCode" + VarConst.NetDataSplit + "FLotSize" + VarConst.NetDataSplit + "FFlatTime" + VarConst.NetDataSplit + "CommodityFNameEN" + VarConst.NetDataSplit + "FCanSell" + VarConst.NetDataSplit + "FSellRate" + VarConst.NetDataSplit + "FSellMax" + VarConst.NetDataSplit + "FStrikeRate" + VarConst.NetDataSplit + "FStrikePrice" + VarConst.NetDataSplit + "FReceivePrice" + VarConst.NetDataSplit + "FExpireDate" + VarConst.NetDataSplit + "FSellRateKeep" + VarConst.NetDataSplit + "FStrikeCommodityNo" + VarConst.NetDataSplit + "FCallPutFlag" + VarConst.NetDataSplit + "FPublisher" + VarConst.NetDataSplit + "FISINCode";
        }
    }
}
