/*
 * Defines three message types: a contract record, a broker record and a verification request. Each
 * turns itself into one '@'-separated line and back by overriding MyToString and MyReadString from
 * NetParent. MyToString writes the properties in a fixed order, MyReadString splits on '@' and
 * assigns by position, and the static MyPropToString returns the matching field names in the same
 * order, so all three must change together. Each reader requires a leading block of fields and
 * treats later ones as optional, so shorter lines still load. Values must not contain '@', since
 * that would split into extra fields and shift every later position.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// Contract description carried as 42 '@'-separated fields, indices 0 through 41 in declaration
    /// order. Each property's index in MyReadString, its place in MyToString and its name in
    /// MyPropToString all have to agree.
    /// </summary>
    [SerializableAttribute()]
    public class UseContract : CommonClassLib.NetParent
    {
        public string code { get; set; }
        public string FExchangeNo { get; set; }
        public string FContractNo { get; set; }
        public string ContractFName { get; set; }
        public string FCommodityNo { get; set; }
        public string CommodityFName { get; set; }

        public string FCommodityType { get; set; }
        public string CommodityFCurrencyNo { get; set; }
        public string CurrencyFName { get; set; }
        public decimal FProductDot { get; set; }
        public decimal FUpperTick { get; set; }
        public string FName { get; set; }

        public decimal FPrice { get; set; }
        public string FTradeMonth { get; set; }
        /// <summary>
        /// Count of decimal places used when MyToString formats FPrice and passed to ChinaRound
        /// when MyReadString reads FOptionStrikePrice, so it has to be set before either of those
        /// runs.
        /// </summary>
        public int FDotNum { get; set; }
        public int FLowerTick { get; set; }
        public int FDotNum_Carry { get; set; }
        public decimal FUpperTick_Carry { get; set; }
        public string FFirstNoticeDay { get; set; }
        public decimal FFreezenPercent { get; set; }
        public decimal FFreezenMoney { get; set; }
        public decimal FFeeMoney { get; set; }
        public decimal FFeePercent { get; set; }
        public decimal FPriceStrike { get; set; }
        public decimal FProductDotStrike { get; set; }
        public decimal FUpperTickStrike { get; set; }
        public string FLastTradeDay { get; set; }
        public string FLastUpdateDay { get; set; }
        public decimal FCriticalPrice { get; set; }
        public decimal FCriticalMinChangedPrice { get; set; }
        public string FExchange2 { get; set; }
        public string FOptionType { get; set; }
        public string FOptionMonth { get; set; }
        /// <summary>
        /// Kept as text, but MyReadString fills it by parsing a decimal, rounding it with FDotNum
        /// and storing the ToString result, so the loaded text can differ from what was sent.
        /// </summary>
        public string FOptionStrikePrice { get; set; }
        public string FOptionCommodityNo { get; set; }
        public string FOptionContractNo { get; set; }
        public string ContractFNameEN { get; set; }
        public string CommodityFNameEN { get; set; }

        public string FOptionStyle { get; set; }
        public string FisSFuture { get; set; }
        public string FContractOrder { get; set; }
        public string FCommdityOrder { get; set; }
        

        /// <summary>
        /// Produces the wire line for this contract. Strings are inserted as they are, so a null
        /// property becomes an empty field. Numbers use their default ToString, and only FPrice
        /// gets a fixed number of decimals.
        /// </summary>
        public override string MyToString()
        {
            // Builds a custom numeric format with FDotNum digits after the point. FDotNum 0 leaves
            // "0" (a whole number), while FDotNum 3 gives "0", then ".0", then "0" twice, i.e.
            // "0.000", so an FPrice of 12.3456 is written as "12.346".
            string strStyle = "0";
            for (int i = 0; i < this.FDotNum; i++)
            {
                if (i == 0)
                {
                    strStyle += ".0";
                }
                else 
                {
                    strStyle += "0";
                }
            }
            // The field order here is the positional contract with MyReadString: code is index 0,
            // FDotNum index 14, FOptionStrikePrice index 33 and FCommdityOrder the last, index 41.
            // Inserting a field anywhere but the end shifts every later index for all readers.
            return this.code + "@" + this.FExchangeNo + "@" + this.FContractNo + "@" + this.ContractFName + "@" + this.FCommodityNo +
                  "@" + this.CommodityFName + "@" + this.FCommodityType + "@" + this.CommodityFCurrencyNo + "@" + this.CurrencyFName +
                  "@" + this.FProductDot.ToString() + "@" + this.FUpperTick.ToString() + "@" + this.FName + "@" + this.FPrice.ToString(strStyle) + "@" + this.FTradeMonth + "@" + this.FDotNum.ToString() + "@" + this.FLowerTick.ToString()

                  + "@" + this.FDotNum_Carry.ToString() + "@" + this.FUpperTick_Carry.ToString() + "@" +

                  this.FFirstNoticeDay + "@" +
                  this.FFreezenPercent.ToString() + "@" + this.FFreezenMoney.ToString() + "@" + this.FFeeMoney.ToString() + "@" +
                  this.FFeePercent.ToString() + "@" + this.FPriceStrike.ToString() + "@" + this.FProductDotStrike.ToString() + "@" +
                  this.FUpperTickStrike.ToString() + "@" + this.FLastTradeDay + "@" + this.FLastUpdateDay + "@" +
                  this.FCriticalPrice.ToString() + "@" + this.FCriticalMinChangedPrice.ToString() + "@" + this.FExchange2 + "@" +
                  this.FOptionType + "@" + this.FOptionMonth + "@" + this.FOptionStrikePrice + "@" + 
                  this.FOptionCommodityNo + "@" + this.FOptionContractNo + "@" 
                  + this.ContractFNameEN + "@" +
                  this.CommodityFNameEN + "@" +
                  this.FOptionStyle + "@" +
                  this.FisSFuture + "@" +
                  this.FContractOrder + "@" +
                  this.FCommdityOrder

                  
                  ;
        }

        /// <summary>
        /// Loads a line written by MyToString into this instance by position. Indices 0 to 15 must
        /// be present, or the array access throws IndexOutOfRangeException. Each later field is
        /// read only when the line is long enough, and a missing one leaves its property at
        /// whatever value it already had instead of resetting it.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] arrString = temp.Split(new char[] { '@' });
            this.code = arrString[0];
            this.FExchangeNo = arrString[1];
            this.FContractNo = arrString[2];
            this.ContractFName = arrString[3];
            this.FCommodityNo = arrString[4];
            this.CommodityFName = arrString[5];
            this.FCommodityType = arrString[6];
            this.CommodityFCurrencyNo = arrString[7];
            this.CurrencyFName = arrString[8];
            this.FProductDot = CommonFunction.StringToDecimal(arrString[9]);
            this.FUpperTick = CommonFunction.StringToDecimal(arrString[10]);
            this.FName = arrString[11];
            this.FPrice = CommonFunction.StringToDecimal(arrString[12]);
            this.FTradeMonth = arrString[13];
            this.FDotNum = CommonFunction.StringToInt(arrString[14]);
            this.FLowerTick = CommonFunction.StringToInt(arrString[15]);
            // Each guard 'Length >= n' is what guarantees index n-1 exists. For example, a
            // 16-field line stops here and leaves FDotNum_Carry and everything after it untouched.
            if (arrString.Length >= 17)
            {
                this.FDotNum_Carry = CommonFunction.StringToInt(arrString[16]);
            }
            if (arrString.Length >= 18)
            {
                this.FUpperTick_Carry = CommonFunction.StringToDecimal(arrString[17]);
            }
            if (arrString.Length >= 19)
            {
                this.FFirstNoticeDay = arrString[18];
            }
            if (arrString.Length >= 20)
            {
                this.FFreezenPercent = CommonFunction.StringToDecimal(arrString[19]);
            }
            if (arrString.Length >= 21)
            {
                this.FFreezenMoney = CommonFunction.StringToDecimal(arrString[20]);
            }
            if (arrString.Length >= 22)
            {
                this.FFeeMoney = CommonFunction.StringToDecimal(arrString[21]);
            }
            if (arrString.Length >= 23)
            {
                this.FFeePercent = CommonFunction.StringToDecimal(arrString[22]);
            }
            if (arrString.Length >= 24)
            {
                this.FPriceStrike = CommonFunction.StringToDecimal(arrString[23]);
            }
            if (arrString.Length >= 25)
            {
                this.FProductDotStrike = CommonFunction.StringToDecimal(arrString[24]);
            }
            if (arrString.Length >= 26)
            {
                this.FUpperTickStrike = CommonFunction.StringToDecimal(arrString[25]);
            }
            if (arrString.Length >= 27)
            {
                this.FLastTradeDay = arrString[26];
            }
            if (arrString.Length >= 28)
            {
                this.FLastUpdateDay = arrString[27];
            }
            if (arrString.Length >= 29)
            {
                this.FCriticalPrice = CommonFunction.StringToDecimal(arrString[28]);
            }
            if (arrString.Length >= 30)
            {
                this.FCriticalMinChangedPrice = CommonFunction.StringToDecimal(arrString[29]);
            }
            if (arrString.Length >= 31)
            {
                this.FExchange2 = arrString[30];
            }
            if (arrString.Length >= 32)
            {
                this.FOptionType = arrString[31];
            }
            if (arrString.Length >= 33)
            {
                this.FOptionMonth = arrString[32];
            }
            if (arrString.Length >= 34)
            {
                // Parses the text with PaseDecimal and rounds through ChinaRound with FDotNum,
                // which was assigned from index 14 above. Moving this before that assignment would
                // round with the previous or default FDotNum.
                this.FOptionStrikePrice = CommonFunction.ChinaRound(CommonFunction.PaseDecimal(arrString[33]), this.FDotNum).ToString();
            }
            if (arrString.Length >= 35)
            {
                this.FOptionCommodityNo = arrString[34];
            }
            if (arrString.Length >= 36)
            {
                this.FOptionContractNo = arrString[35];
            }
            if (arrString.Length >= 37)
            {
                this.ContractFNameEN = arrString[36];
            }
            if (arrString.Length >= 38)
            {
                this.CommodityFNameEN = arrString[37];
            }
            if (arrString.Length >= 39)
            {
                this.FOptionStyle = arrString[38];
            }
            if (arrString.Length >= 40)
            {
                this.FisSFuture = arrString[39];
            }
            if (arrString.Length >= 41)
            {
                this.FContractOrder = arrString[40];
            }
            if (arrString.Length >= 42)
            {
                this.FCommdityOrder = arrString[41];
            }
        }

        /// <summary>
        /// Returns the 42 field names joined with '@' in exactly the order MyToString writes them,
        /// so a header built from it lines up column for column with any serialized contract.
        /// </summary>
        public static string MyPropToString()
        {
            return "code@FExchangeNo@FContractNo@ContractFName@FCommodityNo@CommodityFName@FCommodityType@CommodityFCurrencyNo@CurrencyFName" +
                  "@FProductDot@FUpperTick@FName@FPrice@FTradeMonth@FDotNum@FLowerTick@FDotNum_Carry@FUpperTick_Carry@FFirstNoticeDay@FFreezenPercent@FFreezenMoney@FFeeMoney@FFeePercent@FPriceStrike@FProductDotStrike" +
                  "@FUpperTickStrike@FLastTradeDay@FLastUpdateDay@FCriticalPrice@FCriticalMinChangedPrice@FExchange2" +
                  "@FOptionType@FOptionMonth@FOptionStrikePrice@FOptionCommodityNo@FOptionContractNo@ContractFNameEN@CommodityFNameEN" +
                  "@FOptionStyle@FisSFuture@FContractOrder@FCommdityOrder" 


                  ;
        }

    }

    /// <summary>
    /// Broker record of five '@'-separated fields. BrokerId, BrokerName_CN and BrokerName_US are
    /// required on reading, while ModifyDate and LastValidDate are optional trailing fields.
    /// </summary>
    public class BrokerInfo : NetParent
    {
        public string BrokerId { get; set; }//编码
        public string BrokerName_CN { get; set; }
        public string BrokerName_US { get; set; }
        public string ModifyDate { get; set; }
        public string LastValidDate { get; set; }

        public override string MyToString()
        {
            return this.BrokerId + "@" + this.BrokerName_CN + "@" + this.BrokerName_US + "@" + this.ModifyDate + "@" + this.LastValidDate;
        }

        public override void MyReadString(string temp)
        {
            string[] arrString = temp.Split(new char[] { '@' });
            this.BrokerId = arrString[0];
            this.BrokerName_CN = arrString[1];
            this.BrokerName_US = arrString[2];
            // 'Length > 3' is the same as 'Length >= 4', so a three-field line loads without dates
            // and leaves ModifyDate and LastValidDate as they were.
            if (arrString.Length > 3)
            {
                this.ModifyDate = arrString[3];
            }
            if (arrString.Length > 4)
            {
                this.LastValidDate = arrString[4];
            }
        }

        public static string MyPropToString()
        {
            return "BrokerId@BrokerName_CN@BrokerName_US@ModifyDate@LastValidDate";
        }
    }

    /// <summary>
    /// Verification request of eight '@'-separated fields, from UserId through saveMac, written and
    /// read in declaration order.
    /// </summary>
    public class VerifyInfo : NetParent
    {
        public string UserId { get; set; }//编码
        public string UserPwd { get; set; }

        public string type { get; set; }
        public string QA { get; set; }
        public string answer { get; set; }
        public string mobile { get; set; }
        public string verifyCode { get; set; }
        public string saveMac { get; set; }

        public override string MyToString()
        {
            return this.UserId + "@" + this.UserPwd + "@" + this.type + "@" + this.QA + "@" + this.answer + "@" + this.mobile + "@" + this.verifyCode + "@" + this.saveMac;
        }

        /// <summary>
        /// The first seven fields, UserId through verifyCode, must be present or the index access
        /// throws. saveMac at index 7 is read only if the line has an eighth field, so seven-field
        /// lines still load.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] arrString = temp.Split(new char[] { '@' });
            this.UserId = arrString[0];
            this.UserPwd = arrString[1];
            this.type = arrString[2];
            this.QA = arrString[3];
            this.answer = arrString[4];
            this.mobile = arrString[5];
            this.verifyCode = arrString[6];
            if (arrString.Length > 7)
            {
                this.saveMac = arrString[7];
            }
        }

        public static string MyPropToString()
        {
            return "UserId@UserPwd@type@QA@answer@mobile@verifyCode@saveMac";
        }
    }
}
