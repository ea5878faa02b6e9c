/*
 * Represents one trade match row for a client's settlement, serializes its stored fields into a
 * 24-part '@' record and back, and adds display-only properties. These give direction text and
 * brush, formatted volume, fee and price, and a trade total. The display properties read the
 * stored fields plus dotLen and FDotNum, which set decimal places. dotLen, fCodeName, fDirectShow
 * and FSettleGroupNo are never written to the record. A row whose FMatchNo equals the label text
 * 结算组号： is treated differently by the direction text and brush.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace CommonClassLib
{
    public class SettleMatch : NetParent
    {
        /// <summary>
        /// 结算流水
        /// </summary>
        public string FMatchNo { get; set; }
        public string FClientNo { get; set; }
        public string FDate { get; set; }
        public string FCommodityNo { get; set; }
        public string FContractNo { get; set; }
        /// <summary>
        /// For "LME" the code uses the fixed suffix "3M" instead of the contract. FCodeNo below
        /// uses FDeliveryPeriod for LME, so the two differ only on LME rows.
        /// </summary>
        public string code
        {
            get
            {
                if (this.FExchangeNo == "LME")
                    return this.FCommodityNo + "3M";
                else
                    return this.FCommodityNo + this.FContractNo;
            }
        }
        public string FCodeNo
        {
            get
            {
                if (this.FExchangeNo == "LME")
                    return this.FCommodityNo + this.FDeliveryPeriod;
                else
                    return this.FCommodityNo + this.FContractNo;
            }
        }
        /// <summary>
        /// LME gives the commodity name plus "3M", KRX gives the contract name alone, and all
        /// others give commodity name plus contract number.
        /// </summary>
        public string name
        {
            get
            {
                if (this.FExchangeNo == "LME")
                    return this.FCommdityNm + "3M";
                else if (FExchangeNo == "KRX")
                    return this.FContractNm;
                else
                    return this.FCommdityNm + this.FContractNo;
            }
        }
        public string fCodeName { get; set; }
        /// <summary>
        /// Works like name, but LME rows append the FDeliveryPeriod string as stored rather than
        /// "3M".
        /// </summary>
        public string FCodeNm
        {
            get
            {
                if (this.FExchangeNo == "LME")
                    return this.FCommdityNm + this.FDeliveryPeriod;
                else if (FExchangeNo == "KRX")
                    return this.FContractNm;
                else
                    return this.FCommdityNm + this.FContractNo;
            }
        }
        public decimal FProductDot { get; set; }
        public string FDirect { get; set; }
        public string fDirectShow { get; set; }
        /// <summary>
        /// Direction "1" shows 买 and "2" shows 卖, except on a row whose FMatchNo equals the label
        /// 结算组号：, where the raw code "1" or "2" is returned. Any other FDirect, including null, is
        /// returned unchanged.
        /// </summary>
        public string FDirectDisplay
        {
            get
            {
                if (this.FDirect == "1" && this.FMatchNo!="结算组号：")
                    return "买";
                else if (this.FDirect == "1")
                    return "1";
                else if (this.FDirect == "2" && this.FMatchNo != "结算组号：")
                    return "卖";
                else if (this.FDirect == "2")
                    return "2";
                else
                    return this.FDirect;
            }
        }
        /// <summary>
        /// Red for a buy row, green for a sell row, and null for label rows or any other direction,
        /// so callers must accept a null brush.
        /// </summary>
        public Brush FDirectColor
        {
            get
            {
                if (this.FDirect == "1" && this.FMatchNo != "结算组号：") 
                    return Brushes.Red;
                if (this.FDirect == "2" && this.FMatchNo != "结算组号：")
                    return Brushes.Green;
                return null;
            }
        }

        public string FDirectMay { get; set; }
        public int FMatchVol { get; set; }
        /// <summary>
        /// Zero shows as empty text. Otherwise the volume is grouped with no decimals and negatives
        /// in parentheses; under a culture with ',' grouping, 1234 gives "1,234" and -1234 gives
        /// "(1,234)".
        /// </summary>
        public string FMatchVolDisplay
        {
            get
            {
                
                if (this.FMatchVol == 0)
                    return "";
                return FMatchVol.ToString(("#,##0;(#,##0)"));
            }
        }
        public decimal FClientFee { get; set; }
        /// <summary>
        /// A new NumberFormatInfo carries culture-independent symbols, so the decimal point is '.',
        /// and the digit count comes from dotLen. A fee of 12.5 with the default dotLen of 4 gives
        /// "12.5000", and a zero fee shows as empty text.
        /// </summary>
        public string FClientFeeDisplay
        {
            get
            {
                if (this.FClientFee == 0)
                    return "";
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalDigits = dotLen;
                return this.FClientFee.ToString("F", nfi);
            }
        }
        public decimal FMatchPrice { get; set; }
        /// <summary>
        /// Uses the same formatting with FDotNum digits. FDotNum is 0 unless set or read from part
        /// 20, in which case the price shows with no decimals.
        /// </summary>
        public string FMatchPriceDisplay
        {
            get
            {
                if (this.FMatchPrice == 0)
                    return "";
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalDigits = this.FDotNum;
                return this.FMatchPrice.ToString("F", nfi);
            }
        }
        /// <summary>
        /// Price times volume times FProductDot: 10.5 * 3 * 100 = 3150. The setter discards the
        /// value, so the total cannot be stored or overridden.
        /// </summary>
        public decimal FMatchTotal
        {
            get
            {
                return this.FMatchPrice * this.FMatchVol * this.FProductDot;
            }
            set { }
        }
        public string STime { get; set; }
        /// <summary>
        /// Decimal places for FClientFeeDisplay; a public field that is not part of the record.
        /// </summary>
        public int dotLen=4;
        public string FExchangeNo { get; set; }
        public string FDeliveryPeriod { get; set; }
        public string FCurrencyNo { get; set; }
        public string FMatchDate { get; set; }
        public string FCommdityNm { get; set; }
        public string FContractNm { get; set; }
        private string format = "#,##0";
        public string FIsCarryTrade { get; set; }
        public string FIsRiskOrder { get; set; }
        public int FDotNum { get; set; }
        public string FCommodityType { get; set; }
        /// <summary>
        /// 组号
        /// </summary>
        public string FSettleGroupNo { get; set; }
        /// <summary>
        /// 盘质押
        /// </summary>
        public string FEts { get; set; }
        /// <summary>
        /// 盘质押
        /// </summary>
        public string FEtsDis
        {
            // Returns " T+1", leading space included, only when FEts is "1".
            get
            {
                if (FEts == "1")
                    return " T+1";
                else
                    return "";
            }
        }
       
        /// <summary>
        /// 系统编号
        /// </summary>
        public string FSystemNo { get; set; }
        /// <summary>
        /// Writes FCommodityNo at part 14, after FCurrencyNo, not next to FContractNo. FDate, STime
        /// and the other text fields are written as stored, with no replacement of '@'.
        /// </summary>
        public override string MyToString()
        {
            return this.FMatchNo + "@" + this.FClientNo + "@" + this.FDate + "@" + this.FContractNo + "@" + this.FProductDot.ToString()
                + "@" + this.FDirect+ "@" + this.FDirectMay + "@" + this.FMatchVol.ToString() + "@" + this.FClientFee.ToString()
                + "@" + this.FMatchPrice.ToString() + "@" + this.STime + "@" + this.FExchangeNo + "@" + this.FDeliveryPeriod
                + "@" + this.FCurrencyNo + "@" + this.FCommodityNo + "@" + this.FMatchDate + "@" + this.FCommdityNm + "@" + this.FContractNm
                + "@" + this.FIsCarryTrade + "@" + this.FIsRiskOrder + "@" + this.FDotNum.ToString() + "@" + FCommodityType + "@" + FEts + "@" + FSystemNo;
        }

        /// <summary>
        /// Parts 0 to 14 are required and 15 to 23 optional. A 15-part record leaves FMatchDate
        /// through FSystemNo, FDotNum included, as they were.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.FMatchNo = tempArr[0];
            this.FClientNo = tempArr[1];
            this.FDate = tempArr[2];
            this.FContractNo = tempArr[3];
            this.FProductDot = CommonFunction.StringToDecimal(tempArr[4]);
            this.FDirect = tempArr[5];
            this.FDirectMay = tempArr[6];
            this.FMatchVol = CommonFunction.StringToInt(tempArr[7]);
            this.FClientFee = CommonFunction.StringToDecimal(tempArr[8]);
            this.FMatchPrice = CommonFunction.StringToDecimal(tempArr[9]);
            this.STime = tempArr[10];
            this.FExchangeNo = tempArr[11];
            this.FDeliveryPeriod = tempArr[12];
            this.FCurrencyNo = tempArr[13];
            this.FCommodityNo = tempArr[14];
            if (tempArr.Length > 15)
                this.FMatchDate = tempArr[15];
            if (tempArr.Length > 16)
                this.FCommdityNm = tempArr[16];
            if (tempArr.Length > 17)
                this.FContractNm = tempArr[17];
            if (tempArr.Length > 18)
                this.FIsCarryTrade = tempArr[18];
            if (tempArr.Length > 19)
                this.FIsRiskOrder = tempArr[19];
            if (tempArr.Length > 20)
                this.FDotNum = CommonFunction.StringToInt(tempArr[20]);
            if (tempArr.Length > 21)
                this.FCommodityType = tempArr[21];
            if (tempArr.Length > 22)
                this.FEts = tempArr[22];
            if (tempArr.Length > 23)
                this.FSystemNo = tempArr[23];
        }

        public static string MyPropToString()
        {
            return "FMatchNo@FClientNo@FDate@FContractNo@FProductDot@FDirect@FDirectMay@FMatchVol@FClientFee@FMatchPrice@STime@FExchangeNo@FDeliveryPeriod@FCurrencyNo@FCommodityNo@FMatchDate@FCommdityNm@FContractNm@FIsCarryTrade@FIsRiskOrder@FDotNum@FCommodityType@FEts@FSystemNo";
        }

        public  static string MyProperty()
        {
            return "FMatchNo[^@^]FClientNo[^@^]FDate[^@^]FContractNo[^@^]FProductDot[^@^]FDirect[^@^]FDirectMay[^@^]FMatchVol[^@^]FClientFee[^@^]FMatchPrice[^@^]STime[^@^]FExchangeNo[^@^]FDeliveryPeriod[^@^]FCurrencyNo[^@^]FCommodityNo[^@^]FMatchDate[^@^]FCommdityNm[^@^]FContractNm[^@^]FIsCarryTrade[^@^]FIsRiskOrder[^@^]FDotNum[^@^]FCommodityType[^@^]FEts[^@^]FSystemNo";
        }
    }
}
