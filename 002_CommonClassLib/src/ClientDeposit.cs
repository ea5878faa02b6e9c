/*
 * Holds margin settings keyed by client number and commodity, and converts them to and from 16
 * '@'-separated fields by position. MyPropToString supplies the matching names.
 */
using System;

namespace CommonClassLib
{
    public class ClientDeposit : NetParent
    {
        // 客户号
        public string FClientNo { get; set; }
        public int FCommodityID { get; set; }
        public int FExchangeID { get; set; }
        public string FExchangeNo { get; set; }
        public string FExchangeName { get; set; }
        public string FCommodityNo { get; set; }
        // 收取方式
        public string FMode { get; set; }
        // 初始保证金
        public decimal FDeposit { get; set; }
        // 保证金百分比
        public decimal FDepositPer { get; set; }
        // 维持保证金
        public decimal FKeepDeposit { get; set; }
        // 维持保证金百分比
        public decimal FKeepDepositPer { get; set; }
        public decimal FsDeposit { get; set; }
        public decimal FsKeepDeposit { get; set; }
        // 冻结保证金百分比
        public decimal FFrozenDepositPer { get; set; }
        // 冻结保证金金额
        public decimal FFrozenDeposit { get; set; }
        // 冻结维持保证金金额
        public decimal FFrozenKeepDeposit { get; set; }


        public override string MyToString()
        {
            // FClientNo leads, shifting every later field by one against ClientDefaultFeeDeposit,
            // and FKeepDepositPer again comes last rather than beside FKeepDeposit. This record
            // carries no contract number or fee fields.
            return this.FClientNo + '@'
                + this.FCommodityID.ToString() + '@' + this.FExchangeID.ToString() + '@' + this.FExchangeNo + '@' + this.FExchangeName + '@' + this.FCommodityNo + '@' + this.FMode + '@'
                + this.FDeposit.ToString() + '@' + this.FDepositPer.ToString() + '@' + this.FKeepDeposit.ToString() + '@' + this.FsDeposit.ToString() + '@' + this.FsKeepDeposit.ToString() + '@'
                + this.FFrozenDepositPer.ToString() + '@' + this.FFrozenDeposit.ToString() + '@' + this.FFrozenKeepDeposit.ToString()
                + '@' + this.FKeepDepositPer.ToString();
        }


        public override void MyReadString(string temp)
        {
            // Expects at least 16 parts. Fewer throws IndexOutOfRangeException after the earlier
            // properties are already set, and parts past index 15 are ignored.
            string[] strArray = temp.Split('@');
            this.FClientNo = strArray[0];
            this.FCommodityID = CommonFunction.StringToInt(strArray[1]);
            this.FExchangeID = CommonFunction.StringToInt(strArray[2]);
            this.FExchangeNo = strArray[3];
            this.FExchangeName = strArray[4];
            this.FCommodityNo = strArray[5];
            // FMode stays text and passes through untouched.
            this.FMode = strArray[6];
            this.FDeposit = CommonFunction.StringToDecimal(strArray[7]);
            this.FDepositPer = CommonFunction.StringToDecimal(strArray[8]);
            this.FKeepDeposit = CommonFunction.StringToDecimal(strArray[9]);
            this.FsDeposit = CommonFunction.StringToDecimal(strArray[10]);
            this.FsKeepDeposit = CommonFunction.StringToDecimal(strArray[11]);
            this.FFrozenDepositPer = CommonFunction.StringToDecimal(strArray[12]);
            this.FFrozenDeposit = CommonFunction.StringToDecimal(strArray[13]);
            this.FFrozenKeepDeposit = CommonFunction.StringToDecimal(strArray[14]);
            this.FKeepDepositPer = CommonFunction.StringToDecimal(strArray[15]);
        }

        public static string MyPropToString()
        {
            // These names must track MyToString's order, e.g. FDeposit is part 7 in both.
            return "FClientNo" + '@' + "FCommodityID" + '@' + "FExchangeID" + '@' + "FExchangeNo" + '@' + "FExchangeName" + '@' + "FCommodityNo" + '@' + "FMode" + '@'
                + "FDeposit" + '@' + "FDepositPer" + '@' + "FKeepDeposit" + '@' + "FsDeposit" + '@' + "FsKeepDeposit" + '@'
                + "FFrozenDepositPer" + '@' + "FFrozenDeposit" + '@' + "FFrozenKeepDeposit"
                + '@' + "FKeepDepositPer";
        }
    }
}
