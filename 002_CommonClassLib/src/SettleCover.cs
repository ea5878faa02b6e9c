/*
 * Carries one closed position, pairing opening and closing numbers with their dates, prices,
 * volume and closing profit, and turns it into an '@'-separated text record and back. MyToString
 * and MyReadString use the same 19 positions, and MyPropToString and MyProperty name them in that
 * order. The code, name and direction-display properties are computed when read and are not part
 * of the record.
 */
using System;

namespace CommonClassLib
{
    public class SettleCover : NetParent
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public int FSerialID { get; set; }
        /// <summary>
        /// 成交日
        /// </summary>
        public DateTime FDate { get; set; }

        /// <summary>
        /// 开仓日期
        /// </summary>
        public DateTime FOpenDate { get; set; }
        /// <summary>
        /// 平仓日
        /// </summary>
        public DateTime FCoverDate { get; set; }
        public string FClientNo { get; set; }
        public string FOpenNo { get; set; }
        public string FCoverNo { get; set; }
        public string FExchangeNo { get; set; }
        public string FCommodityNo { get; set; }
        public string FCommodityNm { get; set; }
        public string FContractNo { get; set; }
        public string FContractNm { get; set; }
        /// <summary>
        /// Joins commodity and contract numbers with no separator; a null part contributes nothing,
        /// so with only FCommodityNo set the code is just that number.
        /// </summary>
        public string FCodeNo
        {
            get
            {
                return this.FCommodityNo + this.FContractNo;
            }
        }
        /// <summary>
        /// Uses the commodity name but the contract number, not FContractNm, so FContractNm never
        /// appears in this value.
        /// </summary>
        public string FCodeNm
        {
            get
            {
                return this.FCommodityNm + this.FContractNo;
            }
        }
        /// <summary>
        /// 平仓方向
        /// </summary>
        public string FCoverDirect { get; set; }
        /// <summary>
        /// 建仓方向
        /// </summary>
        public string FOpenDirectDisplay
        {
            // The opening side is the opposite of the closing side. FCoverDirect "1" gives "S"
            // here and "B" in FCoverDirectDisplay; any other value, including null or "2", gives
            // "B" here and "S" there.
            get
            {
                if (this.FCoverDirect == "1")
                    return "S";
                else
                    return "B";
            }
        }
        /// <summary>
        /// 平仓方向
        /// </summary>
        public string FCoverDirectDisplay
        {
            get
            {
                if (this.FCoverDirect == "1")
                    return "B";
                else
                    return "S";
            }
        }

        /// <summary>
        /// 平仓量
        /// </summary>
        public int FCoverVol { get; set; }
        /// <summary>
        /// 建仓价
        /// </summary>
        public decimal FOpenPrice { get; set; }
        /// <summary>
        /// 平仓价
        /// </summary>
        public decimal FCoverPrice { get; set; }
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public decimal FCoverProfit { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public string FCurrencyNo { get; set; }
        /// <summary>
        /// 品种类型
        /// </summary>
        public string FCommodityType { get; set; }
        /// <summary>
        /// Dates use DateTime.ToString() with the current culture's default format, time included,
        /// and are parsed back with CommonFunction.StringToDateTime, so writer and reader must
        /// agree on that format. FCurrencyNo, FCommodityNm, FContractNm and FCommodityType are
        /// written last in that order, which differs from their declaration order. No string field
        /// has its '@' replaced, so an '@' in any of them shifts every later field on read.
        /// </summary>
        public override string MyToString()
        {
            return this.FSerialID.ToString() + "@" + this.FDate.ToString() + "@" + this.FOpenDate.ToString() + "@" + this.FCoverDate.ToString() + "@" + this.FClientNo
                 + "@" + this.FOpenNo + "@" + this.FCoverNo + "@" + this.FExchangeNo + "@" + this.FCommodityNo + "@" + this.FContractNo
                 + "@" + this.FCoverDirect + "@" + this.FCoverVol.ToString() + "@" + this.FOpenPrice.ToString()
                 + "@" + this.FCoverPrice.ToString() + "@" + this.FCoverProfit.ToString() + "@" + this.FCurrencyNo + "@"
                 + this.FCommodityNm + "@" + this.FContractNm + "@" + this.FCommodityType;
        }

        /// <summary>
        /// Indexes 0 to 14 are mandatory, and shorter text throws IndexOutOfRangeException. Indexes
        /// 15 to 18 are read only when present, so a 15-part record leaves FCurrencyNo, the two
        /// names and FCommodityType as they were.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.FSerialID = CommonFunction.StringToInt(tempArr[0]);
            this.FDate = CommonFunction.StringToDateTime(tempArr[1]);
            this.FOpenDate = CommonFunction.StringToDateTime(tempArr[2]);
            this.FCoverDate = CommonFunction.StringToDateTime(tempArr[3]);
            this.FClientNo = tempArr[4];
            this.FOpenNo = tempArr[5];
            this.FCoverNo = tempArr[6];
            this.FExchangeNo = tempArr[7];
            this.FCommodityNo = tempArr[8];
            this.FContractNo = tempArr[9];
            this.FCoverDirect = tempArr[10];
            this.FCoverVol = CommonFunction.StringToInt(tempArr[11]);
            this.FOpenPrice = CommonFunction.StringToDecimal(tempArr[12]);
            this.FCoverPrice = CommonFunction.StringToDecimal(tempArr[13]);
            this.FCoverProfit = CommonFunction.StringToDecimal(tempArr[14]);
            if (tempArr.Length > 15)
                this.FCurrencyNo = tempArr[15];
            if (tempArr.Length > 16)
                this.FCommodityNm = tempArr[16];
            if (tempArr.Length > 17)
                this.FContractNm = tempArr[17];
            if (tempArr.Length > 18)
                this.FCommodityType = tempArr[18];
        }

        /// <summary>
        /// Field names in record order; MyProperty gives the same list joined by [^@^].
        /// </summary>
        public static string MyPropToString()
        {
            return "FSerialID@FDate@FOpenDate@FCoverDate@FClientNo@FOpenNo@FCoverNo@FExchangeNo@FCommodityNo@FContractNo@FCoverDirect@FCoverVol@FOpenPrice@FCoverPrice@FCoverProfit@FCurrencyNo@FCommodityNm@FContractNm@FCommodityType";
        }

        public static string MyProperty()
        {
            return "FSerialID[^@^]FDate[^@^]FOpenDate[^@^]FCoverDate[^@^]FClientNo[^@^]FOpenNo[^@^]FCoverNo[^@^]FExchangeNo[^@^]FCommodityNo[^@^]FContractNo[^@^]FCoverDirect[^@^]FCoverVol[^@^]FOpenPrice[^@^]FCoverPrice[^@^]FCoverProfit[^@^]FCurrencyNo[^@^]FCommodityNm[^@^]FContractNm[^@^]FCommodityType";
        }
    }
}
