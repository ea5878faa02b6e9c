/*
 * Represents one open position held by a client at settlement, with hold and settle prices,
 * volume, profit and margin, and serializes it to a 19-part '@' record and back.
 * Exchange-dependent code and name properties and a direction text and brush are computed for
 * display. fCodeName, fDirectShow, FHoldPriceDisplay and FHoldTotal are settable but never written
 * to the record. MyPropToString and MyProperty name the record's fields in write order.
 */
using System;
using System.Drawing;

namespace CommonClassLib
{
    public class SettleTHold : NetParent
    {
        public string FHoldNo { get; set; }
        public string FClientNo { get; set; }
        public DateTime FDate { get; set; }
        public DateTime FOpenDate { get; set; }
        public string FExchangeNo { get; set; }
        public string FContractNo { get; set; }
        /// <summary>
        /// LME rows get the fixed suffix "3M" and other exchanges the contract number. FCodeNo
        /// differs only on LME, where it appends the FDeliveryPeriod text.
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
        /// KRX rows use FContractNm alone, LME rows get the commodity name plus "3M", and others
        /// get commodity name plus contract number.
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
        /// Works like name, but LME appends FDeliveryPeriod rather than "3M".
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
        public string FDirect { get; set; }
        public string fDirectShow { get; set; }
        /// <summary>
        /// "1" shows 持买, "2" shows 持卖, and anything else, null included, shows empty text. Unlike
        /// SettleMatch, no FMatchNo label row changes the result.
        /// </summary>
        public string FDirectDisplay
        {
            get
            {
                if (this.FDirect=="1")
                    return "持买";
                else if(this.FDirect=="2")
                    return "持卖";
                return "";
            }
        }
        /// <summary>
        /// Red for "1", green for "2", and null otherwise.
        /// </summary>
        public Brush FDirectColor
        {
            get
            {
                if (this.FDirect == "1")
                    return Brushes.Red;
                else if (this.FDirect == "2")
                    return Brushes.Green;
                return null;
            }
        }
        public int FholdVol { get; set; }
        public decimal FHoldPrice { get; set; }
        public string FHoldPriceDisplay { get; set; }
        /// <summary>
        /// Settable and not serialized; no code in this class computes it from price and volume.
        /// </summary>
        public decimal FHoldTotal { get; set; }
        public decimal FSettlePrice { get; set; }
        public decimal FHoldProfit { get; set; }
        public decimal FClientDeposit { get; set; }
        public string FCommodityNo { get; set; }
        public string FMatchWay { get; set; }
        public string FDeliveryPeriod { get; set; }
        public string FCurrencyNo { get; set; }
        public string FCommdityNm { get; set; }
        public string FContractNm { get; set; }
        public string FCommodityType { get; set; }
        /// <summary>
        /// Writes FOpenDate at part 11, after FCommodityNo, and FMatchWay and FDeliveryPeriod at
        /// parts 13 and 14. Dates use the default culture ToString() format, time included.
        /// </summary>
        public override string MyToString()
        {
            return this.FHoldNo + "@" + this.FClientNo + "@" + this.FDate.ToString() + "@" + this.FContractNo + "@" + this.FDirect
                + "@" + this.FholdVol.ToString() + "@" + this.FHoldPrice.ToString() + "@" + this.FSettlePrice.ToString()
                + "@" + this.FHoldProfit.ToString() + "@" + this.FClientDeposit.ToString() + "@" + this.FCommodityNo + "@"
                + this.FOpenDate.ToString() + "@" + this.FExchangeNo + "@" + this.FMatchWay + "@" + this.FDeliveryPeriod + "@" 
                + this.FCurrencyNo + "@" + this.FCommdityNm + "@" + this.FContractNm + "@" + this.FCommodityType;
        }

        /// <summary>
        /// Unlike the other settle records, the two dates are parsed with
        /// CommonFunction.PaseDateTime. Parts 0 to 14 are required; parts 15 to 18 are optional and
        /// left unchanged when missing.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.FHoldNo = tempArr[0];
            this.FClientNo = tempArr[1];
            this.FDate = CommonFunction.PaseDateTime(tempArr[2]);
            this.FContractNo = tempArr[3];
            this.FDirect = tempArr[4];
            this.FholdVol = CommonFunction.StringToInt(tempArr[5]);
            this.FHoldPrice = CommonFunction.StringToDecimal(tempArr[6]);
            this.FSettlePrice = CommonFunction.StringToDecimal(tempArr[7]);
            this.FHoldProfit = CommonFunction.StringToDecimal(tempArr[8]);
            this.FClientDeposit = CommonFunction.StringToDecimal(tempArr[9]);
            this.FCommodityNo = tempArr[10];
            this.FOpenDate = CommonFunction.PaseDateTime(tempArr[11]);
            this.FExchangeNo = tempArr[12];
            this.FMatchWay = tempArr[13];
            this.FDeliveryPeriod = tempArr[14];
            if (tempArr.Length > 15)
                this.FCurrencyNo = tempArr[15];
            if (tempArr.Length > 16)
                this.FCommdityNm = tempArr[16];
            if (tempArr.Length > 17)
                this.FContractNm = tempArr[17];
            if (tempArr.Length > 18)
                this.FCommodityType = tempArr[18];
        }

        public static string MyPropToString()
        {
            return "FHoldNo@FClientNo@FDate@FContractNo@FDirect@FholdVol@FHoldPrice@FSettlePrice@FHoldProfit@FClientDeposit@FCommodityNo@FOpenDate@FExchangeNo@FMatchWay@FDeliveryPeriod@FCurrencyNo@FCommdityNm@FContractNm@FCommodityType";
        }
        public static string MyProperty()
        {
            return "FHoldNo[^@^]FClientNo[^@^]FDate[^@^]FContractNo[^@^]FDirect[^@^]FholdVol[^@^]FHoldPrice[^@^]FSettlePrice[^@^]FHoldProfit[^@^]FClientDeposit[^@^]FCommodityNo[^@^]FOpenDate[^@^]FExchangeNo[^@^]FMatchWay[^@^]FDeliveryPeriod[^@^]FCurrencyNo[^@^]FCommdityNm[^@^]FContractNm[^@^]FCommodityType";
        }
    }
}
