/*
 * Holds one client's funds summary for a settlement and moves it across a text channel as a single
 * '@'-separated record. MyToString writes 32 fields in a fixed order, and MyReadString splits the
 * text and assigns them back by position. MyPropToString and MyProperty list the same property
 * names in that same order, with '@' and '[^@^]' as separators. All four must change together: a
 * field added, removed or moved in one of them shifts every later position in the others.
 */
using System;

namespace CommonClassLib
{
    public class SettleClientBaseInfo : NetParent
    {
        public string FClientNo { get; set; }
        public string FName { get; set; }
        /// <summary>
        /// FType and FState are single chars; an unset one holds '\0', which MyToString writes into
        /// the record as that character rather than as an empty field.
        /// </summary>
        public char FType { get; set; }
        public char FState { get; set; }
        public string FPostAddress { get; set; }
        /// <summary>
        /// 公司名称 = 会员名称
        /// </summary>
        public string FCompanyName { get; set; }
        /// <summary>
        /// 资金帐户
        /// </summary>
        public string FAccount { get; set; }
        /// <summary>
        /// 初始资金
        /// </summary>
        public decimal FyMoney { get; set; }
        /// <summary>
        /// 可提
        /// </summary>
        public decimal FExtractable { get; set; }
        /// <summary>
        /// 当日入金
        /// </summary>
        public decimal FIn { get; set; }
        /// <summary>
        /// 当日出金
        /// </summary>
        public decimal FOut { get; set; }

        /// <summary>
        /// 当日质押
        /// </summary>
        public decimal FPledged { get; set; }

        /// <summary>
        /// 平仓盈亏 
        /// </summary>
        public decimal FCoverProfit { get; set; }
        /// <summary>
        /// 保证金占用
        /// </summary>
        public decimal FClientDeposit { get; set; }
        /// <summary>
        /// 手续费
        /// </summary>
        public decimal FClientFee { get; set; }
        /// <summary>
        /// 可用
        /// </summary>
        public decimal FAvailable { get; set; }
        public decimal FMoney { get; set; }
        /// <summary>
        /// 汇率
        /// </summary>
        public decimal FExchangeRate { get; set; }
        /// <summary>
        /// 持仓盈亏 = 浮动盈亏
        /// </summary>
        public decimal FHoldProfit { get; set; }
        /// <summary>
        /// 追加保证金
        /// </summary>
        public decimal AddDeposit { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime FundDate { get; set; }
        /// <summary>
        /// 币种名称
        /// </summary>
        public string CurrencyName { get; set; }
        /// <summary>
        /// 结存
        /// </summary>
        public decimal FBalance { get; set; }
        /// <summary>
        /// 成交量
        /// </summary>
        public int FMatchVol { get; set; }
        /// <summary>
        /// 持仓量
        /// </summary>
        public int FHoldVol { get; set; }
        /// <summary>
        /// 交割量
        /// </summary>
        public int FDelivVol { get; set; }

        /// <summary>
        /// 币种号
        /// </summary>
        public string FCurrencyNo { get; set; }
        /// <summary>
        /// 百分比
        /// </summary>
        public decimal FKeepClientDeposit { get; set; }

        /// <summary>
        /// 冻结的盈亏金额
        /// </summary>
        public decimal FUnExpiredProfit { get; set; }
        /// <summary>
        /// 权利金
        /// </summary>
        public decimal FPremium { get; set; }
        /// <summary>
        /// 交割盈亏
        /// </summary>
        public decimal FDelivProfit { get; set; }
        /// <summary>
        /// 质押付款总额
        /// </summary>
        public decimal FAdjust { get; set; }

        /// <summary>
        /// Builds the record by plain concatenation, so a null string property becomes an empty
        /// field. Decimals use ToString() with the current culture. FBalance, FMatchVol and the
        /// later numbers are concatenated directly, which gives the same text as calling
        /// ToString(). FundDate alone has a fixed yyyy-MM-dd format, so its time of day is not
        /// carried through the record.
        /// </summary>
        public override string MyToString()
        {
            // Only FPostAddress has its @ swapped for a backtick; an @ in any other text field
            // shifts every later field when read back. A null FPostAddress is written as an empty field.
            return this.FClientNo + "@" +
                this.FName + "@" + this.FType + "@" +
                this.FState + "@" + (this.FPostAddress ?? "").Replace("@", "`") + "@" +
                this.FCompanyName + "@" + this.FAccount + "@" + this.FyMoney.ToString() + "@" +
                this.FExtractable.ToString() + "@" + this.FIn.ToString() + "@" + this.FOut.ToString() + "@" + this.FPledged.ToString() + "@" + this.FCoverProfit.ToString() + "@" +
                this.FClientDeposit.ToString() + "@" + this.FClientFee.ToString() + "@" + this.FAvailable.ToString() + "@" + this.FMoney.ToString() + "@" + this.FExchangeRate.ToString() + "@" +
                this.FHoldProfit.ToString() + "@" + this.AddDeposit.ToString() + "@" + this.FundDate.ToString("yyyy-MM-dd") + "@" + this.CurrencyName + "@"+
                this.FBalance + "@" + this.FMatchVol + "@" + this.FHoldVol + "@" + this.FDelivVol + "@"+this.FCurrencyNo + "@"+
                this.FKeepClientDeposit.ToString()+"@" + this.FUnExpiredProfit + "@" + this.FPremium + "@" + this.FDelivProfit + "@" + this.FAdjust;
        }

        /// <summary>
        /// Reads fields by index after splitting on '@'. Indexes 0 to 14 are read unconditionally,
        /// so text with fewer than 15 parts throws IndexOutOfRangeException, and a null temp throws
        /// NullReferenceException from Split. From index 15 on, each field is guarded by a length
        /// check. A record with 20 parts, for example, sets FAvailable through AddDeposit and
        /// leaves FundDate and everything after it untouched on this instance.
        /// </summary>
        public override void  MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.FClientNo = tempArr[0];
            this.FName = tempArr[1];
            this.FType = CommonFunction.StringToChar(tempArr[2]);
            this.FState = CommonFunction.StringToChar(tempArr[3]);
            // Reverses the backtick substitution done in MyToString; a backtick that was already
            // in the address before writing also comes back as '@'.
            this.FPostAddress = tempArr[4].Replace("`", "@");
            this.FCompanyName = tempArr[5];
            this.FAccount = tempArr[6];
            this.FyMoney = CommonFunction.StringToDecimal(tempArr[7]);
            this.FExtractable = CommonFunction.StringToDecimal(tempArr[8]);
            this.FIn = CommonFunction.StringToDecimal(tempArr[9]);
            this.FOut = CommonFunction.StringToDecimal(tempArr[10]);
            this.FPledged = CommonFunction.StringToDecimal(tempArr[11]);
            this.FCoverProfit = CommonFunction.StringToDecimal(tempArr[12]);
            this.FClientDeposit = CommonFunction.StringToDecimal(tempArr[13]);
            this.FClientFee = CommonFunction.StringToDecimal(tempArr[14]);
            // New fields belong after index 31, read behind the same kind of length guard, so
            // records written with fewer fields still parse.
            if (tempArr.Length > 15)
                this.FAvailable = CommonFunction.StringToDecimal(tempArr[15]);
            if (tempArr.Length > 16)
                this.FMoney = CommonFunction.StringToDecimal(tempArr[16]);
            if (tempArr.Length > 17)
                this.FExchangeRate = CommonFunction.StringToDecimal(tempArr[17]);
            if (tempArr.Length > 18)
                this.FHoldProfit = CommonFunction.StringToDecimal(tempArr[18]);
            if (tempArr.Length > 19)
                this.AddDeposit = CommonFunction.StringToDecimal(tempArr[19]);
            if (tempArr.Length > 20)
                this.FundDate = CommonFunction.StringToDateTime(tempArr[20]);
            if (tempArr.Length > 21)
                this.CurrencyName = tempArr[21];
            if (tempArr.Length > 22)
                this.FBalance = CommonFunction.StringToDecimal(tempArr[22]);
            if (tempArr.Length > 23)
                this.FMatchVol = CommonFunction.StringToInt(tempArr[23]);
            if (tempArr.Length > 24)
                this.FHoldVol = CommonFunction.StringToInt(tempArr[24]);
            if (tempArr.Length > 25)
                this.FDelivVol = CommonFunction.StringToInt(tempArr[25]);
            if (tempArr.Length > 26)
                this.FCurrencyNo = tempArr[26];
            if (tempArr.Length > 27)
                this.FKeepClientDeposit = CommonFunction.StringToDecimal(tempArr[27]);
            if (tempArr.Length > 28)
                this.FUnExpiredProfit = CommonFunction.StringToDecimal(tempArr[28]);
            if (tempArr.Length > 29)
                this.FPremium = CommonFunction.StringToDecimal(tempArr[29]);
            if (tempArr.Length > 30)
                this.FDelivProfit = CommonFunction.StringToDecimal(tempArr[30]);
            if (tempArr.Length > 31)
                this.FAdjust = CommonFunction.StringToDecimal(tempArr[31]);
        }

        /// <summary>
        /// Header naming each serialized field in write order: position i here names part i of a
        /// MyToString record, so part 20, for example, is FundDate.
        /// </summary>
        public static string MyPropToString()
        {
            return "FClientNo@FName@FType@FState@FPostAddress@FCompanyName@FAccount@FyMoney@FExtractable@FIn@FOut@FPledged@FCoverProfit@FClientDeposit@FClientFee@FAvailable@FMoney@FExchangeRate@FHoldProfit@AddDeposit@FundDate@CurrencyName@FBalance@FMatchVol@FHoldVol@FDelivVol@FCurrencyNo@FKeepClientDeposit@FUnExpiredProfit@FPremium@FDelivProfit@FAdjust";
        }
        /// <summary>
        /// Same names and order as MyPropToString, joined with the multi-character separator [^@^]
        /// instead of '@'.
        /// </summary>
        public static string MyProperty()
        {
            return "FClientNo[^@^]FName[^@^]FType[^@^]FState[^@^]FPostAddress[^@^]FCompanyName[^@^]FAccount[^@^]FyMoney[^@^]FExtractable[^@^]FIn[^@^]FOut[^@^]FPledged[^@^]FCoverProfit[^@^]FClientDeposit[^@^]FClientFee[^@^]FAvailable[^@^]FMoney[^@^]FExchangeRate[^@^]FHoldProfit[^@^]AddDeposit[^@^]FundDate[^@^]CurrencyName[^@^]FBalance[^@^]FMatchVol[^@^]FHoldVol[^@^]FDelivVol[^@^]FCurrencyNo[^@^]FKeepClientDeposit[^@^]FUnExpiredProfit[^@^]FPremium[^@^]FDelivProfit[^@^]FAdjust";
        }
    }
}
