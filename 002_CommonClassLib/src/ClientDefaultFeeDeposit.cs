/*
 * Holds default fee and margin settings for one exchange commodity and writes them as 18
 * '@'-separated fields, which MyReadString reads back by position. MyPropToString gives the names
 * in the same order for a header line.
 */
using System;

namespace CommonClassLib
{
    public class ClientDefaultFeeDeposit : NetParent
    {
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
        // 维持保证金比例
        public decimal FKeepDepositPer { get; set; }
        public decimal FsDeposit { get; set; }
        public decimal FsKeepDeposit { get; set; }
        public string FContractNo { get; set; }
        // 双边手续费
        public decimal FbFee { get; set; }
        // 单边手续费
        public decimal FdFee { get; set; }
        // 冻结保证金百分比
        public decimal FFrozenDepositPer { get; set; }
        // 冻结保证金金额
        public decimal FFrozenDeposit { get; set; }
        // 冻结维持保证金金额
        public decimal FFrozenKeepDeposit { get; set; }


        public override string MyToString()
        {
            // The wire order differs from the declaration order: FKeepDepositPer is written last,
            // after FFrozenKeepDeposit, not next to FKeepDeposit. MyReadString and MyPropToString
            // follow the same order. Appending a new field keeps earlier indices, though an older
            // string without it then throws on read.
            return FCommodityID.ToString() + '@' + FExchangeID.ToString() + '@' +
                 this.FExchangeNo + '@' + this.FExchangeName + '@' + this.FCommodityNo + '@' +
                 this.FMode + '@' + this.FDeposit.ToString() + '@' + this.FDepositPer.ToString() + '@' +
                 this.FKeepDeposit.ToString() + '@' +
                 this.FsDeposit.ToString() + '@' + this.FsKeepDeposit.ToString() + '@' + this.FContractNo + '@' +
                 this.FbFee.ToString() + '@' +
                 this.FdFee.ToString() + '@' + this.FFrozenDepositPer.ToString() + '@' + this.FFrozenDeposit.ToString() + '@' +
                 this.FFrozenKeepDeposit.ToString() +
                 '@' + this.FKeepDepositPer.ToString();
        }


        public override void MyReadString(string temp)
        {
            // Needs at least 18 parts. With fewer, indexing throws IndexOutOfRangeException, and
            // the properties read so far stay changed.
            string[] strArray = temp.Split('@');
            this.FCommodityID = CommonFunction.StringToInt(strArray[0]);
            this.FExchangeID = CommonFunction.StringToInt(strArray[1]);
            this.FExchangeNo = strArray[2];
            this.FExchangeName = strArray[3];
            this.FCommodityNo = strArray[4];
            // FMode is kept as free text and not parsed, so its value passes through unchanged.
            this.FMode = strArray[5];
            this.FDeposit = CommonFunction.StringToDecimal(strArray[6]);
            this.FDepositPer = CommonFunction.StringToDecimal(strArray[7]);
            this.FKeepDeposit = CommonFunction.StringToDecimal(strArray[8]);
            this.FsDeposit = CommonFunction.StringToDecimal(strArray[9]);
            this.FsKeepDeposit = CommonFunction.StringToDecimal(strArray[10]);
            this.FContractNo = strArray[11];
            this.FbFee = CommonFunction.StringToDecimal(strArray[12]);
            this.FdFee = CommonFunction.StringToDecimal(strArray[13]);
            this.FFrozenDepositPer = CommonFunction.StringToDecimal(strArray[14]);
            this.FFrozenDeposit = CommonFunction.StringToDecimal(strArray[15]);
            this.FFrozenKeepDeposit = CommonFunction.StringToDecimal(strArray[16]);
            this.FKeepDepositPer = CommonFunction.StringToDecimal(strArray[17]);
        }

        public static string MyPropToString()
        {
            // A name's index in this list equals its value's index in MyToString's output, e.g.
            // FKeepDepositPer is part 17 in both.
            return "FCommodityID" + '@' + "FExchangeID" + '@' + "FExchangeNo" + '@' + "FExchangeName" + '@' + "FCommodityNo" + '@' +
                 "FMode" + '@' + "FDeposit" + '@' + "FDepositPer" + '@' + "FKeepDeposit" + '@' +
                 "FsDeposit" + '@' + "FsKeepDeposit" + '@' + "FContractNo" + '@' + "FbFee" + '@' +
                 "FdFee" + '@' + "FFrozenDepositPer" + '@' + "FFrozenDeposit" + '@' + "FFrozenKeepDeposit"
                 + '@' + "FKeepDepositPer";
        }
    }
}
