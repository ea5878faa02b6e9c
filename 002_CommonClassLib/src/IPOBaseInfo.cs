/*
 * Describes one IPO subscription or financing offer as twenty-eight positional fields: exchange
 * and commodity codes, status, subscription and funding windows, price, fees, lending terms and
 * lot size. MyToString writes them in one fixed order, MyReadString reads them back by index in
 * that order, and MyPropToString gives the field-name header in the same order. Numbers and dates
 * are written with culture-dependent ToString and read with CommonFunction helpers, so writer and
 * reader must share a culture.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// IPO 基本信息，查询使用(有些字段和商品公用)
    /// </summary>
    public class IPOBaseInfo : NetParent
    {
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string FExchangeNo { get; set; }
        /// <summary>
        /// 商品代码【融资融券商品和IPO申购公用】
        /// </summary>
        public string FCommodityNo { get; set; }
        /// <summary>
        /// 状态（Non：未开始N：1A：认购中b：2b：交割中Field5441d：2d：退款中f：3：完成Field64b5：4：结束）
        /// </summary>
        public string FStatus { get; set; }
        /// <summary>
        /// 币种代码
        /// </summary>
        public string FCurrencyNo { get; set; }
        /// <summary>
        /// 开始认购时间
        /// </summary>
        public string FStartTime { get; set; }
        /// <summary>
        /// 截止认购时间
        /// </summary>
        public string FEndTime { get; set; }
        /// <summary>
        /// 分摊日期(日期格式：yyyyMMdd 例：FShareDay=20180724,表示交易日为2018年7月24日)
        /// </summary>
        public string FShareDay { get; set; }
        /// <summary>
        /// 上市日期(日期格式：yyyyMMdd 例：FListDay=20180724,表示交易日为2018年7月24日)
        /// </summary>
        public string FListDay { get; set; }
        /// <summary>
        /// 发行单价
        /// </summary>
        public decimal FPrice { get; set; }
        /// <summary>
        /// 手续费(万分之一)
        /// </summary>
        public decimal FFee { get; set; }
        /// <summary>
        /// 融资比例(艹！理解成融资金额了，用来标记融资方式)
        /// </summary>
        public string FFinancing { get; set; }
        /// <summary>
        /// 补资金开始时间
        /// </summary>
        public string FHoldStartTime { get; set; }
        /// <summary>
        /// 补资金截止时间
        /// </summary>
        public string FHoldEndTime { get; set; }
        /// <summary>
        /// 利息支付期限(天艹)
        /// </summary>
        public int FLendDays { get; set; }
        /// <summary>
        /// 补息比例
        /// </summary>
        public decimal FLendProp { get; set; }
        /// <summary>
        /// 提供上限
        /// </summary>
        public decimal FLendLimit { get; set; }
        /// <summary>
        /// 资金有效持有量
        /// </summary>
        public decimal FBorrowMin { get; set; }
        /// <summary>
        /// 调剂费用
        /// </summary>
        public decimal FBorrowFee { get; set; }
        /// <summary>
        /// 年利率
        /// </summary>
        public decimal FInterestRate { get; set; }
        /// <summary>
        /// 最低可用资金量
        /// </summary>
        public decimal FRemainingAmount { get; set; }
        /// <summary>
        /// 费用分摊：FFree="0"，无费用分摊，FFree="1"有费用分摊
        /// </summary>
        public string FFree { get; set; }
        /// <summary>
        /// Written at position 21 with DateTime.ToString and read back with
        /// CommonFunction.StringToDateTime.
        /// </summary>
        public System.DateTime OfficialDeadline { get; set; }
        /// <summary>
        /// 标的股票代码
        /// </summary>
        public string FUpperNo { get; set; }
        /// <summary>
        /// 添加日期
        /// </summary>
        public DateTime FRegDate { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string FName { get; set; }
        /// <summary>
        /// 交易单位
        /// </summary>
        public int FLotSize { get; set; }
        /// <summary>
        /// 价格最小单位
        /// </summary>
        public decimal FPriceMin { get; set; }

        /// <summary>
        /// 投资人最低认申购金额
        /// </summary>
        public decimal FMinMoney { get; set; }

        /// <summary>
        /// 信息串化
        /// </summary>
        /// <returns></returns>
        override public string MyToString()
        {
            // Positions 0 to 7 hold the codes, the status and the text times and days. Then come 8
            // FPrice, 9 FFee, 10 to 12 the financing text fields, 13 FLendDays, 14 to 19 the
            // lending decimals, 20 FFree, 21 OfficialDeadline, 22 FUpperNo, 23 FRegDate, 24 FName,
            // 25 FLotSize, 26 FPriceMin and 27 FMinMoney. A null string property becomes an empty
            // slot, so the count stays at twenty-eight.
            return FExchangeNo + AIODefines.Split + FCommodityNo + AIODefines.Split + FStatus + AIODefines.Split +
                FCurrencyNo + AIODefines.Split + FStartTime + AIODefines.Split + FEndTime + AIODefines.Split +
                FShareDay + AIODefines.Split + FListDay + AIODefines.Split + FPrice.ToString() + AIODefines.Split + FFee.ToString() + AIODefines.Split + FFinancing + AIODefines.Split + FHoldStartTime + AIODefines.Split + FHoldEndTime + AIODefines.Split + FLendDays.ToString() + AIODefines.Split + FLendProp.ToString() + AIODefines.Split +
                FLendLimit.ToString() + AIODefines.Split + FBorrowMin.ToString() + AIODefines.Split + FBorrowFee.ToString() + AIODefines.Split + FInterestRate.ToString() + AIODefines.Split + FRemainingAmount.ToString() + AIODefines.Split + FFree + AIODefines.Split + OfficialDeadline.ToString() + AIODefines.Split + FUpperNo + AIODefines.Split +
                FRegDate + AIODefines.Split + FName + AIODefines.Split + FLotSize + AIODefines.Split + FPriceMin + AIODefines.Split + FMinMoney;
        }

        /// <summary>
        /// 从字符串读取对象信息
        /// </summary>
        /// <param name="temp"></param>
        override public void MyReadString(string temp)
        {
            // Parts 0 through 26 are required. An input with fewer than twenty-seven parts throws
            // IndexOutOfRangeException after the fields before the missing index have been
            // assigned.
            string[] s = temp.Split(AIODefines.Split);
            FExchangeNo = s[0];
            FCommodityNo = s[1];
            FStatus = s[2];
            FCurrencyNo = s[3];
            FStartTime = s[4];
            FEndTime = s[5];
            FShareDay = s[6];
            FListDay = s[7];
            // Decimal and integer fields go through the CommonFunction converters. String fields
            // such as FStartTime and FShareDay are kept as raw text, with no date parsing, even
            // where their comment gives a yyyyMMdd format.
            FPrice = CommonFunction.StringToDecimal(s[8]);
            FFee = CommonFunction.StringToDecimal(s[9]);
            FFinancing = s[10];
            FHoldStartTime = s[11];
            FHoldEndTime = s[12];
            FLendDays = CommonFunction.StringToInt(s[13]);
            FLendProp = CommonFunction.StringToDecimal(s[14]);
            FLendLimit = CommonFunction.StringToDecimal(s[15]);
            FBorrowMin = CommonFunction.StringToDecimal(s[16]);
            FBorrowFee = CommonFunction.StringToDecimal(s[17]);
            FInterestRate = CommonFunction.StringToDecimal(s[18]);
            FRemainingAmount = CommonFunction.StringToDecimal(s[19]);
            FFree = s[20];
            // OfficialDeadline and FRegDate are parsed back from the DateTime text that MyToString
            // wrote.
            OfficialDeadline = CommonFunction.StringToDateTime(s[21]);
            FUpperNo = s[22];
            FRegDate = CommonFunction.StringToDateTime(s[23]);
            FName = s[24];
            FLotSize = CommonFunction.StringToInt(s[25]);
            FPriceMin = CommonFunction.StringToDecimal(s[26]);
            // FMinMoney, the last field, is optional. For example, a string that ends at FPriceMin
            // has s.Length 27, so the branch is skipped and FMinMoney keeps its current value,
            // zero on a new object. A twenty-eight-part input sets it.
            if(s.Length>27)
            {
                FMinMoney = CommonFunction.StringToDecimal(s[27]);
            }
        }

        /// <summary>
        /// 信息属性描述
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // Must list the twenty-eight names in the same order as MyToString so that a header
            // row lines up with the value rows.
            return "FExchangeNo" + AIODefines.Split + "FCommodityNo" + AIODefines.Split + "FStatus" + AIODefines.Split + "FCurrencyNo" + AIODefines.Split + "FStartTime" + AIODefines.Split + "FEndTime" + AIODefines.Split + "FShareDay" + AIODefines.Split + "FListDay" + AIODefines.Split + "FPrice" + AIODefines.Split + "FFee" + AIODefines.Split + "FFinancing" + AIODefines.Split + "FHoldStartTime" + AIODefines.Split + "FHoldEndTime" + AIODefines.Split + "FLendDays" + AIODefines.Split + "FLendProp" + AIODefines.Split + "FLendLimit" + AIODefines.Split + "FBorrowMin" + AIODefines.Split + "FBorrowFee" + AIODefines.Split + "FInterestRate" + AIODefines.Split + "FRemainingAmount" + AIODefines.Split + "FFree" + AIODefines.Split + "OfficialDeadline" + AIODefines.Split + "FUpperNo" + AIODefines.Split + "FRegDate" + AIODefines.Split + "FName" + AIODefines.Split + "FLotSize" + AIODefines.Split + "FPriceMin" + AIODefines.Split + "FMinMoney";
        }
    }
}
